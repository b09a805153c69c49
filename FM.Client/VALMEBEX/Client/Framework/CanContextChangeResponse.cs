using FM.Client.Framework;
namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Class encapsulating response regarding a specified context change
    /// </summary>
    public sealed class CanContextChangeResponse
    {
        /// <summary>
        /// Gets a positive acknowledgement to a context change request
        /// </summary>
        public static CanContextChangeResponse Allow
        {
            // Each access builds a new instance, so callers can mutate the result without
            // affecting other callers.
            get { return new CanContextChangeResponse{ CanChange = CanContextChangeResponseType.Allow }; }
        }

        /// <summary>
        /// Creates a negative acknowledgement to a context change request
        /// </summary>
        public static CanContextChangeResponse Reject
        {
            // Reject maps to the Block response type; Reason stays null.
            get { return new CanContextChangeResponse { CanChange = CanContextChangeResponseType.Block }; }
        }

        /// <summary>
        /// Returns a warning message to the context switching process
        /// </summary>
        /// <param name="reason">The reason to block change</param>
        /// <returns>A CanContextChangeResponse instance whose type is warning and whose reason is set to the supplied string</returns>
        public static CanContextChangeResponse Warning(string reason)
        {
            // Only Warning carries a reason; Allow and Reject leave it null.
            return new CanContextChangeResponse { CanChange = CanContextChangeResponseType.Warn, Reason = reason };
        }

        /// <summary>
        /// Gets the CanContextChangeResponseType associated with this instance
        /// </summary>
        public CanContextChangeResponseType CanChange { get; set; }

        /// <summary>
        /// Gets the reason for a particular response. Used to set warning messages
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// Constructs a CanContextChangeResponse instance
        /// </summary>
        private CanContextChangeResponse()
        {
        }
    }
}
