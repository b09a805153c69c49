using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The print preview (S48): ReportPresenter.PrintPreview puts the report's document into the
    /// view's document viewer (which prints it) and opens the screen; nothing else is held here.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS48)]
    public class S48PrintPreviewViewModel : ViewModelBase<S48PrintPreviewViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;

        public S48PrintPreviewViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
        }

        /// <summary>
        /// No S48 text stands; the preview is titled by the print button's text.
        /// </summary>
        public string Title
        {
            get { return I18N.UiPrintButton; }
        }

        public void Close()
        {
            navigator.Close(this);
        }
    }
}
