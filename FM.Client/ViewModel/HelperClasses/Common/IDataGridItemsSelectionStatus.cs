/*
 * Exposes one read-write flag for whether every grid item is selected.
 */
namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IDataGridItemsSelectionStatus
    {
        bool AllSelected { get; set; }
    }
}
