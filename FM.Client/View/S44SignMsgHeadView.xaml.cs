using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S44SignMsgHead.xaml
    /// </summary>
    public partial class S44SignMsgHeadView : UserControl
    {
        public S44SignMsgHeadView()
        {
            InitializeComponent();
            
            // Focus starts on the signer control.
            FocusManager.SetFocusedElement(this, signer); // Set signer as pre-selected element
            
            // Sette riktig objekt
            var viewModel = DataContext as S44SignMsgHeadViewModel;
            if (viewModel != null)
            {
                // The view model signs through the signer control's own instance. This is skipped
                // if DataContext is not yet an S44SignMsgHeadViewModel.
                viewModel.SmartCardDocumentSigner = signer.SmartCardDocumentSigner;
            }
        }
    }
}
