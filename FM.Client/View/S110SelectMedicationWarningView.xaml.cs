/*
 * Code-behind for the S110 warning-selection view; the constructor only loads the XAML-defined
 * component tree.
 */
using System.Windows.Controls;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S110SelectMedicationWarningView.xaml
    /// </summary>
    public partial class S110SelectMedicationWarningView : UserControl
    {
        public S110SelectMedicationWarningView()
        {
            InitializeComponent();
        }
    }
}
