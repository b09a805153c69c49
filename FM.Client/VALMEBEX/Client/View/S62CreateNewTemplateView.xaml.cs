/*
 * Code-behind for a template-creation view that marks the name text box as the focused element,
 * plus a DataTemplateSelector that picks one of three templates by the item's concrete type.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace VALMEBEX.Client.View
{
    public partial class S62CreateNewTemplateView : UserControl
    {
        public S62CreateNewTemplateView()
        {
            InitializeComponent();
            FocusManager.SetFocusedElement(this, TemplateNameTextbox);
        }
    }

    public class PrescriptionTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LibTemplate { get; set; }
        public DataTemplate NibTemplate { get; set; }
        public DataTemplate FibTemplate { get; set; }

        /// <summary>
        /// Type checks run in the order Lib, Nib, Fib; an item of none of these types, null
        /// included, goes to the base selector.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is FM.Client.ViewModel.HelperClasses.Common.LibTemplateItem)
                return LibTemplate;

            if (item is FM.Client.ViewModel.HelperClasses.Common.NibTemplateItem)
                return NibTemplate;

            if (item is FM.Client.ViewModel.HelperClasses.Common.FibTemplateItem)
                return FibTemplate;

            else return base.SelectTemplate(item, container);
        }
    }
}
