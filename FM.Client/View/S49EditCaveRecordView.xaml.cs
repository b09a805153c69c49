using System.Windows;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Display all fields of a cave record and make it possible to edit it
    /// </summary>
    public partial class S49EditCaveRecordView
    {
        public S49EditCaveRecordView()
        {
            InitializeComponent();
            // If DataContext is not an S49EditCaveRecordViewModel at this point, RegisterEditCave
            // stays unset.
            var viewModel = DataContext as S49EditCaveRecordViewModel;
            if (viewModel != null)
            {
                viewModel.RegisterEditCave = showCaveRecord.RegisterEditCave;
            }
        }

    }
}
