using System.Windows;
using System.Windows.Input;

namespace FM.Client.View
{
    /// <summary>
    /// User selector of smart cards, make user select and select or cancel set opertation.
    /// If content is changed corresponding ViewModel must be changed as well.
    /// </summary>
    public partial class S56SmartCardSelectorView
    {
        /// <summary> Create the view and claim input focus. </summary>
        public S56SmartCardSelectorView()
        {
            InitializeComponent();
            // listBox is the focused element in this view's focus scope, so the card list starts
            // focused rather than a button.
            FocusManager.SetFocusedElement(this, listBox);
        }
    }
}
