/*
 * Code-behind for the deleted cave view; it only loads its XAML.
 */
namespace FM.Client.View
{
    public partial class S95ViewDeletedCaveView
    {
        public S95ViewDeletedCaveView()
        {
            InitializeComponent();
        }
    }
}
