/*
 * Builds an unsigned M2 message for Helfo about a patient, with an empty SoknadHelfo body, through
 * the shared header generator with the M2 message type.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M2.V2017_12_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.Resept;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public class M2Generator : IM2Generator
    {
        private readonly IMsgHeadGenerator generator;

        public M2Generator(IMsgHeadGenerator generator)
        {
            this.generator = generator;
        }

        public MsgHead RequestM2(PatientItem patient, Organisation organisationResponsible)
        {
            // The last argument, the sending user, is null here, unlike in the M271 request.
            return generator.NewMsgHeadReadyForSigning(
                CodingSystems.MessageType.MessageTypeM2(),
                patient,
                new SoknadHelfo(),
                MsgHeadReceiver.Helfo,
                organisationResponsible,
                null);
        }
    }
}
