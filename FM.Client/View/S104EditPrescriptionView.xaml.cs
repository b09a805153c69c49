using System.Windows.Controls;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    ///     Interaction logic for S104EditPrescriptionView.xaml
    /// </summary>
    /// <seealso cref="System.Windows.Controls.UserControl" />
    /// <seealso cref="System.Windows.Markup.IComponentConnector" />
    public partial class S104EditPrescriptionView : UserControl
    {
        /// <summary>
        ///     The view model
        /// </summary>
        private S104EditPrescriptionViewModel viewModel;

        /// <summary>
        ///     Initializes a new instance of the <see cref="S104EditPrescriptionView" /> class.
        /// </summary>
        public S104EditPrescriptionView()
        {
            InitializeComponent();
            // DataContext is read right after InitializeComponent, so the dosing editor is handed
            // over only if the view model is already set at construction; one assigned later never
            // receives it.
            var vm = DataContext as S104EditPrescriptionViewModel;
            if (vm != null)
            {
                vm.EditSimpleStructuredDosing = editSimpleStructuredDosing.EditSimpleStructuredDosing;
            }
            // Cached from the same early DataContext and stays null when none was set yet.
            viewModel = DataContext as S104EditPrescriptionViewModel;
        }
    }
}
