/*
 * Code-behind for the default prescription type view.
 */
using System.Linq;
using System.Windows.Controls;
using FM.Client.View.HelperClasses;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S73DefaultPrescriptionTypeView.xaml
    /// </summary> 
    public partial class S73DefaultPrescriptionTypeView : UserControl
    {
        public S73DefaultPrescriptionTypeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Searches the visual descendants of OrgTree for the TreeViewItem whose IsSelected is true
        /// and scrolls it into view. If no generated item is selected, nothing happens.
        /// </summary>
        private void OrgTree_SelectedItemChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<object> e)
        {
            var treeViewItems = VisualHelper.FindChildren<TreeViewItem>(OrgTree);

            var selected = treeViewItems.FirstOrDefault(x => x.IsSelected);
            if (selected != null)
            {
                selected.BringIntoView();

            }
        }
    }
}
