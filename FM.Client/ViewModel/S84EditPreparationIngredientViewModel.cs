/*
 * Backs a popup dialog for adding or editing one ingredient of a preparation: a medicine chosen by
 * search or typed by name, its type (active or inactive), prescription group, and either an amount
 * or a strength with a unit, plus the ad/qs flags. Property setters raise change notifications,
 * and the constructor hooks callbacks onto them that keep dependent fields consistent, such as
 * clearing strength when an amount is entered or locking the prescription group for inactive
 * ingredients. A context change loads the unit and prescription-group lists from the coding
 * systems. Ingredient is both the input that fills the fields and the result: Save writes the
 * fields back into it (creating one from the search result if absent), and Cancel clears it before
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System.Linq;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Popup view model for the ingredient editor; it also vetoes every context-change request
    /// while it is open.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS84)]
    public class S84EditPreparationIngredientViewModel
        : ContextAwareViewModelBase<S84EditPreparationIngredientViewModel>,
          IPopupViewModel,
          IContextChangeParticipant
    {
        #region Property: Ingredient

        /// <summary>
        /// Backing field that Save writes directly, so no change notification or repopulation
        /// follows when the result item is created.
        /// </summary>
        private IPreparationItem ingredient;

        // ReSharper disable once MemberCanBePrivate.Global
        public IPreparationItem Ingredient
        {
            // Input and result of the dialog: setting it repopulates the fields through the
            // constructor hook, Save fills it from the fields, and Cancel leaves it null.
            get { return ingredient; }
            set { ingredient = value; RaisePropertyChanged(() => Ingredient); }
        }

        #endregion

        #region Property: PackageUnit

        private string packageunit;

        /// <summary>
        /// Unit of the whole preparation; it becomes the denominator shown after each non-percent
        /// strength unit and part of the ad label.
        /// </summary>
        public string PackageUnit
        {
            get { return packageunit; }
            set { packageunit = value; RaisePropertyChanged(() => PackageUnit); }
        }

        #endregion

        #region Property: PackageSize

        private double? packagesize;

        public double? PackageSize
        {
            get { return packagesize; }
            set { packagesize = value; RaisePropertyChanged(() => PackageSize); }
        }

        #endregion

        #region Property: MedicineSearchResult

        private MedicineSearchResultItem medicinesearchresult;

        /// <summary>
        /// Item picked in the medication search; it is cleared whenever the name is edited by hand,
        /// so null means a free-typed name.
        /// </summary>
        public MedicineSearchResultItem MedicineSearchResult
        {
            get { return medicinesearchresult; }
            set { medicinesearchresult = value; RaisePropertyChanged(() => MedicineSearchResult); }
        }

        #endregion

        #region Property: MedicineName

        private string medicinename;

        public string MedicineName
        {
            get { return medicinename; }
            set { medicinename = value; RaisePropertyChanged(() => MedicineName); }
        }

        #endregion

        #region Property: SelectedStrengthUnit

        /// <summary>
        /// Strength unit and amount unit exclude each other: choosing one clears the other through
        /// the constructor hooks.
        /// </summary>
        private ComboBoxDataItem<CodedValue> selectedstrengthunit = null;

        public ComboBoxDataItem<CodedValue> SelectedStrengthUnit
        {
            get { return selectedstrengthunit; }
            set { selectedstrengthunit = value; RaisePropertyChanged(()=>SelectedStrengthUnit); }
        }

        #endregion

        #region Property: SelectedAmountUnit

        private ComboBoxDataItem<CodedValue> selectedamountunit = null;

        public ComboBoxDataItem<CodedValue> SelectedAmountUnit
        {
            get { return selectedamountunit; }
            set { selectedamountunit = value; RaisePropertyChanged(()=>SelectedAmountUnit); }
        }

        #endregion

        #region Property: SelectedReseptGruppe

        private CodedString selectedreseptgruppe;

        public CodedString SelectedReseptGruppe
        {
            get { return selectedreseptgruppe; }
            set { selectedreseptgruppe = value; RaisePropertyChanged(() => SelectedReseptGruppe); }
        }

        #endregion

        #region Property: AmountUnits

        /// <summary>
        /// Rebuilt by InitAmountUnits with a filter on its default collection view, so replacing
        /// the collection also replaces that filter.
        /// </summary>
        private ObservableCollection<ComboBoxDataItem<CodedValue>> amountunits;

        public ObservableCollection<ComboBoxDataItem<CodedValue>> AmountUnits
        {
            get { return amountunits; }
            set { amountunits = value; RaisePropertyChanged(()=>AmountUnits); }
        }

        #endregion

        #region Property: StrengthUnits

        private ObservableCollection<ComboBoxDataItem<CodedValue>> strengthunits;

        public ObservableCollection<ComboBoxDataItem<CodedValue>> StrengthUnits
        {
            get { return strengthunits; }
            set { strengthunits = value; RaisePropertyChanged(()=>StrengthUnits); }
        }

        #endregion

        #region Property: ReseptGrupper

        private List<CodedString> reseptgrupper;

        public List<CodedString> ReseptGrupper
        {
            get { return reseptgrupper; }
            set { reseptgrupper = value; RaisePropertyChanged(() => ReseptGrupper); }
        }

        #endregion

        #region Property: Strength

        /// <summary>
        /// Kept as text so invalid input can be shown and validated; it is parsed to a number only
        /// on Save.
        /// </summary>
        private string strength;

        public string Strength
        {
            get { return strength; }
            set { strength = value; RaisePropertyChanged(() => Strength); }
        }

        #endregion

        #region Property: Amount

        private string amount;

        public string Amount
        {
            get { return amount; }
            set { amount = value; RaisePropertyChanged(() => Amount); }
        }

        #endregion

        #region Property: IsEditingItem

        private bool iseditingitem;

        public bool IsEditingItem
        {
            get { return iseditingitem; }
            set { iseditingitem = value; RaisePropertyChanged(() => IsEditingItem); }
        }

        #endregion

        #region Property: CanSearchForMedicine

        private bool cansearchformedicine;

        /// <summary>
        /// Derived from IsEditingItem so an existing ingredient cannot have its medicine searched
        /// again.
        /// </summary>
        public bool CanSearchForMedicine
        {
            get { return cansearchformedicine; }
            set { cansearchformedicine = value; RaisePropertyChanged(() => CanSearchForMedicine); }
        }

        #endregion

        #region Property: CanSave

        private bool cansave;

        public bool CanSave
        {
            get { return cansave; }
            set { cansave = value; RaisePropertyChanged(() => CanSave); }
        }

        #endregion

        #region Property: IngredientTypes

        /// <summary>
        /// Rows for the type combo: a blank row with a null flag, then active (true) and inactive
        /// (false).
        /// </summary>
        private ObservableCollection<Tuple<bool?, String>> ingredienttypes;

        public ObservableCollection<Tuple<bool?, String>> IngredientTypes
        {
            get { return ingredienttypes; }
            set { ingredienttypes = value; RaisePropertyChanged(() => IngredientTypes); }
        }

        #endregion

        #region Property: SelectedIngredientType

        private Tuple<bool?, String> selectedingredienttype;

        public Tuple<bool?, String> SelectedIngredientType
        {
            get { return selectedingredienttype; }
            set { selectedingredienttype = value; RaisePropertyChanged(() => SelectedIngredientType); }
        }

        #endregion

        #region Property: IngredientIsAdLabel

        private string ingredientisadlabel;

        public string IngredientIsAdLabel
        {
            get { return ingredientisadlabel; }
            set { ingredientisadlabel = value; RaisePropertyChanged(() => IngredientIsAdLabel); }
        }

        #endregion

        #region Property: IngredientIsAD

        private bool ingredientisad;

        public bool IngredientIsAd
        {
            get { return ingredientisad; }
            set { ingredientisad = value; RaisePropertyChanged(() => IngredientIsAd); }
        }

        #endregion

        #region Property: IngredientIsQS

        private bool ingredientisqs;

        public bool IngredientIsQs
        {
            get { return ingredientisqs; }
            set { ingredientisqs = value; RaisePropertyChanged(() => IngredientIsQs); }
        }

        #endregion

        #region Property: IngredientIsADEnabled

        private bool ingredientisadenabled;

        public bool IngredientIsAdEnabled
        {
            get { return ingredientisadenabled; }
            set { ingredientisadenabled = value; RaisePropertyChanged(() => IngredientIsAdEnabled); }
        }

        #endregion

        #region Property: IngredientIsQSEnabled

        private bool ingredientisqsenabled;

        public bool IngredientIsQsEnabled
        {
            get { return ingredientisqsenabled; }
            set { ingredientisqsenabled = value; RaisePropertyChanged(() => IngredientIsQsEnabled); }
        }

        #endregion

        #region Property: IsReseptGruppeEnabled

        private bool isreseptgruppeenabled;

        public bool IsReseptGruppeEnabled
        {
            get { return isreseptgruppeenabled; }
            set { isreseptgruppeenabled = value; RaisePropertyChanged(() => IsReseptGruppeEnabled); }
        }

        #endregion

        #region Property: ShowAllStrengthAndAmountUnits

        private bool showallstrengthandamountunits;

        /// <summary>
        /// Toggles between the short unit list in strengthAndAmountUnitsSmallSet and every code in
        /// the unit coding system.
        /// </summary>
        public bool ShowAllStrengthAndAmountUnits
        {
            get { return showallstrengthandamountunits; }
            set { showallstrengthandamountunits = value; RaisePropertyChanged(()=>ShowAllStrengthAndAmountUnits); }
        }

        #endregion

        #region Property: AllowAdQs

        private bool allowadqs;

        /// <summary>
        /// Master switch for the ad and qs options; EnableAmountAndStrengthFields disables both
        /// while this is false.
        /// </summary>
        public bool AllowAdQs
        {
            get { return allowadqs; }
            set { allowadqs = value; RaisePropertyChanged(()=>AllowAdQs); }
        }

        #endregion

        #region Property: IsAmountSelected

        private bool isamountselected;

        public bool IsAmountSelected
        {
            get { return isamountselected; }
            set { isamountselected = value; RaisePropertyChanged(()=>IsAmountSelected); }
        }

        #endregion

        #region Property: IsStrengthSelected

        private bool isstrengthselected;

        public bool IsStrengthSelected
        {
            get { return isstrengthselected; }
            set { isstrengthselected = value; RaisePropertyChanged(()=>IsStrengthSelected); }
        }

        #endregion

        #region Property: CanSelectStrength

        private bool canselectstrength;

        public bool CanSelectStrength
        {
            get { return canselectstrength; }
            set { canselectstrength = value; RaisePropertyChanged(()=>CanSelectStrength); }
        }

        #endregion

        /// <summary>
        /// Unit codes loaded on context change; while it is null the unit-list builders do nothing
        /// and the combos stay empty.
        /// </summary>
        private IList<CodedValue> strengthAndAmountUnitKodeverk = null;

        /// <summary>
        /// Unit codes shown when ShowAllStrengthAndAmountUnits is off; the filters compare them
        /// with each item's V value, not its display text.
        /// </summary>
        private readonly List<string> strengthAndAmountUnitsSmallSet =
            new List<string>
            {
                "Pst", "%", "PstWV", "% w/v", "PstWW", "% w/w", "22", "E", "75", "g", "55", "IE", "mg", "mg",
                "69", "mikrog", "247", "mikroliter", "248", "mikromol", "44", "mill E", "26", "mill IE", "57", "ml",
                "249", "mmol", "265", "mol"
            };
        private readonly IViewNavigator navigator;
        private readonly IS11MedicationSearchPresenter medicationSearchPresenter;
        private readonly ICodingSystems codingSystems;
        /// <summary>
        /// Set only while SearchForMedicine assigns MedicineName from the chosen result, so the
        /// MedicineName hook does not immediately discard that result.
        /// </summary>
        private bool isSelectingMedicine;

        public S84EditPreparationIngredientViewModel(
            IViewNavigator navigator,
            IS11MedicationSearchPresenter medicationSearchPresenter,
            ICodingSystems codingSystems)
        {
            this.navigator = navigator;
            this.medicationSearchPresenter = medicationSearchPresenter;
            this.codingSystems = codingSystems;

            // Starting state: an amount is expected by default, and the prescription group and
            // ad/qs options are open until a medicine or type narrows them.
            IsReseptGruppeEnabled = true;
            IsAmountSelected = true;
            CanSelectStrength = true;

            IngredientIsAdEnabled = true;
            IngredientIsQsEnabled = true;

            IngredientTypes = new ObservableCollection<Tuple<bool?, string>>
            {
                new Tuple<bool?, string>(null, ""),
                new Tuple<bool?, string>(true, I18N.S84IngredientTypeActive),
                new Tuple<bool?, string>(false, I18N.S84IngredientTypeInactive)
            };

            // Any new Ingredient, including null from Cancel, refills or resets every field.
            CallbackFor(x => x.Ingredient).Is(
                () =>
                {
                    PopulateFieldsFromIngredient();
                });

            // A hand edit of the name drops the earlier search result, so the field rules fall
            // back to those for a free-typed medicine.
            CallbackFor(x => x.MedicineName).Is(
                ()=>
                {
                    if (!isSelectingMedicine)
                    {
                        MedicineSearchResult = null;
                        EnableAmountAndStrengthFields();
                    }
                });

            // ExecuteNow runs this once at registration, so searching starts enabled while
            // IsEditingItem is false.
            CallbackFor(x => x.IsEditingItem).Is(
                () =>
                {
                    CanSearchForMedicine = !IsEditingItem;
                }).ExecuteNow();

            // Entering a strength clears the amount side; the null checks in these paired hooks
            // stop the cleared field from clearing the other one back.
            CallbackFor(x => x.Strength).Is(
                () =>
                {
                    if (Strength != null)
                    {
                        Amount = null;
                        SelectedAmountUnit = null;
                    }
                });

            CallbackFor(x => x.Amount).Is(
                () =>
                {
                    if (Amount != null)
                    {
                        Strength = null;
                        SelectedStrengthUnit = null;
                    }
                });

            // Choosing a unit on one side clears the other; setting null there does not echo back
            // because only a non-null value triggers the clearing.
            CallbackFor(x => x.SelectedAmountUnit).Is(
                () =>
                {
                    if (SelectedAmountUnit != null)
                        SelectedStrengthUnit = null;
                });

            CallbackFor(x => x.SelectedStrengthUnit).Is(
                () =>
                {
                    if (SelectedStrengthUnit != null)
                        SelectedAmountUnit = null;
                });

            // Deselecting strength empties its value and unit; selecting it keeps what is already
            // there.
            CallbackFor(x => x.IsStrengthSelected).Is(
                () =>
                    {
                        SelectedStrengthUnit = IsStrengthSelected ? SelectedStrengthUnit : null;
                        Strength = IsStrengthSelected ? Strength : null;

                        if (IsStrengthSelected)
                        {
                            CanSelectStrength = true; // Ensures strength ad/qs radiobuttons can be selected
                        }
                    });

            // Deselecting amount empties its value and unit so Save and the validation rules do
            // not see stale data.
            CallbackFor(x => x.IsAmountSelected).Is(
                () =>
                    {
                        SelectedAmountUnit = IsAmountSelected ? SelectedAmountUnit : null;
                        Amount = IsAmountSelected ? Amount : null;
                    });

            // Inactive means the false row; a null flag (blank row) counts as active. An inactive
            // ingredient has no prescription group, so the group is cleared and its combo
            // disabled.
            CallbackFor(x => x.SelectedIngredientType).Is(
                () =>
                    {
                        EnableAmountAndStrengthFields();

                        bool isNotActiveIngredient = SelectedIngredientType != null && !SelectedIngredientType.Item1.GetValueOrDefault(true);
                        if (isNotActiveIngredient)
                        {
                            SelectedReseptGruppe = null;
                        }

                        IsReseptGruppeEnabled = !isNotActiveIngredient;
                    });

            // The unit filters read ShowAllStrengthAndAmountUnits when they run, so both views are
            // refreshed to apply the new setting.
            CallbackFor(x => x.ShowAllStrengthAndAmountUnits).Is(
                () =>
                {
                    var strengthview = CollectionViewSource.GetDefaultView(StrengthUnits);
                    strengthview.Refresh();
                    var amountview = CollectionViewSource.GetDefaultView(AmountUnits);
                    amountview.Refresh();
                });

            // The strength unit display includes the package unit, so the list is rebuilt without
            // compound percentage units whenever that unit changes.
            CallbackFor(x => x.PackageUnit).Is(
                () => InitStrengthUnits(false));

            CallbackFor(x => x.PackageUnit).Is(
                () => IngredientIsAdLabel = I18N.S84IngredientIsAd(PackageSize, PackageUnit));

            CallbackFor(x => x.PackageSize).Is(
                () => IngredientIsAdLabel = I18N.S84IngredientIsAd(PackageSize, PackageUnit));

            // Every input that UpdateCanSave reads is hooked here so CanSave stays current.
            CallbackFor(x => x.MedicineName).Is(UpdateCanSave);
            CallbackFor(x => x.SelectedIngredientType).Is(UpdateCanSave);
            CallbackFor(x => x.SelectedReseptGruppe).Is(UpdateCanSave);
            CallbackFor(x => x.Amount).Is(UpdateCanSave);
            CallbackFor(x => x.SelectedAmountUnit).Is(UpdateCanSave);
            CallbackFor(x => x.Strength).Is(UpdateCanSave);
            CallbackFor(x => x.SelectedStrengthUnit).Is(UpdateCanSave);
            CallbackFor(x => x.IsAmountSelected).Is(UpdateCanSave);
            CallbackFor(x => x.IsStrengthSelected).Is(UpdateCanSave);
            CallbackFor(x => x.IngredientIsAd).Is(UpdateCanSave);
            CallbackFor(x => x.IngredientIsQs).Is(UpdateCanSave);

            // The numeric check applies only to non-empty text; an empty strength is handled by
            // the rule below when strength is selected.
            RuleFor(x => x.Strength)
                .When(x => !string.IsNullOrEmpty(x.Strength))
                .Must(x => IsFloat(Strength)).WithMessage(I18N.S84ValidNumbersOnly);

            RuleFor(x => x.Strength)
                .DependsOn(x => x.IsStrengthSelected)
                .When(x => x.IsStrengthSelected)
                .MustNotBeEmpty().WithMessage(I18N.S84MustSpecifyStrength);

            RuleFor(x => x.Amount)
                .When(x => !string.IsNullOrEmpty(x.Amount))
                .Must(x => IsFloat(Amount)).WithMessage(I18N.S84ValidNumbersOnly);

            RuleFor(x => x.Amount)
                .DependsOn(x => x.IsAmountSelected)
                .When(x => x.IsAmountSelected)
                .MustNotBeEmpty().WithMessage(I18N.S84MustSpecifyAmount);

            RuleFor(x => x.SelectedAmountUnit)
                .DependsOn(x => x.IsAmountSelected)
                .When(x => x.IsAmountSelected)
                .Must(x => x != null).WithMessage(I18N.S84MustSelectUnit);

            RuleFor(x => x.SelectedStrengthUnit)
                .When(x => x.IsStrengthSelected)
                .When(x => x.IsStrengthSelected)
                .Must(x => x != null).WithMessage(I18N.S84MustSelectUnit);

            // Medicine name and ingredient type are always required; the prescription group is
            // required only while its combo is enabled.
            RuleFor(x => x.MedicineName)
                .MustNotBeEmpty().WithMessage(I18N.S84MustSelectMedicine);

            RuleFor(x => x.SelectedIngredientType)
                .Must(x => x != null).WithMessage(I18N.S84MustSelectIngredientType);

            RuleFor(x => x.SelectedReseptGruppe)
                .DependsOn(x => x.IsReseptGruppeEnabled)
                .When(x => x.IsReseptGruppeEnabled)
                .Must(x => x != null).WithMessage(I18N.S84MustSelectReseptGruppe);
        }

        /// <summary>
        /// Works out which quantity options the current medicine and type allow. Example: AllowAdQs
        /// true, active type and an AtcCode result gives ad/qs disabled and cleared but strength
        /// selectable; the same with a typed name gives ad/qs enabled and strength deselected. An
        /// inactive type allows both.
        /// </summary>
        private void EnableAmountAndStrengthFields()
        {
            // A null flag (blank row) and a null selection both count as active here.
            bool isNotActiveIngredient = SelectedIngredientType != null && !SelectedIngredientType.Item1.GetValueOrDefault(true);
                
            IngredientIsAdEnabled = IngredientIsQsEnabled =
                AllowAdQs && (isNotActiveIngredient || MedicineSearchResult == null ||
                              MedicineSearchResult.Type != MedicineSearchResultItemType.AtcCode);

            // Options that are disabled must not stay ticked, or Save would still write them.
            if (!IngredientIsAdEnabled)
            {
                IngredientIsAd = IngredientIsQs = false;
            }

            // Strength can be chosen only for inactive ingredients or when the medicine came from
            // an ATC code search.
            CanSelectStrength =
                isNotActiveIngredient ||
                (MedicineSearchResult != null && MedicineSearchResult.Type == MedicineSearchResultItemType.AtcCode);

            if (!CanSelectStrength)
            {
                IsStrengthSelected = false;
            }

            // Keeps at least one quantity choice; if none of amount, strength, ad or qs remains,
            // amount is selected.
            if (!IsAmountSelected && !IsStrengthSelected && !IngredientIsAd && !IngredientIsQs)
            {
                IsAmountSelected = true;
            }
        }

        /// <summary>
        /// Dialog caption.
        /// </summary>
        public string Title { get { return I18N.S84EditPreparationIngredient; } }

        /// <summary>
        /// Opens the medication search with the current name as its starting text; Return in the
        /// dialog triggers it.
        /// </summary>
        [KeyGesture(Key.Return, ModifierKeys.None)]
        public void SearchForMedicine()
        {
            isSelectingMedicine = true;
            S11MedicationSearchPresenterResult selected = medicationSearchPresenter.ShowS11InPreparationMode(MedicineName);
            string reseptGruppe = null;

            // A null result or no selected item leaves every field as it was.
            if (selected != null && selected.SelectedItem != null)
            {
                // The result is stored before the name so that, with isSelectingMedicine set, the
                // name hook does not clear it.
                MedicineSearchResult = selected.SelectedItem.Item;
                MedicineName = MedicineSearchResult.NameFormStrength;

                // A medicinal product flagged as a mixing bag becomes inactive and any other
                // product active; the product's own prescription group is taken over.
                if (selected.IsLegemiddelSelected())
                {
                    var supportedByParenteralPolicy = IsBlandingsveske(selected.SelectedLegemiddel.Legemiddel.AdministreringLegemiddel);
                    SelectedIngredientType = supportedByParenteralPolicy
                        ? IngredientTypes.First(x => x.Item1 == false)
                        : IngredientTypes.First(x => x.Item1 == true);
                    reseptGruppe = selected.SelectedLegemiddel.Legemiddel.ReseptGruppe;
                }
                else
                {
                    if (selected.IsFreeTextMedicationSelected())
                    {
                        // Free-text medications carry their group on their brand-product object;
                        // any other selection leaves the group null.
                        reseptGruppe = ((ILegemiddel)selected.SelectedFreeTextMedication.LegemiddelMerkevare).ReseptGruppe;
                    }
                    SelectedIngredientType = IngredientTypes.First(x => x.Item1 == true);
                }

                // The type was set before the result fields were final, so the field rules are
                // applied again with the final values.
                EnableAmountAndStrengthFields();

                // The group code is looked up by its V value; a known group is filled in and
                // locked, otherwise the combo is left open for the user. This overrides the
                // enablement the type hook set.
                SelectedReseptGruppe = ReseptGrupper.FirstOrDefault(x => x.V == reseptGruppe);

                IsReseptGruppeEnabled = SelectedReseptGruppe == null;
            }
            isSelectingMedicine = false;
        }

        /// <summary>
        /// Always rejects, so the surrounding context cannot change while the dialog is open.
        /// </summary>
        CanContextChangeResponse IContextChangeParticipant.CanContextChange(ContextChangeRequestReason requestReason)
        {
            return CanContextChangeResponse.Reject;
        }

        /// <summary>
        /// Each new context reloads the unit and prescription-group lists.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);
            Init();
        }

        /// <summary>
        /// Closes with the edited item as the result: an existing Ingredient is updated in place,
        /// otherwise one is created to match the search result.
        /// </summary>
        public void Save()
        {
            ingredient = Ingredient ?? CreateResultItem();
            PopulateInredientFromFields();
            navigator.Close(this);
        }

        /// <summary>
        /// Picks the item subtype from the search result type and stores its ItemId as that item's
        /// key. With no result (a typed name) or an unknown type it returns an
        /// OtherPreparationItem. For free-text medications ItemId must be a GUID string, since
        /// Guid.Parse throws FormatException otherwise.
        /// </summary>
        private IPreparationItem CreateResultItem()
        {
            if (MedicineSearchResult == null)
            {
                return new OtherPreparationItem();
            }

            switch (MedicineSearchResult.Type)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    return new LegemiddelMerkevarePreparationItem
                    {
                        LegemiddelMerkevareId = MedicineSearchResult.ItemId
                    };
                case MedicineSearchResultItemType.Legemiddelpakning:
                    return new LegemiddelpakningPreparationItem
                    {
                        Varenummer = MedicineSearchResult.ItemId
                    };
                case MedicineSearchResultItemType.LegemiddelVirkestoff:
                    return new LegemiddelVirkestoffPreparationItem
                    {
                        LegemiddelVirkestoffId = MedicineSearchResult.ItemId
                    };
                case MedicineSearchResultItemType.AtcCode:
                    return new VirkestoffPreparationItem
                    {
                        VirkestoffId = MedicineSearchResult.ItemId
                    };
                case MedicineSearchResultItemType.FreeTextMedication:
                    return new FreeTextMedicationPreparationItem
                    {
                        FreeTextMedicationId = Guid.Parse(MedicineSearchResult.ItemId)
                    };
                default:
                    return new OtherPreparationItem();
            }
        }

        /// <summary>
        /// Copies the fields into Ingredient, which Save has already made non-null; a type must be
        /// selected, as CanSave requires.
        /// </summary>
        private void PopulateInredientFromFields()
        {
            Ingredient.Name = MedicineName;
            // The blank type row saves as active here, the same way the dialog treats it.
            Ingredient.IsActiveIngredient = SelectedIngredientType.Item1.GetValueOrDefault(true);
            Ingredient.ReseptGruppe = SelectedReseptGruppe;

            // Only the selected side is stored: text that does not parse in the current culture is
            // saved as null, and the other quantity is cleared. When only ad or qs is chosen,
            // Amount, Strength and Unit keep their earlier values.
            if (IsAmountSelected)
            {
                Ingredient.Amount = double.TryParse(Amount, NumberStyles.Number, CultureInfo.CurrentCulture, out var amount)
                    ? amount : (double?)null;
                Ingredient.Unit = SelectedAmountUnit?.Data?.V;
                Ingredient.Strength = null;
            }
            else if (IsStrengthSelected)
            {
                Ingredient.Strength = double.TryParse(Strength, NumberStyles.Number, CultureInfo.CurrentCulture, out var strength)
                    ? strength : (double?)null;
                Ingredient.Unit = SelectedStrengthUnit?.Data?.V;
                Ingredient.Amount = null;
            }

            Ingredient.IsAd = IngredientIsAd;
            Ingredient.IsQs = IngredientIsQs;
        }

        /// <summary>
        /// With null, resets the dialog to its amount-by-default empty state; otherwise fills the
        /// fields from the item. The blank type row has no value, so it is never matched. Selection
        /// flags are set before values because clearing a flag also empties its value.
        /// </summary>
        private void PopulateFieldsFromIngredient()
        {
            if (Ingredient == null)
            {
                MedicineName = null;
                SelectedIngredientType = null;
                SelectedReseptGruppe = null;
                IsAmountSelected = true;
                Amount = null;
                SelectedAmountUnit = null;
                Strength = null;
                SelectedStrengthUnit = null;
            }
            else
            {
                MedicineName = Ingredient.Name;
                SelectedIngredientType =
                    IngredientTypes.FirstOrDefault(x => x.Item1.HasValue && x.Item1.Value == Ingredient.IsActiveIngredient);
                SelectedReseptGruppe = Ingredient.ReseptGruppe;
                IsAmountSelected = Ingredient.Amount != null;
                IsStrengthSelected = Ingredient.Strength != null;
                IngredientIsAd = Ingredient.IsAd;
                IngredientIsQs = Ingredient.IsQs;

                // Numbers are formatted with the current culture, matching the parse in
                // PopulateInredientFromFields; the unit is matched on its V code within the list
                // of that side.
                if (IsAmountSelected)
                {
                    Amount = Ingredient.Amount.Value.ToString(CultureInfo.CurrentCulture);
                    SelectedAmountUnit =
                        AmountUnits.FirstOrDefault(x => x.Data?.V == Ingredient.Unit);
                }
                else if (IsStrengthSelected)
                {
                    // Setting Strength clears the amount side through its hook, so an item with
                    // both values ends up showing only strength.
                    Strength = Ingredient.Strength.Value.ToString(CultureInfo.CurrentCulture);
                    SelectedStrengthUnit =
                        Strength != null
                            ? StrengthUnits.FirstOrDefault(x => x.Data?.V == Ingredient.Unit)
                            : (ComboBoxDataItem<CodedValue>) null;
                }
            }
        }

        /// <summary>
        /// Leaves Ingredient null before closing, which also resets the fields through the
        /// Ingredient hook.
        /// </summary>
        public void Cancel()
        {
            Ingredient = null;
            navigator.Close(this);
        }

        private void Init()
        {
            InitStrengthAndAmountUnits();
        }

        /// <summary>
        /// Both unit lists come from the same strength-unit codes, so the lists are built only
        /// after they are loaded.
        /// </summary>
        private void InitStrengthAndAmountUnits()
        {
            strengthAndAmountUnitKodeverk = codingSystems.StrengthUnit.All;

            InitAmountUnits();
            InitStrengthUnits();
            ReseptGrupper = new List<CodedString>(CodingSystems.PrescriptionGroup.All);
        }

        /// <summary>
        /// Builds the amount units from every code without "%" in its V value, sorted by V, and
        /// filters the view to the short set unless all units are shown. The previous choice is
        /// restored by display text; since amount units have no package suffix, it survives a
        /// rebuild.
        /// </summary>
        private void InitAmountUnits()
        {
            if (strengthAndAmountUnitKodeverk != null)
            {
                var selected = this.SelectedAmountUnit;
                AmountUnits =
                    new ObservableCollection<ComboBoxDataItem<CodedValue>>(
                        from cv in strengthAndAmountUnitKodeverk
                        where
                            cv.V != null && !cv.V.Contains("%")
                        orderby cv.V
                        select new ComboBoxDataItem<CodedValue>(cv, cv.V, cv.DN));

                var viewAmountUnit = CollectionViewSource.GetDefaultView(AmountUnits);
                viewAmountUnit.Filter += o =>
                {
                    ComboBoxDataItem<CodedValue> tup = (ComboBoxDataItem<CodedValue>)o;
                    return ShowAllStrengthAndAmountUnits || strengthAndAmountUnitsSmallSet.Contains(tup.Data?.V);
                };
                SelectedAmountUnit = selected != null ? AmountUnits.FirstOrDefault(x => x.Display == selected.Display) : null;
            }
        }

        /// <summary>
        /// Builds the strength units, showing each non-percent code with the package unit as
        /// denominator. Example: with PackageUnit "ml", code "mg" displays as "mg/ml" and "%" stays
        /// "%"; with an empty PackageUnit it displays as "mg". Compound percentage codes are left
        /// out unless allowCompoundPercentageUnits is true. The previous choice is restored by
        /// display text, so after a package unit change no non-percent unit matches and the
        /// selection becomes null.
        /// </summary>
        private void InitStrengthUnits(bool allowCompoundPercentageUnits = false)
        {
            if (strengthAndAmountUnitKodeverk != null)
            {
                var selected = this.SelectedStrengthUnit;
                string denominator = string.IsNullOrEmpty(PackageUnit) ? "" : string.Format("/{0}", PackageUnit);
                StrengthUnits =
                    new ObservableCollection<ComboBoxDataItem<CodedValue>>(
                        from cv in strengthAndAmountUnitKodeverk
                        where
                            cv.V != null && (allowCompoundPercentageUnits || (cv.V != "% w/v" && cv.V != "% w/w"))
                        orderby cv.V
                        select new ComboBoxDataItem<CodedValue>(cv,
                            cv.V.Contains('%') ? cv.V : (cv.V + denominator),
                            cv.DN));

                var viewStrengthUnit = CollectionViewSource.GetDefaultView(StrengthUnits);
                viewStrengthUnit.Filter += o =>
                {
                    ComboBoxDataItem<CodedValue> tup = (ComboBoxDataItem<CodedValue>)o;
                    return ShowAllStrengthAndAmountUnits || strengthAndAmountUnitsSmallSet.Contains(tup.Data?.V);
                };
                SelectedStrengthUnit = selected != null ? StrengthUnits.FirstOrDefault(x => x.Display == selected.Display) : null;
            }
        }

        /// <summary>
        /// Mirrors the validation rules. Example: a name, active type, a prescription group, amount
        /// selected with "5" and unit mg gives true; the same with an empty amount gives false. If
        /// nothing is selected among amount, strength, ad and qs, it is false.
        /// </summary>
        private void UpdateCanSave()
        {
            CanSave =
                !string.IsNullOrEmpty(MedicineName) &&
                SelectedIngredientType != null &&
                (!IsReseptGruppeEnabled || SelectedReseptGruppe != null) &&
                (!IsAmountSelected || (!string.IsNullOrEmpty(Amount) && SelectedAmountUnit != null)) &&
                (!IsStrengthSelected || (!string.IsNullOrEmpty(Strength) && SelectedStrengthUnit != null)) &&
                (IsStrengthSelected || IsAmountSelected || IngredientIsAd || IngredientIsQs);
        }

        /// <summary>
        /// Checks with float.TryParse in the current culture and its default number styles, so in a
        /// culture that uses a decimal comma, "2,5" passes.
        /// </summary>
        private static bool IsFloat(string number)
        {
            float result;
            return float.TryParse(number, out result);
        }

        /// <summary>
        /// True only when the product says it is a mixing bag; a missing product or flag counts as
        /// false.
        /// </summary>
        private static bool IsBlandingsveske(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel administreringLegemiddel)
        {
            return administreringLegemiddel?.Blandingsveske == true;
        }
    }
}
