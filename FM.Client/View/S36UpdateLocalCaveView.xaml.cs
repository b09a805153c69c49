/*
 * Gives the view model the RegisterEditCave members of the local and external cave record
 * controls. This happens only if the XAML sets DataContext during InitializeComponent.
 */
namespace FM.Client.View
{
    using System.Windows;

    using FM.Client.ViewModel;
    using FM.Common.DataModel;

    public partial class S36UpdateLocalCaveView
    {
        public S36UpdateLocalCaveView()
        {
            InitializeComponent();

            var viewModel = this.DataContext as S36UpdateLocalCaveViewModel;
            if (viewModel != null)
            {
                viewModel.EditLocalCave = this.LocalCaveRecord.RegisterEditCave;
                viewModel.EditExternalCave = this.ExternalCaveRecord.RegisterEditCave;
            }
        }
    }
}
