/*
 * Backs a popup that lists the messages belonging to one prescription and shows the selected one
 * either as generated HTML or as its XML text. One of the two Initialize overloads sets the VIB
 * item, the prescription id and the patient. GetPrescriptionAndDeliveryNodes then loads the node
 * list from the VIB service and can merge in nodes supplied by the caller. Selecting a node
 * triggers ShowMessageIfNecessary through a property callback; it loads the message on first use,
 * renders it with the transformer that matches its message type and caches it on the node.
 * FetchDeliveryInfo sends an M97 query whose callback updates delivery details, reloads the list
 * and records the newest delivery date.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.HtmlPreview;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using I18N = FM.Client.ViewModel.Properties.I18NViewPrescriptionAndDeliveryMsgViewModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS35)]
    public class S35ViewPrescriptionAndDeliveryMsgViewModel : ViewModelBase<S35ViewPrescriptionAndDeliveryMsgViewModel>,
        IPopupViewModel
    {
        /// <summary>
        /// The services are injected once through the constructor and never replaced. The VIB
        /// service supplies node lists and message heads, and the transformers turn parsed messages
        /// into XHTML.
        /// </summary>
        private readonly IViewNavigator navigator;
        private readonly IPrescriptionToHtmlTransformer prescriptionToHtml;
        private readonly IDeliveryToHtmlTransformer deliveryToHtmlTransformer;
        private readonly IVibService vibService;
        private readonly ITryToParseAndValidateXmlFromBase64 base64Decoder;
        private readonly IRfQueryHandler rfQueryHandler;
        private LibListItem initialLibItem;
        private Guid PatientId { get; set; }
        /// <summary>
        /// Setting a non-null item also copies its VIB item id and prescription id, and through
        /// InitialPrescriptionId it sets the selected prescription id too. Setting null leaves
        /// those earlier values untouched.
        /// </summary>
        private LibListItem InitialLibItem
        {
            get { return initialLibItem; }
            set
            {
                initialLibItem = value;

                if (value != null)
                {
                    InitialVibItemId = initialLibItem.Item.VibItemId;
                    InitialPrescriptionId = initialLibItem.PrescriptionId;
                }
            }
        }
        private Guid InitialVibItemId { get; set; }
        /// <summary>
        /// This is the id FetchDeliveryInfo queries. It starts as the initial prescription id and
        /// is replaced by the MsgId of an M1 message rendered from a PrescriptionNode.
        /// </summary>
        private string SelectedPrescriptionId { get; set; }
        private string initialPrescriptionId;
        /// <summary>
        /// Writing here also resets SelectedPrescriptionId, so both Initialize paths start with the
        /// query aimed at the prescription they were given.
        /// </summary>
        private string InitialPrescriptionId
        {
            get { return initialPrescriptionId; }
            set { initialPrescriptionId = SelectedPrescriptionId = value; }
        }

        private string title;
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        private ObservableCollection<MessageNode> prescriptions;
        public ObservableCollection<MessageNode> Prescriptions
        {
            get { return prescriptions; }
            set
            {
                prescriptions = value;
                RaisePropertyChanged(() => Prescriptions);
            }
        }

        private Visibility fetchdeliveriesvisibility;
        public Visibility FetchDeliveriesVisibility
        {
            get { return fetchdeliveriesvisibility; }
            set
            {
                fetchdeliveriesvisibility = value;
                RaisePropertyChanged(() => FetchDeliveriesVisibility);
            }
        }

        private Visibility webbrowservisibility;
        public Visibility WebBrowserVisibility
        {
            get { return webbrowservisibility; }
            set
            {
                webbrowservisibility = value;
                RaisePropertyChanged(() => WebBrowserVisibility);
            }
        }

        private Visibility rawtextviewervisibility;
        public Visibility RawTextViewerVisibility
        {
            get { return rawtextviewervisibility; }
            set
            {
                rawtextviewervisibility = value;
                RaisePropertyChanged(() => RawTextViewerVisibility);
            }
        }

        private Visibility showasxmltextvisibility;
        public Visibility ShowAsXmlTextVisibility
        {
            get { return showasxmltextvisibility; }
            set
            {
                showasxmltextvisibility = value;
                RaisePropertyChanged(() => ShowAsXmlTextVisibility);
            }
        }

        private Visibility isbusyvisibility;
        public Visibility IsBusyVisibility
        {
            get { return isbusyvisibility; }
            set
            {
                isbusyvisibility = value;
                RaisePropertyChanged(() => IsBusyVisibility);
            }
        }

        private Visibility tabsvisibility;
        public Visibility TabsVisibility
        {
            get { return tabsvisibility; }
            set
            {
                tabsvisibility = value;
                RaisePropertyChanged(() => TabsVisibility);
            }
        }

        private string html;
        public string Html
        {
            get { return html; }
            set
            {
                html = value;
                RaisePropertyChanged(() => Html);
            }
        }

        private string rawtext;
        public string RawText
        {
            get { return rawtext; }
            set
            {
                rawtext = value;
                RaisePropertyChanged(() => RawText);
            }
        }

        private string publichtml;
        public string PublicHtml
        {
            get { return publichtml; }
            set
            {
                publichtml = value;
                RaisePropertyChanged(() => PublicHtml);
            }
        }

        private string publicrawtext;
        public string PublicRawText
        {
            get { return publicrawtext; }
            set
            {
                publicrawtext = value;
                RaisePropertyChanged(() => PublicRawText);
            }
        }

        /// <summary>
        /// Set only by FetchDeliveryInfoDone, from the first returned delivery detail. It stays
        /// null while no query has returned details.
        /// </summary>
        public DateTime? NewLatestDeliveryDate { get; private set; }

        private MessageNode selectednode;
        public MessageNode SelectedNode
        {
            get { return selectednode; }
            set
            {
                selectednode = value;
                RaisePropertyChanged(() => SelectedNode);
            }
        }

        private bool ischeckedshowasxmltext;
        public bool IsCheckedShowAsXmlText
        {
            get { return ischeckedshowasxmltext; }
            set
            {
                ischeckedshowasxmltext = value;
                RaisePropertyChanged(() => IsCheckedShowAsXmlText);
            }
        }

        /// <summary>
        /// This class never assigns this flag, so it stays false unless set from outside. While it
        /// is false, ShowMessageIfNecessary always collapses the fetch button.
        /// </summary>
        private bool canfetchdeliveryinfo;
        public bool CanFetchDeliveryInfo
        {
            get { return canfetchdeliveryinfo; }
            set
            {
                canfetchdeliveryinfo = value;
                RaisePropertyChanged(() => CanFetchDeliveryInfo);
            }
        }

        public S35ViewPrescriptionAndDeliveryMsgViewModel(
            IViewNavigator navigator,
            IPrescriptionToHtmlTransformer prescriptionToHtml,
            IDeliveryToHtmlTransformer deliveryToHtmlTransformer,
            IVibService vibService,
            ITryToParseAndValidateXmlFromBase64 base64Decoder,
            IRfQueryHandler rfQueryHandler)
        {
            this.navigator = navigator;
            this.prescriptionToHtml = prescriptionToHtml;
            this.deliveryToHtmlTransformer = deliveryToHtmlTransformer;
            this.vibService = vibService;
            this.base64Decoder = base64Decoder;
            this.rfQueryHandler = rfQueryHandler;

            Title = I18N.S35Title;

            // Only four visibilities are set here. WebBrowserVisibility and TabsVisibility keep
            // the enum default, Visible, until a callback changes them.
            FetchDeliveriesVisibility = Visibility.Collapsed;
            ShowAsXmlTextVisibility = Visibility.Collapsed;
            RawTextViewerVisibility = Visibility.Collapsed;
            IsCheckedShowAsXmlText = false;
            IsBusyVisibility = Visibility.Collapsed;

            // Property callbacks wire the behaviour: a change of SelectedNode renders that node,
            // and a toggle of the checkbox swaps the viewers.
            CallbackFor(x => x.SelectedNode).Is(ShowMessageIfNecessary);
            CallbackFor(x => x.IsCheckedShowAsXmlText).Is(ShowAsXmlTextOrHtml);
            // When the view becomes inactive the browser is set to Hidden, and it is set back to
            // Visible when the view is active. This only happens in HTML mode, so it never
            // overrides the raw-text mode.
            CallbackFor(x => x.IsViewActive).Is(() =>
            {
                if (!IsCheckedShowAsXmlText)
                {
                    WebBrowserVisibility = IsViewActive ? Visibility.Visible : Visibility.Hidden;
                }
            });
        }

        /// <summary>
        /// Renders SelectedNode into Html and RawText. Despite its name, noData is true only when
        /// something was rendered; if it is still false at the end, both outputs get the
        /// placeholder document. Prescription and delivery nodes load their message lazily, and the
        /// loaded message is stored back on the node so reselecting it needs no service call.
        /// </summary>
        private void ShowMessageIfNecessary()
        {
            var noData = false;

            if (SelectedNode != null)
            {
                // The tabs are hidden for every selection and only reappear when a public M1
                // version exists.
                TabsVisibility = Visibility.Collapsed;
                ShowAsXmlTextVisibility = Visibility.Visible;

                if (SelectedNode is PrescriptionNode || SelectedNode is DeliveryNode)
                {
                    var message = SelectedNode.Message;
                    var publicMessage = SelectedNode.PublicMessage;

                    // When no message is cached yet, an Id that parses as a Guid is treated as a
                    // stored message id. Any other Id is treated as a prescription RF id and
                    // passed to GetMsgHeadByPrescriptionRfId.
                    if (message == null)
                    {
                        if (Guid.TryParse(SelectedNode.Id, out var editId))
                        {
                            // The public message is requested only when PublicId is a valid Guid.
                            // Otherwise the service is called with null and only the private
                            // message is kept, with ?. turning a null result into a null message.
                            if (!string.IsNullOrWhiteSpace(SelectedNode.PublicId) && Guid.TryParse(SelectedNode.PublicId, out var publicId))
                            {
                                MessagePreviewInfo msgPreview = vibService.GetMsgHead(editId, publicId);
                                message = msgPreview.Message;
                                publicMessage = msgPreview.PublicMessage;
                            }
                            else
                            {
                                message = vibService.GetMsgHead(editId, null)?.Message;
                            }
                        }
                        else
                        {
                            var msgPreview = vibService.GetMsgHeadByPrescriptionRfId(SelectedNode.Id);
                            message = msgPreview.Message;
                            publicMessage = msgPreview.PublicMessage;
                        }
                    }

                    if (message != null)
                    {
                        noData = true;

                        // Vis privat og public resept. Privat kommer først siden det er den som brukeren har valgt, public versjonen er backup
                        if (message.MessageClassType == CodingSystems.MessageType.MessageTypeM1())
                        {
                            Html = prescriptionToHtml.PrescriptionToXhtml(message);
                            // The pattern is greedy, and without RegexOptions.Singleline the '.'
                            // does not match line breaks. It therefore replaces everything from
                            // the first <Signature to the last </Signature> on a single line, and
                            // leaves a signature that spans several lines as it is.
                            RawText = Regex.Replace(message.Untyped.ToString(), "<Signature.*>.*</Signature>", "<Signature>...</Signature>");

                            if (SelectedNode is PrescriptionNode prescriptionNode)
                            {
                                // The id taken from the rendered message replaces the initial one,
                                // so FetchDeliveryInfo queries the prescription that is currently
                                // shown.
                                SelectedPrescriptionId = message.MsgInfo.MsgId;
                                // The fetch button appears only when fetching is allowed and the
                                // prescription node is not complete.
                                FetchDeliveriesVisibility = CanFetchDeliveryInfo && !prescriptionNode.IsComplete ? Visibility.Visible : Visibility.Collapsed;
                            }

                            if (publicMessage != null && publicMessage.MessageClassType == CodingSystems.MessageType.MessageTypeM1())
                            {
                                TabsVisibility = Visibility.Visible;

                                PublicHtml = prescriptionToHtml.PrescriptionToXhtml(publicMessage);
                                PublicRawText = Regex.Replace(publicMessage.Untyped.ToString(), "<Signature.*>.*</Signature>", "<Signature>...</Signature>"); ;
                            }
                        }
                        else if (message.MessageClassType == CodingSystems.MessageType.MessageTypeM6())
                        {
                            Html = deliveryToHtmlTransformer.M6ToXhtml(message);
                            RawText = Regex.Replace(message.Untyped.ToString(), "<Signature.*>.*</Signature>", "<Signature>...</Signature>"); ;
                        }
                        else if (message.MessageClassType == CodingSystems.MessageType.MessageTypeM8())
                        {
                            Html = deliveryToHtmlTransformer.M8ToXhtml(message);
                            RawText = Regex.Replace(message.Untyped.ToString(), "<Signature.*>.*</Signature>", "<Signature>...</Signature>"); ;
                        }
                        else if (message.MessageClassType == CodingSystems.MessageType.MessageTypeM81())
                        {
                            Html = deliveryToHtmlTransformer.M81ToXhtml(message);
                            RawText = Regex.Replace(message.Untyped.ToString(), "<Signature.*>.*</Signature>", "<Signature>...</Signature>"); ;
                        }
                        else
                        {
                            // For an unknown message type nothing is rendered, so the placeholder
                            // is shown and nothing is cached on the node.
                            noData = false;
                        }

                        // Caching only when the node had no message keeps a message that was
                        // already set on the node from being overwritten.
                        if (noData && SelectedNode.Message == null)
                        {
                            SelectedNode.Message = message;
                            SelectedNode.PublicMessage = publicMessage;
                        }
                    }
                }
                else if (SelectedNode is SisteUtleveringNode)
                {
                    // A SisteUtleveringNode holds a parsed delivery instead of a message. It is
                    // loaded once by its Guid id, then decoded from base64 XML and validated.
                    // Item1 of the result is the parsed object, and it is checked for null below.
                    var del = SelectedNode.Delivery;

                    if (del == null)
                    {
                        if (Guid.TryParse(SelectedNode.Id, out var id))
                        {
                            var sisteUtlevering = vibService.GetSisteUtlevering(id);

                            if (sisteUtlevering != null)
                            {
                                var isUtleveringValid = base64Decoder.TryParseConvertAndValidateXml<Common.DataModel.Utlevering.V2013_10_08.Utlevering>(sisteUtlevering.UtleveringB64, true);
                                del = isUtleveringValid.Item1;
                                SelectedNode.Delivery = del;
                            }
                        }
                    }

                    if (del != null)
                    {
                        Html = deliveryToHtmlTransformer.SisteUtelveringToXhtml(del);
                        // No signature masking happens here; the raw XML is shown as parsed.
                        RawText = del.Untyped.ToString();
                        noData = true;
                        if (SelectedNode.Delivery == null)
                        {
                            SelectedNode.Delivery = del;
                        }
                    }
                }
            }
            else
            {
                // With no selection the XML toggle is hidden, and the placeholder below is shown.
                ShowAsXmlTextVisibility = Visibility.Collapsed;
            }

            if (!noData)
            {
                // The same placeholder goes to both viewers, so whichever one is visible shows an
                // empty document.
                Html = RawText = "<html><!-- No data to display --></html>";
            }
        }

        /// <summary>
        /// After this call exactly one of the two viewers is visible, and the checkbox state alone
        /// decides which.
        /// </summary>
        public void ShowAsXmlTextOrHtml()
        {
            if (IsCheckedShowAsXmlText)
            {
                WebBrowserVisibility = Visibility.Collapsed;
                RawTextViewerVisibility = Visibility.Visible;
            }
            else
            {
                WebBrowserVisibility = Visibility.Visible;
                RawTextViewerVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Does nothing when there is no prescription id. The result arrives in
        /// FetchDeliveryInfoDone, which is passed to SendM97 as the callback together with the
        /// navigator's current context.
        /// </summary>
        public void FetchDeliveryInfo()
        {
            if (!string.IsNullOrWhiteSpace(SelectedPrescriptionId))
            {
                IsBusyVisibility = Visibility.Visible;
                rfQueryHandler.SendM97(navigator.CurrentContext, SelectedPrescriptionId, FetchDeliveryInfoDone);
                IsBusyVisibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Ignores null responses and responses without delivery details, so the list and
        /// visibilities stay as they were. Example: a response for the initial item hands the
        /// details to that item and then uses the item's CanFetchDeliveryInfo. A response for
        /// another prescription with IsComplete null or false keeps the button visible.
        /// </summary>
        private void FetchDeliveryInfoDone(M97Response response)
        {
            if (response?.DeliveryDetails != null && response.DeliveryDetails.Count > 0)
            {
                // Matches the item's prescription id against the response's ReseptId. A blank
                // ReseptId always falls to the else branch.
                if (InitialLibItem != null && !string.IsNullOrWhiteSpace(response.ReseptId) && initialLibItem.PrescriptionId == response.ReseptId)
                {
                    InitialLibItem.NewDeliveryDetails(response.DeliveryDetails, response.IsComplete);
                    FetchDeliveriesVisibility = InitialLibItem.CanFetchDeliveryInfo ? Visibility.Visible : Visibility.Collapsed;
                }
                else
                {
                    FetchDeliveriesVisibility = !response.IsComplete.HasValue || !response.IsComplete.Value
                        ? Visibility.Visible
                        : Visibility.Collapsed;
                }

                // The reload is called without nodes, so it uses the service list alone. Nodes
                // merged through the second Initialize overload are not added again.
                GetPrescriptionAndDeliveryNodes();

                // The first detail is taken as the latest delivery; no sorting happens here.
                var deliveryDetail = response.DeliveryDetails.FirstOrDefault();

                if (deliveryDetail != null)
                {
                    NewLatestDeliveryDate = deliveryDetail.Date;
                }
            }
        }

        /// <summary>
        /// Setting InitialLibItem first fills InitialVibItemId and the prescription ids that the
        /// load below relies on. A null item leaves them at their previous values.
        /// </summary>
        public void Initialize(LibListItem item, Guid patientId)
        {
            InitialLibItem = item;
            PatientId = patientId;
            GetPrescriptionAndDeliveryNodes();
        }

        /// <summary>
        /// For callers without a LibListItem; any supplied nodes are merged into the loaded list.
        /// InitialLibItem is not touched here, so FetchDeliveryInfoDone takes its else branch
        /// unless an item was set earlier.
        /// </summary>
        public void Initialize(Guid vibItemId, string prescriptionId, Guid patientId, IList<PrescriptionNode> nodes = null)
        {
            InitialVibItemId = vibItemId;
            InitialPrescriptionId = prescriptionId;
            PatientId = patientId;
            GetPrescriptionAndDeliveryNodes(nodes);
        }

        /// <summary>
        /// Builds Prescriptions from the service list for InitialVibItemId and PatientId. Supplied
        /// nodes are merged only when both lists are non-empty. If the service returns nothing, the
        /// supplied nodes replace its list, sorted newest first. If neither list has nodes, the
        /// collection is empty.
        /// </summary>
        private void GetPrescriptionAndDeliveryNodes(IList<PrescriptionNode> nodes = null)
        {
            IList<MessageNode> prescriptionNodes = vibService.LoadPrescriptionAndDeliveryInfoForPrescription(InitialVibItemId, PatientId);
            if (prescriptionNodes != null && prescriptionNodes.Any() && nodes != null && nodes.Any())
            {
                foreach (PrescriptionNode node in nodes)
                {
                    // A supplied node is skipped when any loaded node has the same Date, so equal
                    // dates count as duplicates.
                    if (prescriptionNodes.All(x => x.Date != node.Date))
                    {
                        // The loaded list is taken to be newest first, and each node goes before
                        // the first node it is not older than, or at the end. Example: with dates
                        // 10, 7, 3, a node dated 5 fails at 10 and 7 and is inserted at index 2,
                        // giving 10, 7, 5, 3. A node dated 1 never matches and is appended when i
                        // reaches last.
                        var last = prescriptionNodes.Count - 1;
                        for (var i = 0; i <= last; i++)
                        {
                            if (node.Date >= prescriptionNodes[i].Date)
                            {
                                prescriptionNodes.Insert(i, node);
                                // Without the break, the next index would hold the old element
                                // again, the comparison would still hold, and the same node would
                                // be inserted a second time.
                                break;
                            }
                            else if (i == last)
                            {
                                prescriptionNodes.Add(node);
                            }
                        }
                    }
                }
            }
            else if (nodes != null && nodes.Any())
            {
                prescriptionNodes = new List<MessageNode>(nodes.OrderByDescending(n => n.Date));
            }

            Prescriptions = new ObservableCollection<MessageNode>(prescriptionNodes ?? new List<MessageNode>());
        }

        /// <summary>
        /// Asks the navigator to close this popup. NewLatestDeliveryDate is only read through its
        /// getter and is not reset here.
        /// </summary>
        public void Close()
        {
            navigator.Close(this);
        }
    }
}
