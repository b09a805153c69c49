/*
 * Backs a popup screen that shows one prescription next to the deliveries recorded for it. Setting
 * Prescription drives the rest of the screen. Its callbacks render the prescription to preview
 * HTML and gather the M6 reports, M8 reports and SisteUtlevering entries into grid lines sorted
 * newest first, then select the first line. That selection change renders the chosen delivery to
 * HTML according to the line's type. IsViewActive toggles the embedded browser's visibility, and
 * Close hands the view model back to the navigator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model.HtmlPreview;
using FM.Common.DataModel;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.DataModel.Viewer;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS08)]
    public class S08ViewDeliveryMessageViewModel : ViewModelBase<S08ViewDeliveryMessageViewModel>, IPopupViewModel
    {
        /// <summary>
        /// One delivery row. Each subclass passes exactly one source to a base constructor, either
        /// MsgHead or Delivery, and leaves the other null. It then calls InitFromDelivery to fill
        /// Date and Name.
        /// </summary>
        public abstract class DeliveryGridLine
        {
            public DateTime Date { get; protected set; }

            public string Name { get; protected set; }

            public FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead MsgHead { get; protected set; }

            public Utlevering Delivery { get; protected set; }

            protected DeliveryGridLine(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead msgHead)
            {
                MsgHead = msgHead;
            }
            protected DeliveryGridLine(Utlevering delivery)
            {
                Delivery = delivery;
            }

            protected DeliveryGridLine()
            {
            }

            /// <summary>
            /// Date always comes from Utleveringsdato. For Name, ReseptDokHandelsvare is checked
            /// first and read through a ReseptHandelsvareViewer. Otherwise the Forskrivning of
            /// ReseptDokLegemiddel is searched in the order Legemiddelblanding,
            /// LegemiddelMerkevare, Legemiddelpakning, LegemiddelVirkestoff, and the first non-null
            /// one supplies the name. If none matches, Name stays null.
            /// </summary>
            protected void InitFromDelivery(Utlevering delivery)
            {
                Date = delivery.Utleveringsdato;
                if (delivery.ReseptDokHandelsvare != null)
                {
                    var reseptHandelsvareViewer = new ReseptHandelsvareViewer(delivery.ReseptDokHandelsvare);
                    Name = reseptHandelsvareViewer.Name;
                }
                else if (delivery.ReseptDokLegemiddel != null)
                {
                    if (delivery.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding != null)
                    {
                        Name = delivery.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.Navn;
                    }
                    else if (delivery.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare != null)
                    {
                        Name = delivery.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.NavnFormStyrke;
                    }
                    else if (delivery.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null)
                    {
                        Name = delivery.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.NavnFormStyrke;
                    }
                    else if (delivery.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff != null)
                    {
                        Name = delivery.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.NavnFormStyrke;
                    }
                }
                
            }
        }

        private class SisteUtleveringGridLine : DeliveryGridLine
        {
            /// <summary>
            /// Keeps the Utlevering itself in Delivery, because the selection callback later hands
            /// Delivery, not MsgHead, to the transformer for this line type.
            /// </summary>
            public SisteUtleveringGridLine(SisteUtleveringInfo sisteUtleveringInfo)
                : base (sisteUtleveringInfo.Utlevering)
            {
                InitFromDelivery(sisteUtleveringInfo.Utlevering);
            }
        }

        private class M6DeliveryGridLine : DeliveryGridLine
        {
            /// <summary>
            /// The base constructor runs first, so MsgHead is already the message clone here. The
            /// single UtleveringsrapportRekvirent document found in it supplies the Utlevering used
            /// for Date and Name.
            /// </summary>
            public M6DeliveryGridLine(M6Item m6Item)
                : base(m6Item.MessageClone)
            {
                var m6 = MsgHead.FindSingleDocument<FM.Common.DataModel.M6.V2013_10_08.UtleveringsrapportRekvirent>();
                InitFromDelivery(m6.Utlevering);
            }
        }

        private class M8DeliveryGridLine : DeliveryGridLine
        {
            /// <summary>
            /// Same pattern as the M6 line, but the Utlevering comes from the single
            /// UtleveringsrapportFastlege document in the message clone.
            /// </summary>
            public M8DeliveryGridLine(M8Item m8Item)
                : base(m8Item.MessageClone)
            {
                var m8 = MsgHead.FindSingleDocument<FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege>();
                InitFromDelivery(m8.Utlevering);
            }
        }


        private string title;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(x => x.Title);
            }
        }

        private VibItem prescription;

        public VibItem Prescription
        {
            get { return prescription; }
            set
            {
                prescription = value;
                RaisePropertyChanged(x => x.Prescription);
            }
        }

        private IList<DeliveryGridLine> deliveries;

        public IList<DeliveryGridLine> Deliveries
        {
            get { return deliveries; }
            set
            {
                deliveries = value;
                RaisePropertyChanged(x => x.Deliveries);
            }
        }

        private DeliveryGridLine selecteddelivery;

        public DeliveryGridLine SelectedDelivery
        {
            get { return selecteddelivery; }
            set
            {
                selecteddelivery = value;
                RaisePropertyChanged(x => x.SelectedDelivery);
            }
        }

        private string prescriptionpreviewhtml;

        public string PrescriptionPreviewHtml
        {
            get { return prescriptionpreviewhtml; }
            set
            {
                prescriptionpreviewhtml = value;
                RaisePropertyChanged(x => x.PrescriptionPreviewHtml);
            }
        }

        private string deliverypreviewhtml;

        public string DeliveryPreviewHtml
        {
            get { return deliverypreviewhtml; }
            set
            {
                deliverypreviewhtml = value;
                RaisePropertyChanged(x => x.DeliveryPreviewHtml);
            }
        }

        private Visibility webbrowservisibility;

        public Visibility WebBrowserVisibility
        {
            get { return webbrowservisibility; }
            set
            {
                webbrowservisibility = value;
                RaisePropertyChanged(x => x.WebBrowserVisibility);
            }
        }

        private readonly IViewNavigator navigator;

        public S08ViewDeliveryMessageViewModel(
            IViewNavigator navigator,
            IPrescriptionToHtmlTransformer prescriptionToHtmlTransformer,
            IDeliveryToHtmlTransformer deliveryToHtmlTransformer
            )
        {
            this.navigator = navigator;

            Title = I18N.S08Title;

            // ExecuteNow runs the callback once at construction, so the browser's visibility
            // matches the initial IsViewActive instead of waiting for the first change.
            CallbackFor(x => x.IsViewActive).Is(() => WebBrowserVisibility = IsViewActive ? Visibility.Visible : Visibility.Hidden).ExecuteNow();

            // A null Prescription clears the preview instead of calling the transformer. Otherwise
            // the transformer is called with null as its second argument.
            CallbackFor(x => x.Prescription)
                .Is(()=> PrescriptionPreviewHtml = Prescription == null ? null : prescriptionToHtmlTransformer.PrescriptionToXhtml(Prescription, null));

            // Rebuilds the grid whenever Prescription changes. With no prescription or no
            // DeliveryInfo the list is empty, so SelectedDelivery becomes null and the delivery
            // preview falls back to an empty string.
            CallbackFor(x => x.Prescription).Is(() =>
            {
                var joinedList = new List<DeliveryGridLine>();

                if (Prescription != null
                    && Prescription.DeliveryInfo != null)
                {
                    joinedList.AddRange(Prescription.DeliveryInfo.M6Items.Select(m6 => new M6DeliveryGridLine(m6)));

                    joinedList.AddRange(Prescription.DeliveryInfo.M8Items.Select(m8 => new M8DeliveryGridLine(m8)));

                    joinedList.AddRange(
                            Prescription.DeliveryInfo.SisteUtlevering.Select(su => new SisteUtleveringGridLine(su)));
                }

                // Newest first: lines on days 3, 1 and 5 come out as 5, 3, 1. OrderByDescending is
                // stable, so lines with equal dates keep the M6, M8, SisteUtlevering order in
                // which they were added.
                Deliveries = joinedList.OrderByDescending(x => x.Date).ToList();
                // Assigning the newest line here triggers the SelectedDelivery callback, so the
                // delivery preview follows each new prescription without further calls.
                SelectedDelivery = Deliveries.FirstOrDefault();
            });

            // The runtime type of the line picks the transformer method. M6 and M8 lines render
            // from their MsgHead, and SisteUtlevering lines render from their Utlevering. A null
            // selection or any other type yields an empty string.
            CallbackFor(x => x.SelectedDelivery).Is(() =>
            {
                if (SelectedDelivery is M6DeliveryGridLine)
                {
                    DeliveryPreviewHtml = deliveryToHtmlTransformer.M6ToXhtml(this.SelectedDelivery.MsgHead);
                }
                else if (SelectedDelivery is M8DeliveryGridLine)
                {
                    DeliveryPreviewHtml = deliveryToHtmlTransformer.M8ToXhtml(this.SelectedDelivery.MsgHead);
                }
                else if (SelectedDelivery is SisteUtleveringGridLine)
                {
                    DeliveryPreviewHtml = deliveryToHtmlTransformer.SisteUtelveringToXhtml(this.SelectedDelivery.Delivery);
                }
                else
                {
                    DeliveryPreviewHtml = string.Empty;
                }
            });

        }

        /// <summary>
        /// The navigator receives this instance, so it can close the view it belongs to.
        /// </summary>
        public void Close()
        {
            navigator.Close(this);
        }
    }
}
