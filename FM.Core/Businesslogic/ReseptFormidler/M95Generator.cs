using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.M95.V2021_02_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.Resept;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public class M95Generator : IM95Generator
    {
        private readonly IMsgHeadGenerator generator;

        public M95Generator(IMsgHeadGenerator generator)
        {
            this.generator = generator;
        }

        /// <summary>
        /// Returns null when there is no patient or the patient has neither Fnr nor Dnr (such patients are queried
        /// by reference numbers alone, RequestM95WithoutFnrOrDnr). The identity goes into the M95 content, as for the
        /// M911.
        /// </summary>
        public MsgHead RequestM95(PatientLimitedInfo patient, Organisation organisationResponsible, IList<string> newReferenceNumbers, int compressionThreshold)
        {
            if (patient == null || patient.HasNoFnrAndDnr)
            {
                return null;
            }

            var content = new M95
            {
                Fnr = !string.IsNullOrWhiteSpace(patient.Fnr) ? patient.Fnr : patient.Dnr,
                RefNr = newReferenceNumbers,
                Komprimering = compressionThreshold
            };
            return this.NewRequest(content, organisationResponsible);
        }

        /// <summary>
        /// acceptedByPatient says whether the patient has accepted that all the prescriptions are asked for
        /// (AlleResepter).
        /// </summary>
        public MsgHead RequestM95WithoutFnrOrDnr(List<string> refNrsToQuery, bool acceptedByPatient, Organisation organisationResponsible, int compressionThreshold)
        {
            var content = new M95
            {
                AlleResepter = acceptedByPatient ? CodingSystems.Boolean.True : CodingSystems.Boolean.False,
                RefNr = refNrsToQuery,
                Komprimering = compressionThreshold
            };
            return this.NewRequest(content, organisationResponsible);
        }

        private MsgHead NewRequest(M95 content, Organisation organisationResponsible)
        {
            return generator.NewMsgHeadReadyForSigning(
                CodingSystems.MessageType.MessageTypeM95(),
                null,
                content,
                MsgHeadReceiver.Rf,
                organisationResponsible,
                null);
        }
    }
}
