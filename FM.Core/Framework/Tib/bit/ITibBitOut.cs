namespace FM.Core.Framework.Tib.bit
{
    /// <summary>
    /// The outgoing side, which sends a context and returns the updated context.
    /// </summary>
    public interface ITibBitOut
    {
        /// <summary>
        /// Do whatever work the bit is meant to do
        /// </summary>
        Context Process(Context context);

        /// <summary>
        /// Called for messages that were not acknowledged in time; it sends the same context again.
        /// </summary>
        Context ReSend(Context context);
    }
}
