/*
 * Shows a received message as an HTML preview and, on request, as its raw XML text. Setting
 * Message registers through a callback that rebuilds PrescriptionHtml with the injected
 * transformer. ShowRaw flips the browser's visibility, and PrescriptionRawText derives the raw
 * text from Message on each read.
 */
using System;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model.HtmlPreview;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Windows;
using System.Text.RegularExpressions;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS77)]
    public class S77SimpleMessageViewModel : ContextAwareViewModelBase<S77SimpleMessageViewModel>
    {
        public S77SimpleMessageViewModel(IPrescriptionToHtmlTransformer prescriptionToHtmlTransformer)
        {
            this.prescriptionToHtmlTransformer = prescriptionToHtmlTransformer;
            Title = I18N.S77Title;
            // A null message clears the HTML instead of passing null to the transformer.
            CallbackFor(x => x.Message).Is(() => PrescriptionHtml = Message == null ? null : this.prescriptionToHtmlTransformer.PrescriptionToXhtml(Message));
            // WebBrowserVisibility keeps its default, Visible, so the HTML view shows first.
            ShowRawMessageVisibility = Visibility.Collapsed;
        }

        private string title;
        public string Title
        {
            get { return title; }
            set { title = value; RaisePropertyChanged("Title"); }
        }

        private string prescriptionhtml;
        public string PrescriptionHtml
        {
            get { return prescriptionhtml; }
            set { prescriptionhtml = value; RaisePropertyChanged("PrescriptionHtml"); }
        }

        private MsgHead message;
        public MsgHead Message
        {
            get { return message; }
            set { message = value; RaisePropertyChanged("Message"); }
        }

        private Visibility webbrowservisibility;
        public Visibility WebBrowserVisibility
        {
            get { return webbrowservisibility; }
            set { webbrowservisibility = value; RaisePropertyChanged("WebBrowserVisibility"); }
        }

        private Visibility showrawmessagevisibility;
        public Visibility ShowRawMessageVisibility
        {
            get { return showrawmessagevisibility; }
            set { showrawmessagevisibility = value; RaisePropertyChanged("ShowRawMessageVisibility"); }
        }

        private readonly IPrescriptionToHtmlTransformer prescriptionToHtmlTransformer;
        public void Close()
        {
            // ToList snapshots the windows first, because closing one removes it from
            // Application.Current.Windows during enumeration; every open MessageWindow closes, not
            // only the one showing this model.
            System.Windows.Application.Current.Windows
                .OfType<View.MessageWindow>()
                .ToList()
                .ForEach(x => x.Close())
                ;
        }

        public void ShowRaw()
        {
            // Starting from the default Visible, the first call hides the browser and the second
            // shows it again.
            WebBrowserVisibility = WebBrowserVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        public string PrescriptionRawText
        {
            get
            {
                // Singleline lets .* cross line breaks, and greedy matching replaces everything
                // from the first "<Signature" to the last "</Signature>" with one placeholder;
                // with no message the result is empty.
                return Message != null ? Regex.Replace(Message.Untyped.ToString(), "<Signature.*>.*</Signature>", "<Signature>...</Signature>", RegexOptions.Singleline) : string.Empty;
            }
        }
    }
}
