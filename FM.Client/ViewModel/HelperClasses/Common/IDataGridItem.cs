/*
 * Grid row with a settable selection flag, raising property changes for bound views.
 */
using System.ComponentModel;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IDataGridItem : INotifyPropertyChanged
    {
        bool IsSelected { get; set; }
    }
}
