/*
 * Builds an unsigned M271 message for receiver Rf that registers or deregisters a multidose doctor
 * for a patient. The M271 body holds only the status and a start time from the injected clock. The
 * shared header generator wraps it with the M271 message type, the patient, the responsible
 * organisation and the sending user, ready for signing.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M271.V2013_04_16;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Core.Businesslogic.Resept;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public class M27Generator : IM27Generator
    {
        private readonly IMsgHeadGenerator generator;
        private readonly IClock clock;

        public M27Generator(IMsgHeadGenerator generator, IClock clock)
        {
            this.generator = generator;
            this.clock = clock;
        }

        public MsgHead RequestM271(PatientItem patient, Organisation organisationResponsible,
            User sender, bool deregister)
        {
            // deregister true picks DeRegister and false picks Register. GjelderFra is stamped
            // with clock.Now when the message is built, not when it is sent.
            var content = new M271
            {
                Status = deregister ? CodingSystems.RegisterMultidoseDoctorStatus.DeRegister : CodingSystems.RegisterMultidoseDoctorStatus.Register,
                GjelderFra = clock.Now
            };
            return generator.NewMsgHeadReadyForSigning(
                CodingSystems.MessageType.MessageTypeM271(),
                patient,
                content,
                MsgHeadReceiver.Rf,
                organisationResponsible,
                sender);
        }
    }
}
