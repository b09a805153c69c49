namespace FM.Client.ViewModel.HelperClasses.S06
{
    using FM.Common.ClientServerApi;

    /// <summary>
    /// The Active stop prescription.
    /// </summary>
    public class PrescriptionActiveStop : PrescriptionEventBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriptionActiveStop"/> class.
        /// </summary>
        /// <param name="stop">
        /// The stop.
        /// </param>
        public PrescriptionActiveStop(LibHistoryItemActiveStop stop)
            : base(stop)
        {
        }
    }
}
