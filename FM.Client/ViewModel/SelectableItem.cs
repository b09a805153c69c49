/*
 * Wraps an item of any type with a selection flag and a description for list binding, raising
 * PropertyChanged when either of them is set. PatientCommentInfo is a separate holder of two
 * strings with no notifications.
 */
using System.ComponentModel;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    public class SelectableItem<T> : INotifyPropertyChanged
    {
        private bool isSelected;
        private string itemDescription;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                // The early return means setting IsSelected to its current value raises no event.
                // ItemDescription, by contrast, raises on every set.
                if (value == isSelected)
                    return;
                isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public string ItemDescription
        {
            get => itemDescription;
            set
            {
                itemDescription = value;
                RaisePropertyChanged("ItemDescription");
            }
        }

        /// <summary>
        /// Replacing Item raises no notification.
        /// </summary>
        public T Item { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class PatientCommentInfo
    {
        public string Created { get; set; }

        public string Message { get; set; }
    }
}
