namespace FM.Client.ViewModel.HelperClasses.S06
{
    using FM.Common.ClientServerApi;

    /// <summary>
    /// The prescription removal.
    /// </summary>
    public class PrescriptionRemoval : PrescriptionEventBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriptionRemoval"/> class.
        /// </summary>
        /// <param name="removal">
        /// The removal.
        /// </param>
        public PrescriptionRemoval(LibHistoryItemRemoved removal)
            : base(removal)
        {
        }
    }
}
