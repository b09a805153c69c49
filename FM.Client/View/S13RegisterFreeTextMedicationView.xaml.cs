/*
 * Code-behind that only initializes the free-text medication view and gives keyboard focus to the
 * medicine name box.
 */
namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S13RegisterFreeTextMedicationView.xaml
    /// </summary>
    public partial class S13RegisterFreeTextMedicationView
    {
        public S13RegisterFreeTextMedicationView()
        {
            this.InitializeComponent();
            System.Windows.Input.FocusManager.SetFocusedElement(this, this.MedicineNameTextBox);
        }
    }
}
