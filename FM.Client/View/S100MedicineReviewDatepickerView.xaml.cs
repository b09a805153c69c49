/*
 * Creates the medicine review date picker view from its XAML markup.
 */
namespace FM.Client.View
{
    public partial class S100MedicineReviewDatepickerView
    {
        public S100MedicineReviewDatepickerView()
        {
            this.InitializeComponent();
        }
    }
}
