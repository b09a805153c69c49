namespace FM.Client.ViewModel.HelperClasses.S06
{
    using FM.Common.ClientServerApi;

    /// <summary>
    /// The prescription head replaced.
    /// </summary>
    public class PrescriptionHeadReplaced : PrescriptionEventBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriptionHeadReplaced"/> class.
        /// </summary>
        /// <param name="newHead">
        /// The new head.
        /// </param>
        public PrescriptionHeadReplaced(LibHistoryItemNewHead newHead)
            : base(newHead)
        {
        }
    }
}
