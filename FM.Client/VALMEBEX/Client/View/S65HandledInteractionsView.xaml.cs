/*
 * On the handled-interactions view, beginning a grid cell edit marks the view model as savable. A
 * selector resolves one implicit template for every row from this view's resources.
 */
using System.Windows.Controls;

namespace VALMEBEX.Client.View
{
    using System.Windows;

    using VALMEBEX.Client.ViewModel;
    using FM.Client.ViewModel.HelperClasses.S50;

    public partial class S65HandledInteractionsView : UserControl
    {
        public S65HandledInteractionsView()
        {
            InitializeComponent();
            // The selector finds templates only through this static field, so it must be set
            // before rows are templated; with several instances, the last view constructed wins.
            InteractionDataTemplateSelector.View = this;
        }

        void GridRowEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            S65HandledInteractionsViewModel viewModel = DataContext as S65HandledInteractionsViewModel;

            if (viewModel != null)
            {
                viewModel.CanSave = true;
            }
        }
    }

    public class InteractionDataTemplateSelector : DataTemplateSelector
    {
        public static UserControl View;

        /// <summary>
        /// Ignores item and container; FindResource throws if no template keyed on
        /// InteractionWarningWrapper can be reached from View.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            DataTemplateKey key = new DataTemplateKey(typeof(InteractionWarningWrapper));
            DataTemplate dataTemplate = (DataTemplate)View.FindResource(key);

            return dataTemplate;
        }
    }
}
