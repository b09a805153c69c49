using FM.Common.DataModel;
using FM.Common.DataModel.M97.V2018_07_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Businesslogic.Resept;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public class M97Generator : IM97Generator
    {
        private readonly IMsgHeadGenerator generator;

        public M97Generator(IMsgHeadGenerator generator)
        {
            this.generator = generator;
        }

        /// <summary>
        /// Builds an unsigned M97 asking RF for the deliveries of one prescription (its RF id); the head carries no
        /// patient, and the sender is the logged-in user.
        /// </summary>
        public MsgHead RequestM97(Organisation organisationResponsible, string prescriptionRfId, int compressionThreshold)
        {
            var content = new M97
            {
                ReseptId = prescriptionRfId,
                Komprimering = compressionThreshold
            };
            return generator.NewMsgHeadReadyForSigning(
                CodingSystems.MessageType.MessageTypeM97(),
                null,
                content,
                MsgHeadReceiver.Rf,
                organisationResponsible,
                null);
        }
    }
}
