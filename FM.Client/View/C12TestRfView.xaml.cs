/*
 * Binds the view through an IViewModelBinder from StructureMap after InitializeComponent. It then
 * hands the SmartCardDocumentSigner of the signer element to a C12TestRfViewModel DataContext. It
 * also shows a hand cursor while the pointer is over the element carrying the two mouse handlers.
 */
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.ViewModel;
using StructureMap;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for C12TestRfView.xaml
    /// </summary>
    public partial class C12TestRfView
    {
        public C12TestRfView()
        {
            InitializeComponent();
            IViewModelBinder viewModelBinder = ObjectFactory.GetInstance<IViewModelBinder>();
            viewModelBinder.Bind(this, DataContext);

            // pass the signer to the viewmodel
            var target = DataContext as C12TestRfViewModel;
            // The signer is handed over only when DataContext is a C12TestRfViewModel.
            if(target != null)
                target.SmartCardDocumentSigner = signer.SmartCardDocumentSigner;
        }

        private void CloseRfTestMessage_OnMouseEnter(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void CloseRfTestMessage_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
    }
}
