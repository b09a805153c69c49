using System;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF entry point for the signed messages the client sends to the prescription exchange (RF):
    /// the patient's consent to dispensing reports (M241), the query by reference numbers for a
    /// patient without an identity number (M95), the multidose doctor registration (M271) and the
    /// multidose list (M251).
    /// </summary>
    public class WcfRfService : IWcfRfService
    {
        private readonly IReseptSamtykkeFetcher reseptSamtykkeFetcher;
        private readonly IRfPrescriptionFetcher rfPrescriptionFetcher;
        private readonly IRfMultidoseFetcher rfMultidoseFetcher;
        private readonly IM251Sender m251Sender;
        private readonly IPatientRepository patientRepository;

        public WcfRfService(IReseptSamtykkeFetcher reseptSamtykkeFetcher, IRfPrescriptionFetcher rfPrescriptionFetcher, IRfMultidoseFetcher rfMultidoseFetcher, IM251Sender m251Sender, IPatientRepository patientRepository)
        {
            this.reseptSamtykkeFetcher = reseptSamtykkeFetcher;
            this.rfPrescriptionFetcher = rfPrescriptionFetcher;
            this.rfMultidoseFetcher = rfMultidoseFetcher;
            this.m251Sender = m251Sender;
            this.patientRepository = patientRepository;
        }

        public PatientItem SendPatientPermissionRegistration(XElement message)
        {
            return reseptSamtykkeFetcher.FetchReseptSamtykke((MsgHead)message);
        }

        public RfResponse QueryWithoutFnr(XElement signedM95Message, Guid patientId, Guid sessionId)
        {
            return rfPrescriptionFetcher.QueryWithoutFnr((MsgHead)signedM95Message, patientRepository.GetPatientLimitedInfoById(patientId), sessionId);
        }

        public M271Response SendMultidoseRegistration(XElement signedM271Message, bool deregister, Guid patientId)
        {
            return rfMultidoseFetcher.RegisterMultidoseDoctor((MsgHead)signedM271Message, deregister, patientId);
        }

        public M251Response SendM251(XElement signedM251Message, Guid patientId)
        {
            return m251Sender.ProcessAndSendM251((MsgHead)signedM251Message, patientId);
        }

        /// <summary>
        /// The registration for dispensing reports (M8) is the same consent message (M241) as
        /// SendPatientPermissionRegistration.
        /// </summary>
        public PatientItem SendRegistrationForM8(XElement signedM251Message)
        {
            return reseptSamtykkeFetcher.FetchReseptSamtykke((MsgHead)signedM251Message);
        }
    }
}
