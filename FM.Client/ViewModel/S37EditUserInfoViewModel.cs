/*
 * Loads the signed-in user's settings into the tab editors and the printer settings, and saves
 * them back. When the context changes, OnContextChanged hands its user to each editor the view has
 * already set, limits the list editors to personal items, and reloads the printer settings. An
 * editor that is still null at that moment is skipped and not set up later. Each printout type
 * gets a PrinterSetting built from the stored item and the GetInputBins lookup.
 * SavePrinterConfiguration turns them back into items, adds the blue form's shifts, and copies the
 * other printer into a MedicationCard item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S37;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The signed-in user's own settings (S37): the user's information (the C02 editor), the printers
    /// for the printouts, revealing the deletion of CAVE and VIB records, and the user's personal
    /// templates, protocols, preparations and free-text medications (C03, C04, C06, C07) and the RF test
    /// (C12). The view hands the tabs' editors over after it is built; they are set up for the user
    /// when the context arrives.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS37)]
    public class S37EditUserInfoViewModel : ContextAwareViewModelBase<S37EditUserInfoViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IUserService userService;
        private readonly IPrintService printService;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        /// <summary>
        /// Starts as an empty list, so the bound list is never null before LoadPrinterConfiguration
        /// assigns the machine's printers.
        /// </summary>
        private IList<string> printers = new List<string>();
        private PrinterSetting whitePrinter;
        private PrinterSetting bluePrinter;
        private PrinterSetting slvPrinter;
        private PrinterSetting otherPrinter;
        /// <summary>
        /// The blue form's shifts are kept apart from BluePrinter. They are copied out of its item
        /// on load and written onto the saved blue item, replacing whatever shift that item
        /// carried.
        /// </summary>
        private double blaReseptVerticalShift;
        private double blaReseptHorizontalShift;

        public S37EditUserInfoViewModel(IViewNavigator navigator, IUserService userService, IPrintService printService, IMessageBoxPresenter messageBoxPresenter)
        {
            this.navigator = navigator;
            this.userService = userService;
            this.printService = printService;
            this.messageBoxPresenter = messageBoxPresenter;

            // Shifts of the blue pre-printed form in cm, -1 to 1 by 0.1 (PrintReseptQueue turns them into pixels).
            ShiftValues = Enumerable.Range(-10, 21).Select(x => x / 10.0).ToList();
            // Both sources have public setters, so another lookup can be assigned.
            // LoadPrinterConfiguration calls GetPrinters on every load and hands GetInputBins to
            // each PrinterSetting it builds.
            GetInputBins = name => PrinterUtils.GetInputBins(name);
            GetPrinters = MachinePrinters;
        }

        public string Title
        {
            get { return I18N.S37Title; }
        }

        #region The tabs' editors (set by the view)
        public IEditUserInformation EditUserInformation { get; set; }
        public IManagePrescriptionTemplateList ManageTemplates { get; set; }
        public IManagePrescriptionProtocols ManageProtocols { get; set; }
        public IManagePreparationList ManagePreparations { get; set; }
        public IManageFreeTextMedication ManageFreeText { get; set; }
        public ITestRf TestRf { get; set; }
        #endregion

        /// <summary>
        /// Where the printers and their paper sources come from (the machine's print queues).
        /// </summary>
        public Func<string, IDictionary<string, string>> GetInputBins { get; set; }
        public Func<IList<string>> GetPrinters { get; set; }

        #region Printer configuration
        public IList<string> Printers
        {
            get { return printers; }
            set { printers = value; RaisePropertyChanged(x => x.Printers); }
        }

        public PrinterSetting WhitePrinter
        {
            get { return whitePrinter; }
            set { whitePrinter = value; RaisePropertyChanged(x => x.WhitePrinter); }
        }

        public PrinterSetting BluePrinter
        {
            get { return bluePrinter; }
            set { bluePrinter = value; RaisePropertyChanged(x => x.BluePrinter); }
        }

        public PrinterSetting SlvPrinter
        {
            get { return slvPrinter; }
            set { slvPrinter = value; RaisePropertyChanged(x => x.SlvPrinter); }
        }

        /// <summary>
        /// Medication cards and the other printouts.
        /// </summary>
        public PrinterSetting OtherPrinter
        {
            get { return otherPrinter; }
            set { otherPrinter = value; RaisePropertyChanged(x => x.OtherPrinter); }
        }

        public IList<double> ShiftValues { get; private set; }

        public double BlaReseptVerticalShift
        {
            get { return blaReseptVerticalShift; }
            set { blaReseptVerticalShift = value; RaisePropertyChanged(x => x.BlaReseptVerticalShift); }
        }

        public double BlaReseptHorizontalShift
        {
            get { return blaReseptHorizontalShift; }
            set { blaReseptHorizontalShift = value; RaisePropertyChanged(x => x.BlaReseptHorizontalShift); }
        }
        #endregion

        /// <summary>
        /// The button text of the deletion tab: reveals the deletion of CAVE and VIB records, or hides it again.
        /// </summary>
        public string CaveAndVibItemDeletionButtonText
        {
            // With no context, the button offers to reveal deletion.
            get { return Context != null && Context.CanDeleteCaveAndVibItems ? I18N.S37DisableVibItemDeletion : I18N.S37EnableVibItemDeletion; }
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            // A null context changes nothing, so the editors and printers keep the previous
            // context's state.
            if (newValue == null)
            {
                return;
            }

            var user = newValue.User;
            if (EditUserInformation != null)
            {
                EditUserInformation.SetUser(user, newValue);
                // The editor still gets the context when there is no user, but editing is switched
                // off.
                EditUserInformation.IsEditingEnabled = user != null;
            }

            // Only the template editor uses the institution; without a responsible institution it
            // gets null.
            var institutionId = newValue.ResponsibleInstitution != null ? newValue.ResponsibleInstitution.InstitutionId : (Guid?)null;
            if (ManageTemplates != null)
            {
                ManageTemplates.User = user;
                ManageTemplates.PersonalOnly = true;
                ManageTemplates.ViewPersonalTemplates(institutionId);
            }
            if (ManageProtocols != null)
            {
                ManageProtocols.User = user;
                ManageProtocols.PersonalOnly = true;
                ManageProtocols.ViewProtocolsWithPersonalTemplates();
            }
            if (ManagePreparations != null)
            {
                ManagePreparations.User = user;
                ManagePreparations.PersonalOnly = true;
                ManagePreparations.ViewPersonalPreparations();
            }
            if (ManageFreeText != null)
            {
                ManageFreeText.User = user;
                ManageFreeText.ViewPersonalFreeText();
            }
            if (TestRf != null)
            {
                TestRf.Init(newValue, newValue.ResponsibleInstitution, false);
            }

            // The stored printer settings replace the current ones on every context change, so
            // unsaved printer edits are lost.
            LoadPrinterConfiguration();
            // The text property reads the new context, so its change has to be raised by hand.
            RaisePropertyChanged(x => x.CaveAndVibItemDeletionButtonText);
        }

        /// <summary>
        /// The stored printers per printout type; a type without one starts empty.
        /// </summary>
        public void LoadPrinterConfiguration()
        {
            Printers = GetPrinters();
            // A null result counts as no stored items, so Find creates an empty item for every
            // type.
            var items = printService.LoadPrinterConfiguration() ?? new List<PrinterConfigurationItem>();

            WhitePrinter = new PrinterSetting(Find(items, PrintoutType.PaperPrescriptionWhite), GetInputBins);
            BluePrinter = new PrinterSetting(Find(items, PrintoutType.PaperPrescriptionBlue), GetInputBins);
            SlvPrinter = new PrinterSetting(Find(items, PrintoutType.SlvPrescription), GetInputBins);
            OtherPrinter = new PrinterSetting(Find(items, PrintoutType.Medisinkort), GetInputBins);
            // Find always returns an item, so BluePrinter.Item is never null here. The shifts
            // start at whatever that item holds.
            BlaReseptVerticalShift = BluePrinter.Item.VerticalShift;
            BlaReseptHorizontalShift = BluePrinter.Item.HorizontalShift;
        }

        public void SavePrinterConfiguration()
        {
            // The shift properties are applied after ToConfigurationItem, so they win over any
            // shift the blue item already carries.
            var blue = BluePrinter.ToConfigurationItem();
            blue.VerticalShift = BlaReseptVerticalShift;
            blue.HorizontalShift = BlaReseptHorizontalShift;

            // This item is saved twice: as is, and as the copy below with the MedicationCard type.
            var other = OtherPrinter.ToConfigurationItem();
            // The copies of the prescriptions sent today print with the medication card's printer
            // (PrintPrescriptionCopies reads MedicationCard, PrintVib Medisinkort).
            var medicationCard = new PrinterConfigurationItem(PrintoutType.MedicationCard)
            {
                Printer = other.Printer,
                InputBin = other.InputBin,
                IsManualFeed = other.IsManualFeed,
                IsPlainPaper = other.IsPlainPaper
            };

            // Five items are saved, one per printout type: white, blue, SLV, Medisinkort, and
            // MedicationCard copied from the other printer.
            printService.SavePrinterConfiguration(new List<PrinterConfigurationItem>
            {
                WhitePrinter.ToConfigurationItem(),
                blue,
                SlvPrinter.ToConfigurationItem(),
                other,
                medicationCard
            });
        }

        /// <summary>
        /// Saves the user's information from the C02 editor.
        /// </summary>
        public void SaveUser()
        {
            var user = Context.User;
            if (user == null || EditUserInformation == null)
            {
                // Neither the user nor the editor is changed when this notification is shown.
                messageBoxPresenter.ShowNotification(I18N.S37Title, I18N.S37UnableToLoadUser);
                return;
            }

            // The edited professional goes onto the context's own user object before the update.
            // If UpdateUser returns false, that object still holds the edits and the editor stays
            // dirty.
            user.HealthcareProfessional = EditUserInformation.GetHealthcareProfessional(true);
            if (userService.UpdateUser(user, true, true))
            {
                EditUserInformation.ClearDirtyFlag();
            }
        }

        /// <summary>
        /// Reveals or hides the deletion of CAVE and VIB records for this session.
        /// </summary>
        public void ToggleCaveAndVibItemDeletionAvailability()
        {
            // The flag lives on the shared context, so it holds for the rest of the session, not
            // only while this dialog is open.
            Context.CanDeleteCaveAndVibItems = !Context.CanDeleteCaveAndVibItems;
            RaisePropertyChanged(x => x.CaveAndVibItemDeletionButtonText);
        }

        public void Close()
        {
            navigator.Close(this);
        }

        private static IList<string> MachinePrinters()
        {
            var names = new List<string>();
            // Each print queue contributes its full name, which is the name GetInputBins is later
            // called with.
            foreach (var queue in PrinterUtils.GetAvailablePrintQueues())
            {
                names.Add(queue.FullName);
            }
            return names;
        }

        private static PrinterConfigurationItem Find(IList<PrinterConfigurationItem> items, PrintoutType type)
        {
            // Only the first stored item of a type is used. A type with no stored item gets a new,
            // empty item, so PrinterSetting is never handed null.
            return items.FirstOrDefault(x => x.PrintoutType == type) ?? new PrinterConfigurationItem(type);
        }
    }
}
