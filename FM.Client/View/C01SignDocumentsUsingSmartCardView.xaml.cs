/*
 * Code-behind for the smart card signing view that binds itself to its DataContext through a
 * binder resolved from StructureMap and keeps keyboard focus on the pinCode field. Focus moves to
 * pinCode whenever the view gains keyboard focus elsewhere, when pinCode becomes enabled while
 * focus is inside the view, and when a non-null smart card is selected.
 */
using FM.Client.Framework;
using FM.Client.Model.SmartCard;
using StructureMap;

namespace FM.Client.View
{
    public partial class C01SignDocumentsUsingSmartCardView
    {
        /// <summary>
        /// Null when DataContext is missing or does not implement ISignDocumentsUsingSmartCard.
        /// </summary>
        public ISignDocumentsUsingSmartCard SmartCardDocumentSigner => DataContext as ISignDocumentsUsingSmartCard;

        public C01SignDocumentsUsingSmartCardView()
        {
            InitializeComponent();
            System.Windows.Input.FocusManager.SetFocusedElement(this, pinCode);

            IViewModelBinder viewModelBinder = ObjectFactory.GetInstance<IViewModelBinder>();
            viewModelBinder.Bind(this, DataContext);

            GotKeyboardFocus += (obj, arg) =>
            {
                if (!pinCode.IsKeyboardFocused)
                {
                    pinCode.Focus();
                }
            };

            pinCode.IsEnabledChanged += (obj, arg) =>
            {
                if (pinCode.IsEnabled && IsKeyboardFocusWithin)
                {
                    pinCode.Focus();
                }
            };

            // The subscription is made once, against the DataContext present at construction; a
            // DataContext assigned later is not subscribed.
            if (SmartCardDocumentSigner != null)
            {
                SmartCardDocumentSigner.SelectedSmartCardChanged += SmartCardDocumentSignerSelectedSmartCardChanged;
            }
        }

        private void SmartCardDocumentSignerSelectedSmartCardChanged(SmartCardInfo selectedSmartCard)
        {
            // A null selection leaves focus where it is.
            if (selectedSmartCard != null)
            {
                pinCode.Focus();
            }
        }
    }
}
