/*
 * Code-behind whose constructor builds the markup and then records ReferenceNumbersText as this
 * view's logical focused element, so that field is the one set to take focus first.
 */
using FM.Client.Components;
using FM.Client.ViewModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using System.Windows.Controls;
using System.Windows.Input;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S24RfQueryWithReferenceNumbersView.xaml
    /// </summary>
    public partial class S24RfQueryWithReferenceNumbersView : UserControl
    {
        public S24RfQueryWithReferenceNumbersView()
        {
            this.InitializeComponent();
            FocusManager.SetFocusedElement(this, this.ReferenceNumbersText);
        }
    }
}
