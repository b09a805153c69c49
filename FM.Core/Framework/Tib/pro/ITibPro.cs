using FM.Core.Framework.Tib.bit;

namespace FM.Core.Framework.Tib.pro
{
    /// <summary>
    /// Handles the protocol of one interaction: it sends through TibBitOut and acknowledges under
    /// InteractionTypeForAcks.
    /// </summary>
    public interface ITibPro
    {
        /// <summary>
        /// The outgoing bit used for both Process and ReSend.
        /// </summary>
        ITibBitOut TibBitOut { get; }

        /// <summary>
        /// The name of the interaction type to use when
        /// we generate an acknowledgement 
        /// </summary>
        string InteractionTypeForAcks { get; }

        /// <summary>
        /// Called from the client. A new interaction is started
        /// </summary>
        void Process(Context context);

        /// <summary>
        /// Called when we missed an acknowledgement and
        /// we want to re-run the interaction
        /// </summary>
        void ReSend(Context context);
    }
}
