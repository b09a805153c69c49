/*
 * Code-behind whose constructor builds the markup and then records ReasonText as this view's
 * logical focused element, so the reason field is the one set to take focus first.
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
    /// Interaction logic for S27SpecifyReasonForDiscontinuationView.xaml
    /// </summary>
    public partial class S27SpecifyReasonForDiscontinuationView : UserControl
    {
        public S27SpecifyReasonForDiscontinuationView()
        {
            this.InitializeComponent();
            FocusManager.SetFocusedElement(this, this.ReasonText);
        }
    }
}
