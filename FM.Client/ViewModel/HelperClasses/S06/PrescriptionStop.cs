namespace FM.Client.ViewModel.HelperClasses.S06
{
    using FM.Common.ClientServerApi;

    /// <summary>
    /// The prescription stop.
    /// </summary>
    public class PrescriptionStop : PrescriptionEventBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriptionStop"/> class.
        /// </summary>
        /// <param name="stop">
        /// The stop.
        /// </param>
        public PrescriptionStop(LibHistoryItemStop stop)
            : base(stop)
        {
        }
    }
}
