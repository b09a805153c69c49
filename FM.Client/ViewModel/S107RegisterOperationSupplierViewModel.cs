/*
 * Lets the user enter the operation supplier's name, contact person, phone and e-mail. Init fills
 * the four fields from configuration and computes CanSave. It then registers change callbacks and
 * not-empty rules, so every edit recomputes CanSave and can show a mandatory-field message. Save
 * sends the values to the supplier service, deletes inbox items about missing supplier information
 * and closes the popup. Cancel closes without sending anything.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Client.Model;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS107)]
    public class S107RegisterOperationSupplierViewModel : ContextAwareViewModelBase<S107RegisterOperationSupplierViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IConfigurationService configurationService;
        private readonly IWcfOperationSupplierService wcfOperationSupplierService;
        private readonly IWcfInboxService wcfInboxService;

        public string Title { get { return I18N.S107Title; } }

        public S107RegisterOperationSupplierViewModel(IViewNavigator navigator, IConfigurationService configurationService, IWcfOperationSupplierService wcfOperationSupplierService, IWcfInboxService wcfInboxService)
        {
            this.navigator = navigator;
            this.configurationService = configurationService;
            this.wcfOperationSupplierService = wcfOperationSupplierService;
            this.wcfInboxService = wcfInboxService;
        }

        public void Init()
        {
            SupplierName = configurationService.OperationSupplierName;
            Contact = configurationService.OperationSupplierContact;
            Phone = configurationService.OperationSupplierPhone;
            Email = configurationService.OperationSupplierEmail;
            // Computed once here so that CanSave already reflects the pre-filled configuration
            // values before any field is edited.
            UpdateCanSave();

            // Any of the four fields changing recomputes CanSave, which keeps the save action in
            // step with the rules below.
            CallbackFor(x => x.SupplierName).Is(UpdateCanSave);
            CallbackFor(x => x.Contact).Is(UpdateCanSave);
            CallbackFor(x => x.Phone).Is(UpdateCanSave);
            CallbackFor(x => x.Email).Is(UpdateCanSave);

            // Each rule mirrors one part of the CanSave check, giving a message for the field that
            // is empty.
            RuleFor(x => x.SupplierName).MustNotBeEmpty().WithMessage(I18N.S107MandatoryOperationSupplierName, false);
            RuleFor(x => x.Contact).MustNotBeEmpty().WithMessage(I18N.S107MandatoryOperationSupplierContact, false);
            RuleFor(x => x.Phone).MustNotBeEmpty().WithMessage(I18N.S107MandatoryOperationSupplierPhone, false);
            RuleFor(x => x.Email).MustNotBeEmpty().WithMessage(I18N.S107MandatoryOperationSupplierEmail, false);
        }

        private void UpdateCanSave()
        {
            // All four fields must be non-null and non-empty. Whitespace counts as filled, so a
            // phone of a single space still allows saving.
            CanSave = !string.IsNullOrEmpty(SupplierName) && !string.IsNullOrEmpty(Contact) && !string.IsNullOrEmpty(Phone) && !string.IsNullOrEmpty(Email);
        }

        public void Cancel()
        {
            navigator.Close(this);
        }

        public void Save()
        {
            // Maps Email to KontaktEpost, contact to KontaktNavn, Phone to KontaktTelefon and
            // SupplierName to LeverandorNavn, then sends the Untyped form. The contact field holds
            // the same value as Contact.
            wcfOperationSupplierService.UpdateDriftsleverandor(new Driftsleverandor { KontaktEpost = Email, KontaktNavn = contact, KontaktTelefon = Phone, LeverandorNavn = SupplierName }.Untyped, true);
            // Runs after the update, so if the update throws, the inbox items stay and the popup
            // stays open.
            wcfInboxService.DeleteItemsBySubject(new List<CodedString> { CodingSystems.MailBoxItemSubject.MissingOperationSupplierInfo });
            navigator.Close(this);
        }

        #region Properties

        private string suppliername;
        public string SupplierName
        {
            get { return suppliername; }
            set { suppliername = value; RaisePropertyChanged(() => SupplierName); }
        }

        private string contact;
        public string Contact
        {
            get { return contact; }
            set { contact = value; RaisePropertyChanged(() => Contact); }
        }

        private string phone;
        public string Phone
        {
            get { return phone; }
            set { phone = value; RaisePropertyChanged(() => Phone); }
        }

        private string email;
        public string Email
        {
            get { return email; }
            set { email = value; RaisePropertyChanged(() => Email); }
        }

        private bool cansave;
        public bool CanSave
        {
            get { return cansave; }
            set { cansave = value; RaisePropertyChanged(() => CanSave); }
        }

        #endregion
    }
}
