/*
 * Code-behind for the institution selection view; it only loads its XAML.
 */
using FM.Client.ViewModel;
using FM.Client.Framework;

namespace FM.Client.View
{
    public partial class S108SelectInstitutionView
    {
        public S108SelectInstitutionView()
        {
            InitializeComponent();
        }
    }
}
