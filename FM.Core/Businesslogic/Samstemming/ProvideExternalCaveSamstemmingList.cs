/*
 * Turns the allergy entries of an incoming M25 message into a list of cave items tagged with the
 * sender's name and organization. There are two entry points: a bare MsgHead with an explicit
 * message type, or an M25Item wrapper whose MessageType decides the type. Both pick the same role
 * from the medication document. For LegemidlerIBruk251 that role is LibAnsvarligDoctor, and for
 * LegemidlerIBruk252 it is Pharmacist. Both then feed the sender and that role to the
 * SamstemmingCaveItem helpers. ProcessMessage then finds the document again and passes its
 * allergies and the two strings to the converter.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M25;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;
using LegemidlerIBruk251 = FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk;
using LegemidlerIBruk252 = FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk;
using Rolle = FM.Common.DataModel.M25.V2013_10_08.Rolle;

namespace FM.Core.Businesslogic.Samstemming
{
    public class ProvideExternalCaveSamstemmingList : IProvideExternalCaveSamstemmingList
    {
        private readonly ISamstemmingCaveConverter converter;
        private readonly IServerConfiguration serverConfiguration;

        public ProvideExternalCaveSamstemmingList(ISamstemmingCaveConverter converter, IServerConfiguration serverConfiguration)
        {
            this.converter = converter;
            this.serverConfiguration = serverConfiguration;
        }

        public List<SamstemmingCaveItem> GetListFromM912(MsgHead m25, M25MessageType m25Type)
        {
            // A missing message or MsgInfo yields null here, whereas GetListFromM25 returns an
            // empty list for a missing message.
            if (m25?.MsgInfo == null) { return null; }

            Sender sender = m25.MsgInfo.Sender;
            // Only the message type decides which document is searched, so a 251 document in a
            // bounce message is ignored and the other one stays null.
            LegemidlerIBruk251 logFromPharmacist = m25Type == M25MessageType.LibForApproval ? m25.FindSingleDocument<LegemidlerIBruk251>() : null;
            LegemidlerIBruk252 logFromDoctor = m25Type == M25MessageType.LibApprovalBounce ? m25.FindSingleDocument<LegemidlerIBruk252>() : null;

            // The organization is derived from the counterpart's role: a pharmacist's 251 message
            // is searched for the responsible doctor, and a doctor's 252 reply for the pharmacist.
            // With no document the role is null.
            Rolle userRoles =
                logFromPharmacist != null ? (Rolle)logFromPharmacist.Rolle.FirstOrDefault(y => y.Rolle1 == RoleToPatientM25.LibAnsvarligDoctor) :
                logFromDoctor != null ? (Rolle)logFromDoctor.Rolle.FirstOrDefault(y => y.Rolle1 == RoleToPatientM25.Pharmacist) : null;
            
            string senderName = SamstemmingCaveItem.ExtractSenderName(sender, serverConfiguration.ShowLastNameFirstInFullName);
            string senderOrganization = SamstemmingCaveItem.ExtractSenderOrganization(sender, userRoles, serverConfiguration.RfHerId);

            return ProcessMessage(m25, m25Type, senderName, senderOrganization);
        }

        public List<SamstemmingCaveItem> GetListFromM25(M25Item m25Message)
        {
            List<SamstemmingCaveItem> result = new List<SamstemmingCaveItem>();
            if (m25Message?.M25Message != null)
            {
                var m25 = (MsgHead)m25Message.M25Message;

                Rolle userRoles = null;
                M25MessageType m25Type;
                // Types other than the two LIB cases map to NotM25, so ProcessMessage finds no
                // document and the converter gets a null allergy list.
                switch (m25Message.MessageType)
                {
                    case M25MessageType.LibForApproval:
                        {
                            var us = m25.FindSingleDocument<LegemidlerIBruk251>();
                            m25Type = M25MessageType.LibForApproval;
                            userRoles = (Rolle)us.Rolle.FirstOrDefault(y => y.Rolle1 == RoleToPatientM25.LibAnsvarligDoctor);
                            break;
                        }
                    case M25MessageType.LibApprovalBounce:
                        {
                            var dr = m25.FindSingleDocument<LegemidlerIBruk252>();
                            m25Type = M25MessageType.LibApprovalBounce;
                            userRoles = (Rolle)dr.Rolle.FirstOrDefault(y => y.Rolle1 == RoleToPatientM25.Pharmacist);
                            break;
                        }
                    default:
                        m25Type = M25MessageType.NotM25;
                        break;
                }

                var sender = m25.MsgInfo.Sender;
                string senderName = SamstemmingCaveItem.ExtractSenderName(sender, serverConfiguration.ShowLastNameFirstInFullName);
                string senderOrganization = SamstemmingCaveItem.ExtractSenderOrganization(sender, userRoles, serverConfiguration.RfHerId);

                result = ProcessMessage(m25, m25Type, senderName, senderOrganization);
            }

            return result;
        }

        private List<SamstemmingCaveItem> ProcessMessage(
            MsgHead m25,
            M25MessageType m25Type,
            string senderName,
            string senderOrganization)
        {
            // The document is looked up again from the message and type rather than passed in, so
            // both callers share this path.
            LegemidlerIBruk251 us = m25Type == M25MessageType.LibForApproval ? m25.FindSingleDocument<LegemidlerIBruk251>() : null;
            LegemidlerIBruk252 dr = m25Type == M25MessageType.LibApprovalBounce ? m25.FindSingleDocument<LegemidlerIBruk252>() : null;

            // An empty allergy list becomes null rather than an empty list. For example, a
            // LibForApproval message whose 251 document has zero Allergi entries skips the 251
            // branch; dr is null for that type, so null is passed on.
            List<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> allergies =
                us != null && us.Allergi.Any() ? us.Allergi.ToList() :
                dr != null && dr.Allergi.Any() ? dr.Allergi.ToList() :
                null;

            return converter.FromAllergiList(allergies, senderName, senderOrganization);
        }
    }
}
