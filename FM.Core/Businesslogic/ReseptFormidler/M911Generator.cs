/*
 * Builds an unsigned M911 message to Rf for one patient identity number and a compression setting.
 * It returns null when there is no patient or the patient has neither Fnr nor Dnr. The identity
 * goes only in the M911 body, and the header generator gets no patient and no sender.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M911.V2018_07_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.Resept;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public class M911Generator : IM911Generator
    {
        private readonly IMsgHeadGenerator generator;

        public M911Generator(IMsgHeadGenerator generator)
        {
            this.generator = generator;
        }

        public MsgHead RequestM911(PatientLimitedInfo patient, Organisation organisationResponsible, int compression)
        {
            if (patient == null || patient.HasNoFnrAndDnr)
            {
                return null;
            }

            // Fnr is used when it has non-whitespace text; otherwise Dnr is placed in the Fnr
            // field. For example, a patient with only a Dnr sends that Dnr.
            var content = new M911
            {
                Fnr = !string.IsNullOrWhiteSpace(patient.Fnr) ? patient.Fnr : patient.Dnr,
                Komprimering = compression
            };
            return generator.NewMsgHeadReadyForSigning(
                CodingSystems.MessageType.MessageTypeM911(),
                null,
                content,
                MsgHeadReceiver.Rf,
                organisationResponsible,
                null);
        }
    }
}
