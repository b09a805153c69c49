/*
 * Shows whether the context's patient is set up to receive M8 deliveries and lets the user switch
 * that setting. Load checks and stores the context, then LoadRegistrationState works out
 * CanReceiveM8 from the patient and refreshes the button text and date label. A button click sends
 * the opposite of the current state through the M8 manager and reloads from the patient it
 * returns. CanSave is false while that call runs, and every CanSave change is passed on through
 * CanSaveChanged. Load must be called before any button click, because the send and the labels
 * read the stored context.
 */
using System;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.Framework;

namespace FM.Client.ViewModel
{
    public class C10RegisterDeliveryForM8ViewModel : ViewModelBase<C10RegisterDeliveryForM8ViewModel>, IRegisterDeliveryForM8
    {
        /// <summary>
        /// Sends the registration change; a non-null result is the updated patient and replaces the
        /// one in the context.
        /// </summary>
        private readonly IRegisterForM8 m8Manager;
        /// <summary>
        /// Set only by Load, which has already checked the patient and institution, so later calls
        /// can use context.Patient without null checks.
        /// </summary>
        private IContext context;
        private string deliverysubscriptiondate;
        private string autopatientconsentbuttoncontent;
        private bool canreceivem8;
        private bool cansave;
        private Model.SmartCard.ISignDocumentsUsingSmartCard smartcarddocumentsigner;

        public event EventHandler CanSaveChanged;

        public C10RegisterDeliveryForM8ViewModel(IRegisterForM8 m8Manager)
        {
            this.m8Manager = m8Manager;

            CanSave = true;

            // Every CanSave assignment, including the false/true pair around a send, is raised
            // again as CanSaveChanged for listeners outside the binding system.
            CallbackFor(x => x.CanSave).Is(() =>
            {
                CanSaveChanged?.Invoke(this, new EventArgs());
            });
        }

        public void ChangeM8SubscriptionButtonClick()
        {
            // Asks for the reverse of the shown state: when CanReceiveM8 is true, false is sent
            // and the patient is unsubscribed.
            ToggleM8Delivery(!CanReceiveM8);
        }

        public void Load(IContext context)
        {
            // The null-conditional means a null context throws this ArgumentException rather than
            // a NullReferenceException.
            if (context?.ResponsibleInstitution == null || context.Patient == null)
                throw new ArgumentException("Context, patient or institution is missing");

            this.context = context;
            LoadRegistrationState();
        }

        private void LoadRegistrationState()
        {
            // Both parts must hold: a null flag counts as false, and a true flag with no
            // subscription date still gives false, so the subscribe text is shown.
            CanReceiveM8 = context.Patient.IsSubscribingToReceiveM8.GetValueOrDefault()
                               && context.Patient.M8SubscriptionDate != null;

            UpdateTextLabels(CanReceiveM8);
        }


        private void ToggleM8Delivery(bool m8Registration)
        {
            // The finally block turns saving back on even when SendM241 throws; the exception
            // still propagates to the caller.
            CanSave = false;
            try
            {
                var item = m8Manager.SendM241(context.Patient.Id, context.ResponsibleWard, m8Registration, false);
                if (item != null)
                {
                    // Only update context and text if m241 was sent successfully
                    context.Patient = item;
                    // The state is read again from the returned patient rather than taken from the
                    // requested value, so the labels show what was actually stored.
                    LoadRegistrationState();
                }
            }
            finally
            {
                CanSave = true;
            }
        }

        private void UpdateTextLabels(bool canReceiveM8)
        {
            AutoPatientConsentButtonContent = canReceiveM8 ? I18N.C10Unsubscribe : I18N.C10Subscribe;
            // The date text is filled only while subscribed and is cleared otherwise; a missing
            // date becomes an empty string inside the label.
            DeliverySubscriptionDate = canReceiveM8
                                           ? I18N.C10LastReceivedM8(context?.Patient?.M8SubscriptionDate?.ToShortDateString() ?? "")
                                           : "";
        }

        public string DeliverySubscriptionDate
        {
            get
            {
                return deliverysubscriptiondate;
            }
            set
            {
                deliverysubscriptiondate = value;
                RaisePropertyChanged("DeliverySubscriptionDate");
            }
        }

        public string AutoPatientConsentButtonContent
        {
            get
            {
                return autopatientconsentbuttoncontent;
            }
            set
            {
                autopatientconsentbuttoncontent = value;
                RaisePropertyChanged("AutoPatientConsentButtonContent");
            }
        }

        public bool CanReceiveM8
        {
            get
            {
                return canreceivem8;
            }
            set
            {
                canreceivem8 = value;
                RaisePropertyChanged("CanReceiveM8");
            }
        }

        public bool CanSave
        {
            get
            {
                return cansave;
            }
            set
            {
                cansave = value;
                // Raises a notification even when the value is unchanged, so CanSaveChanged fires
                // on each assignment.
                RaisePropertyChanged("CanSave");
            }
        }

        public Model.SmartCard.ISignDocumentsUsingSmartCard SmartCardDocumentSigner
        {
            get
            {
                return smartcarddocumentsigner;
            }
            set
            {
                smartcarddocumentsigner = value;
                RaisePropertyChanged("SmartCardDocumentSigner");
            }
        }
    }
}
