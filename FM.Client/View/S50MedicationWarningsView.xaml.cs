using System.Windows.Controls;
using System.Windows.Input;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S50MedicationWarningsView.xaml
    /// </summary>
    public partial class S50MedicationWarningsView : UserControl
    {
        public S50MedicationWarningsView()
        {
            InitializeComponent();
          
            // Pressing Enter right away acts on Ok, because Ok starts with focus.
            FocusManager.SetFocusedElement(this, Ok); // Set Ok as pre-selected button
        }
    }
}
