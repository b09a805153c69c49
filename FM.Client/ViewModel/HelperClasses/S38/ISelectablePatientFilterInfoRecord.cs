using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel.HelperClasses.S38
{
    // Represents a record where the Name property can be selected
    public interface ISelectablePatientFilterInfoRecord : IPatientFilterInfoRecord
    {
        /// <summary>
        /// Read-only here; selection is set elsewhere.
        /// </summary>
        bool IsSelected { get; }
    }
}
