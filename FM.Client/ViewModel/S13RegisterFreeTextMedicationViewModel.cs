/*
 * Collects a free text medication, either blank or filled from a stored one by
 * InitializeByExisting, and turns it into FreeTextMedicationData for IFreeTextMedicationService.
 * The combo box lists are built once in the constructor. InitializeByExisting maps stored codes or
 * texts back onto entries of those lists, and GetFreeTextMedicationData reads each chosen entry's
 * Code and Value out again. The validation rules and CanSave check the same fields, and CanSave
 * also requires a selected organisation under organisation scope. Save and SaveAndPrescribe both
 * go through SaveFreeText to the base's SaveAndClose, together with a setter that stores the
 * returned id in MedicationId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Registering (or changing) a free text medication - one that FEST does not hold (S13): name,
    /// active ingredient, ATC, strength, form, amount unit, prescription group, indication, usage,
    /// simplified dosing and producer; kept as the user's own or an organisation's. Saved through
    /// IFreeTextMedicationService; MedicationId tells the S13 presenter what was saved, ShouldPrescribe
    /// whether the user chose save and prescribe.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS13)]
    public class S13RegisterFreeTextMedicationViewModel : OrganizationScopedRegistrationViewModelBase<S13RegisterFreeTextMedicationViewModel>
    {
        private readonly IFreeTextMedicationService freeTextMedicationService;

        /// <summary>
        /// Starts collapsed.
        /// </summary>
        private Visibility hierarchyVisibility = Visibility.Collapsed;
        private string medicineName;
        private CV selectedAtc;
        private string strength;
        private ComboBoxElementItem selectedStrengthUnit;
        private string strengthDenominator;
        private ComboBoxElementItem selectedForm;
        private ComboBoxElementItem selectedAmountUnit;
        private CodedString selectedPrescriptionGroup;

        public S13RegisterFreeTextMedicationViewModel(IViewNavigator navigator, IFreeTextMedicationService freeTextMedicationService,
            IOrganizationHierachyService organizationHierarchyService, IFlattenOrganizationHierarchyTreeForCombobox flattener,
            IMessageBoxPresenter messageBoxPresenter, ICodingSystems codingSystems)
            : base(navigator, organizationHierarchyService, flattener, messageBoxPresenter,
                nameof(IsCheckedPersonalFreeText), nameof(IsCheckedOrganizationFreeText))
        {
            this.freeTextMedicationService = freeTextMedicationService;

            // Each coding system becomes a list of combo items with V as Code, DN as Value and OT
            // as Description.
            Forms = ToItems(codingSystems.Form.All);
            // The strength denominator unit picker also uses AmountUnits, so both pickers offer
            // the package size units.
            AmountUnits = ToItems(codingSystems.PackageSizeUnit.All);
            StrengthUnits = ToItems(codingSystems.StrengthUnit.All);
            // Prescription groups stay CodedString values from the static CodingSystems rather
            // than the injected instance, and InitializeByExisting matches them by V.
            PrescriptionGroups = CodingSystems.PrescriptionGroup.All;

            // These rules mirror the checks in CanSave. A name of only spaces fails just as a
            // missing one does.
            RuleFor(x => x.MedicineName)
                .MustNotBeNullOrWhiteSpace()
                .WithMessage(I18N.S13ValidationErrorName);
            RuleFor(x => x.SelectedForm)
                .Must(x => x != null)
                .WithMessage(I18N.S13ValidationErrorForm);
            RuleFor(x => x.SelectedPrescriptionGroup)
                .Must(x => x != null)
                .WithMessage(I18N.S13ValidationErrorGroup);
            // Strength and its denominator may be left blank, but anything typed must pass
            // IsEmptyOrNumber.
            RuleFor(x => x.Strength)
                .Must(IsEmptyOrNumber)
                .WithMessage(I18N.S13ValidationErrorStrength);
            RuleFor(x => x.StrengthDenominator)
                .Must(IsEmptyOrNumber)
                .WithMessage(I18N.S13ValidationErrorStrengthDenominator);
            // A unit is needed only once a strength is typed. Strength "5" with no unit fails,
            // while a blank Strength passes with or without a unit. The rule is declared as
            // depending on Strength, whose value it reads.
            RuleFor(x => x.SelectedStrengthUnit)
                .DependsOn(x => x.Strength)
                .Must(x => x != null || string.IsNullOrWhiteSpace(Strength))
                .WithMessage(I18N.S13ValidationErrorStrengthUnit);
        }

        /// <summary>
        /// The same title is shown whether a new free text is entered or a stored one is changed.
        /// </summary>
        public override string Title
        {
            get { return I18N.S13RegisternewFreeTextMedication; }
        }

        /// <summary>
        /// The free text may be a vaccine (saved with preparation type vaccine).
        /// </summary>
        public bool Vaccine { get; set; }

        /// <summary>
        /// Only the personal scope is offered.
        /// </summary>
        public bool IsPersonalOnly { get; set; }

        /// <summary>
        /// The user may keep the free text as his own.
        /// </summary>
        public bool CanCheckUser { get; set; } = true;

        /// <summary>
        /// The id of the saved free text; Guid.Empty while nothing was saved.
        /// </summary>
        public Guid MedicationId { get; private set; }

        /// <summary>
        /// The stored free text being changed (InitializeByExisting).
        /// </summary>
        public FreeTextMedicationData FreeTextMedication { get; private set; }

        public string MessageToUserHeader { get; set; }

        public string MessageToUserValue { get; set; }

        public IList<ComboBoxElementItem> Forms { get; private set; }

        public IList<ComboBoxElementItem> AmountUnits { get; private set; }

        public IList<ComboBoxElementItem> StrengthUnits { get; private set; }

        public IList<CodedString> PrescriptionGroups { get; private set; }

        public string MedicineName
        {
            get { return medicineName; }
            set
            {
                medicineName = value;
                RaisePropertyChanged(() => MedicineName);
            }
        }

        public string ActiveIngredient { get; set; }

        public string ActiveIngredientId { get; set; }

        public CV SelectedAtc
        {
            get { return selectedAtc; }
            set
            {
                selectedAtc = value;
                RaisePropertyChanged(() => SelectedAtc);
            }
        }

        public string Strength
        {
            get { return strength; }
            set
            {
                strength = value;
                RaisePropertyChanged(() => Strength);
            }
        }

        public ComboBoxElementItem SelectedStrengthUnit
        {
            get { return selectedStrengthUnit; }
            set
            {
                selectedStrengthUnit = value;
                RaisePropertyChanged(() => SelectedStrengthUnit);
            }
        }

        public string StrengthDenominator
        {
            get { return strengthDenominator; }
            set
            {
                strengthDenominator = value;
                RaisePropertyChanged(() => StrengthDenominator);
            }
        }

        public ComboBoxElementItem SelectedStrengthDenominatorUnit { get; set; }

        public ComboBoxElementItem SelectedForm
        {
            get { return selectedForm; }
            set
            {
                selectedForm = value;
                RaisePropertyChanged(() => SelectedForm);
            }
        }

        public string Amount { get; set; }

        public ComboBoxElementItem SelectedAmountUnit
        {
            get { return selectedAmountUnit; }
            set
            {
                selectedAmountUnit = value;
                RaisePropertyChanged(() => SelectedAmountUnit);
            }
        }

        public CodedString SelectedPrescriptionGroup
        {
            get { return selectedPrescriptionGroup; }
            set
            {
                selectedPrescriptionGroup = value;
                RaisePropertyChanged(() => SelectedPrescriptionGroup);
            }
        }

        public string Indication { get; set; }

        public string Usage { get; set; }

        public string SimplifiedDosing { get; set; }

        public string Producer { get; set; }

        /// <summary>
        /// Gives the base's personal scope flag the name this screen binds to. The constructor
        /// passes this property's name to the base.
        /// </summary>
        public bool IsCheckedPersonalFreeText
        {
            get { return IsCheckedPersonalScope; }
            set { IsCheckedPersonalScope = value; }
        }

        /// <summary>
        /// Gives the base's organisation scope flag the name this screen binds to. Its name is also
        /// passed to the base.
        /// </summary>
        public bool IsCheckedOrganizationFreeText
        {
            get { return IsCheckedOrganizationScope; }
            set { IsCheckedOrganizationScope = value; }
        }

        public Visibility HierarchyVisibility
        {
            get { return hierarchyVisibility; }
            set
            {
                hierarchyVisibility = value;
                RaisePropertyChanged(() => HierarchyVisibility);
            }
        }

        /// <summary>
        /// Fills the form from the stored free text with the given id.
        /// </summary>
        public void InitializeByExisting(Guid id)
        {
            // The loaded data is kept so that a later save reuses its Id and its previous user and
            // organisation ids.
            FreeTextMedication = freeTextMedicationService.LoadFreeTextMedicationData(id);
            // When nothing is found, the form keeps its current values and FreeTextMedication
            // stays null, so a save creates a new free text.
            if (FreeTextMedication == null)
            {
                return;
            }

            var data = FreeTextMedication;
            // Only the vaccine preparation type sets Vaccine. Any other type leaves it false, and
            // the free text is then saved back as an ordinary medicine.
            Vaccine = data.PreparationType == CodingSystems.PreparationType.Vaksine.V;
            MedicineName = data.Name;
            ActiveIngredient = data.ActiveIngredient;
            ActiveIngredientId = data.ActiveIngredientId;
            // The ATC is rebuilt from its code alone, with no display name.
            SelectedAtc = string.IsNullOrEmpty(data.AtcCode) ? null : new CV { V = data.AtcCode };
            Strength = data.Strength;
            // Units and form are matched to list entries by code first, then by text (see
            // FindItem). No match leaves the picker empty.
            SelectedStrengthUnit = FindItem(StrengthUnits, data.StrengthUnitCode, data.StrengthUnit);
            StrengthDenominator = data.StrengthDenominator;
            // The denominator unit is looked up among AmountUnits, the same list its picker
            // offers.
            SelectedStrengthDenominatorUnit = FindItem(AmountUnits, data.StrengthDenominatorUnitCode, data.StrengthDenominatorUnit);
            SelectedForm = FindItem(Forms, data.FormCode, data.Form);
            Amount = data.Amount;
            SelectedAmountUnit = FindItem(AmountUnits, data.AmountUnitCode, data.AmountUnit);
            SelectedPrescriptionGroup = PrescriptionGroups.FirstOrDefault(x => x.V == data.Group);
            Indication = data.Indication;
            Usage = data.Usage;
            SimplifiedDosing = data.SimplifiedDosing;
            Producer = data.Producer;
            IsPubliclyAvailable = data.IsActive;
            // A user id means personal scope even when an organisation id is also stored. When
            // neither id is stored, both boxes end up unchecked.
            IsCheckedPersonalFreeText = data.UserId.HasValue;
            IsCheckedOrganizationFreeText = !data.UserId.HasValue && data.OrganizationId.HasValue;
        }

        /// <summary>
        /// Loads the organisation hierarchy the free text can be kept in: the one holding orgNodeId,
        /// else the one holding the selected organisation. The selected organisation is kept.
        /// </summary>
        public void GetHierarchyIfNecessary(Guid? orgNodeId = null)
        {
            // An explicit node id wins over the selected organisation, whose Item1 holds its node
            // id.
            var nodeId = orgNodeId ?? (SelectedOrgItem != null ? (Guid?)SelectedOrgItem.Item1 : null);
            // No id, or Guid.Empty, leaves the hierarchy unloaded.
            if (!nodeId.HasValue || nodeId.Value == Guid.Empty)
            {
                return;
            }

            LoadHierarchy(nodeId.Value);
        }

        public override bool CanSave
        {
            get
            {
                // Repeats the validation rules so that saving stays disabled while any of them
                // fails, and adds that an organisation free text needs a chosen organisation.
                // Example: name "Paracet", a form and a group chosen, and Strength "500" with no
                // unit gives false until a unit is picked.
                return !string.IsNullOrWhiteSpace(MedicineName) && SelectedForm != null && SelectedPrescriptionGroup != null
                       && IsEmptyOrNumber(Strength) && IsEmptyOrNumber(StrengthDenominator)
                       && (SelectedStrengthUnit != null || string.IsNullOrWhiteSpace(Strength))
                       && (!IsCheckedOrganizationFreeText || SelectedOrgItem != null);
            }
        }

        public void Save()
        {
            // Saves without prescribing, whatever AllowSaveAndPrescribe holds.
            SaveFreeText(false);
        }

        public void SaveAndPrescribe()
        {
            // Prescribes after saving only when the base's AllowSaveAndPrescribe is true;
            // otherwise this is a plain save.
            SaveFreeText(AllowSaveAndPrescribe);
        }

        public void Close()
        {
            // Clearing both results before closing tells the presenter that nothing was saved and
            // nothing should be prescribed.
            MedicationId = Guid.Empty;
            ShouldPrescribe = false;
            Navigator.Close(this);
        }

        /// <summary>
        /// The form as the data the service stores: the user's own free text, an organisation's
        /// (the selected one) or, with neither scope checked, a global one.
        /// </summary>
        public FreeTextMedicationData GetFreeTextMedicationData()
        {
            // IsPersonalOnly forces personal scope even when the box is unchecked.
            var personal = IsCheckedPersonalFreeText || IsPersonalOnly;
            // A new free text gets a null Id, and a changed one keeps its stored Id. Only the name
            // is trimmed; the other texts are saved as typed. The previous user and organisation
            // ids are handed to the base's scope helpers along with the chosen scope.
            return new FreeTextMedicationData
            {
                Id = FreeTextMedication != null ? FreeTextMedication.Id : null,
                Name = MedicineName != null ? MedicineName.Trim() : null,
                ActiveIngredient = ActiveIngredient,
                ActiveIngredientId = ActiveIngredientId,
                AtcCode = SelectedAtc != null ? SelectedAtc.V : null,
                Strength = Strength,
                StrengthUnit = SelectedStrengthUnit != null ? SelectedStrengthUnit.Value : null,
                StrengthUnitCode = SelectedStrengthUnit != null ? SelectedStrengthUnit.Code : null,
                StrengthDenominator = StrengthDenominator,
                StrengthDenominatorUnit = SelectedStrengthDenominatorUnit != null ? SelectedStrengthDenominatorUnit.Value : null,
                StrengthDenominatorUnitCode = SelectedStrengthDenominatorUnit != null ? SelectedStrengthDenominatorUnit.Code : null,
                Form = SelectedForm != null ? SelectedForm.Value : null,
                FormCode = SelectedForm != null ? SelectedForm.Code : null,
                Amount = Amount,
                AmountUnit = SelectedAmountUnit != null ? SelectedAmountUnit.Value : null,
                AmountUnitCode = SelectedAmountUnit != null ? SelectedAmountUnit.Code : null,
                Group = SelectedPrescriptionGroup != null ? SelectedPrescriptionGroup.V : null,
                PreparationType = Vaccine ? CodingSystems.PreparationType.Vaksine.V : CodingSystems.PreparationType.Legemiddel.V,
                Indication = Indication,
                Usage = Usage,
                SimplifiedDosing = SimplifiedDosing,
                Producer = Producer,
                IsActive = IsPubliclyAvailable,
                UserId = GetScopeUserId(personal, FreeTextMedication != null ? FreeTextMedication.UserId : null),
                OrganizationId = GetScopeOrganizationId(personal, FreeTextMedication != null ? FreeTextMedication.OrganizationId : null)
            };
        }

        private void SaveFreeText(bool prescribe)
        {
            // The service call is wrapped in a lambda that takes the callback SaveAndClose
            // supplies, so the data is read from the form only when the base makes the call.
            SaveAndClose<Guid>(prescribe, callback => freeTextMedicationService.SaveFreeTextMedication(GetFreeTextMedicationData(), callback),
                id => MedicationId = id, I18N.S13UnableToSaveMedication);
        }

        /// <summary>
        /// A null code list yields an empty item list rather than an error.
        /// </summary>
        private static IList<ComboBoxElementItem> ToItems(IEnumerable<CodedValue> codes)
        {
            return (codes ?? Enumerable.Empty<CodedValue>())
                .Select(x => new ComboBoxElementItem { Code = x.V, Value = x.DN, Description = x.OT })
                .ToList();
        }

        private static ComboBoxElementItem FindItem(IEnumerable<ComboBoxElementItem> items, string code, string text)
        {
            // Code takes precedence: the first entry whose Code equals the stored code wins, and
            // only when none does is an entry with the same Value text used. An empty code or text
            // never matches, so with both empty the result is null. Example: if a stored code is
            // absent from the list but its text "mg" is present, the "mg" entry is returned.
            return items.FirstOrDefault(x => !string.IsNullOrEmpty(code) && x.Code == code)
                   ?? items.FirstOrDefault(x => !string.IsNullOrEmpty(text) && x.Value == text);
        }
    }
}
