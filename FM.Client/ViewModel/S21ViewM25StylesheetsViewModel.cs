using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.HtmlPreview;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Shows the multidose (M25) answer of a lookup as HTML (S21): the M9.12 answer to an M9.11
    /// query, or a single M25 message, through the message stylesheets.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS21)]
    public class S21ViewM25StylesheetsViewModel : ContextAwareViewModelBase<S21ViewM25StylesheetsViewModel>
    {
        private readonly ILibHistoryService libHistoryService;
        private readonly IPrescriptionToHtmlTransformer prescriptionToHtmlTransformer;
        private readonly IViewNavigator navigator;
        private string html;

        public S21ViewM25StylesheetsViewModel(ILibHistoryService libHistoryService, IPrescriptionToHtmlTransformer prescriptionToHtmlTransformer, IViewNavigator navigator)
        {
            this.libHistoryService = libHistoryService;
            this.prescriptionToHtmlTransformer = prescriptionToHtmlTransformer;
            this.navigator = navigator;
        }

        /// <summary>
        /// The message as HTML (empty until it has been fetched).
        /// </summary>
        public string Html
        {
            get { return html; }
            set { html = value; RaisePropertyChanged(x => x.Html); }
        }

        /// <summary>
        /// Shows the M9.12 answer to the M9.11 query with the given message id.
        /// </summary>
        public void Init(string m911MsgId)
        {
            libHistoryService.GetM912(m911MsgId, result => ShowMessage(result));
        }

        /// <summary>
        /// Shows one M25 message.
        /// </summary>
        public void InitFromSingleM25(System.Guid m25MessageId)
        {
            libHistoryService.GetM25MessageByMsgId(m25MessageId, result => ShowMessage(result));
        }

        private void ShowMessage(IResult<MsgHead> result)
        {
            Html = result.Successful && result.Value != null ? prescriptionToHtmlTransformer.PrescriptionToXhtml(result.Value) : string.Empty;
        }

        public void Close()
        {
            navigator.Close(this);
        }
    }
}
