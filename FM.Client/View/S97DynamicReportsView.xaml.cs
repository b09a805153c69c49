/*
 * Code-behind for the dynamic reports view; it only loads its XAML.
 */
namespace FM.Client.View
{
    public partial class S97DynamicReportsView
    {
        public S97DynamicReportsView()
        {
            InitializeComponent();
        }
    }
}
