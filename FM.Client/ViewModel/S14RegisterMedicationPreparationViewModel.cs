/*
 * Collects a medication preparation, filled by LoadPreparation from a stored Preparation or from a
 * prescribed mixture, and turns it into a Preparation for IPreparationService. Ingredients live in
 * Items as view rows. New and changed ingredients come from the S84 presenter, which is handed the
 * current package size and unit, and every row is kept carrying that size and unit. With
 * IsWriteEnabled false, the ingredient commands do nothing and CanSave is false. Save and
 * SaveAndPrescribe go through SavePreparation to the base's SaveAndClose, with a setter that
 * stores the returned id in PreparationId.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S14;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Registering, changing or viewing a medication preparation (S14): its type, name, form, package
    /// size and unit, ingredients (added and edited through S84) and preparation instructions; kept as
    /// the user's own or an organisation's. Saved through IPreparationService; PreparationId tells the
    /// S14 presenter what was saved, ShouldPrescribe whether the user chose save and prescribe.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS14)]
    public class S14RegisterMedicationPreparationViewModel : OrganizationScopedRegistrationViewModelBase<S14RegisterMedicationPreparationViewModel>
    {
        private readonly IPreparationService preparationService;
        private readonly IS84EditPreparationIngredientPresenter s84Presenter;

        /// <summary>
        /// This flag and canSaveAndPrescribe both start true, so a new form is editable and offers
        /// save and prescribe until a caller changes them.
        /// </summary>
        private bool isWriteEnabled = true;
        private string medicineName;
        private string instructions;
        private string packageSize;
        private string packageUnit;
        private CodedValue selectedForm;
        private CodedValue selectedPreparationType;
        private PreparationViewItem selectedItem;
        private bool canSaveAndPrescribe = true;

        public S14RegisterMedicationPreparationViewModel(IViewNavigator navigator, IPreparationService preparationService,
            IS84EditPreparationIngredientPresenter s84Presenter, IOrganizationHierachyService organizationHierarchyService,
            IFlattenOrganizationHierarchyTreeForCombobox flattener, IMessageBoxPresenter messageBoxPresenter,
            ICodingSystems codingSystems, ICodingSystemService codingSystemService)
            : base(navigator, organizationHierarchyService, flattener, messageBoxPresenter,
                nameof(IsCheckedPersonalPreparation), nameof(IsCheckedOrganizationPreparation))
        {
            this.preparationService = preparationService;
            this.s84Presenter = s84Presenter;
            // Switches on the base's AllowSaveAndPrescribe. SaveAndPrescribe additionally needs
            // CanSaveAndPrescribe.
            AllowSaveAndPrescribe = true;

            Items = new ObservableCollection<PreparationViewItem>();
            // A missing form or unit list becomes an empty list, so FindCode can search it without
            // a null check.
            Forms = codingSystems.Form.All ?? new List<CodedValue>();
            PackageUnits = codingSystems.PackageSizeUnit.All ?? new List<CodedValue>();
            // Preparation types come from the coding system service, not from ICodingSystems.
            PreparationTypes = LoadPreparationTypes(codingSystemService);

            // The Save button asks CanSave again whenever the ingredient list changes.
            Items.CollectionChanged += (sender, args) => RaisePropertyChanged(() => CanSave);

            // Only the name and the package size carry validation rules. CanSave adds the
            // ingredient, write and organisation checks.
            RuleFor(x => x.MedicineName)
                .MustNotBeNullOrWhiteSpace()
                .WithMessage(I18N.S14ValidationErrorPreparationName);
            RuleFor(x => x.PackageSize)
                .Must(IsEmptyOrNumber)
                .WithMessage(I18N.S14ValidNumbersOnly);
        }

        public override string Title
        {
            // The read-only title includes the preparation name, so Title is raised again whenever
            // IsWriteEnabled changes and after a preparation is loaded.
            get { return IsWriteEnabled ? I18N.S14RegisterMedicationPreparation : I18N.S14ReadOnlyTitle(MedicineName); }
        }

        /// <summary>
        /// False: the preparation is only shown.
        /// </summary>
        public bool IsWriteEnabled
        {
            get { return isWriteEnabled; }
            set
            {
                isWriteEnabled = value;
                RaisePropertyChanged(() => IsWriteEnabled);
                RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// The stored preparation shown or changed (LoadPreparation).
        /// </summary>
        public Preparation Preparation { get; set; }

        /// <summary>
        /// A prescribed mixture shown, or made into a new preparation, when no stored one is given.
        /// </summary>
        public Legemiddelblanding Legemiddelblanding { get; set; }

        /// <summary>
        /// A copy of a prescribed mixture must get a name of its own.
        /// </summary>
        public bool ForceNewName { get; set; }

        public bool CanSaveAndPrescribe
        {
            get { return canSaveAndPrescribe; }
            set
            {
                canSaveAndPrescribe = value;
                RaisePropertyChanged(() => CanSaveAndPrescribe);
            }
        }

        public bool IsForPersonalOnly { get; set; }

        /// <summary>
        /// The id of the saved preparation; null while nothing was saved.
        /// </summary>
        public Guid? PreparationId { get; private set; }

        public IList<CodedValue> PreparationTypes { get; private set; }

        public IList<CodedValue> Forms { get; private set; }

        public IList<CodedValue> PackageUnits { get; private set; }

        public ObservableCollection<PreparationViewItem> Items { get; private set; }

        public PreparationViewItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                RaisePropertyChanged(() => SelectedItem);
            }
        }

        public CodedValue SelectedPreparationType
        {
            get { return selectedPreparationType; }
            set
            {
                selectedPreparationType = value;
                RaisePropertyChanged(() => SelectedPreparationType);
            }
        }

        public string MedicineName
        {
            get { return medicineName; }
            set
            {
                medicineName = value;
                RaisePropertyChanged(() => MedicineName);
            }
        }

        public CodedValue SelectedForm
        {
            get { return selectedForm; }
            set
            {
                selectedForm = value;
                RaisePropertyChanged(() => SelectedForm);
            }
        }

        public string PackageSize
        {
            get { return packageSize; }
            set
            {
                packageSize = value;
                RaisePropertyChanged(() => PackageSize);
                // Every ingredient row is given the new package size and unit, just as AddViewItem
                // does for new rows.
                UpdateItemPackageInfo();
            }
        }

        public string PackageUnit
        {
            get { return packageUnit; }
            set
            {
                packageUnit = value;
                RaisePropertyChanged(() => PackageUnit);
                // Rows follow the unit in the same way they follow PackageSize.
                UpdateItemPackageInfo();
            }
        }

        public string Instructions
        {
            get { return instructions; }
            set
            {
                instructions = value;
                RaisePropertyChanged(() => Instructions);
            }
        }

        public bool IsCheckedPersonalPreparation
        {
            get { return IsCheckedPersonalScope; }
            set { IsCheckedPersonalScope = value; }
        }

        public bool IsCheckedOrganizationPreparation
        {
            get { return IsCheckedOrganizationScope; }
            set { IsCheckedOrganizationScope = value; }
        }

        /// <summary>
        /// Fills the form from the stored preparation or, without one, from the prescribed mixture
        /// (whose name must be changed when ForceNewName is set).
        /// </summary>
        public void LoadPreparation()
        {
            // Clearing first lets LoadPreparation be called again without duplicating ingredients.
            Items.Clear();
            if (Preparation != null)
            {
                MedicineName = Preparation.Name;
                // The stored type and form are swapped for the list entry with the same V, or kept
                // as stored when the list lacks them (see FindCode).
                SelectedPreparationType = FindCode(PreparationTypes, Preparation.PreparationType);
                SelectedForm = FindCode(Forms, Preparation.Form);
                // The package size is shown in the current culture's number format. A missing size
                // leaves the field empty.
                PackageSize = Preparation.PackageSize.HasValue ? Preparation.PackageSize.Value.ToString(CultureInfo.CurrentCulture) : null;
                PackageUnit = Preparation.PackageUnit;
                Instructions = Preparation.Instructions;
                // Same scope rule as for free texts: a user id means personal scope, an
                // organisation id alone means organisation scope, and neither leaves both
                // unchecked.
                IsCheckedPersonalPreparation = Preparation.UserId.HasValue;
                IsCheckedOrganizationPreparation = !Preparation.UserId.HasValue && Preparation.OrganizationId.HasValue;
                // A null item list loads no ingredients.
                foreach (var item in Preparation.Items ?? new List<IPreparationItem>())
                {
                    AddViewItem(new PreparationViewItem(item, I18N.S14Ingredient));
                }
            }
            else if (Legemiddelblanding != null)
            {
                // With ForceNewName the name is left empty, so CanSave stays false until a new
                // name is typed. The preparation type is not taken from the mixture and keeps its
                // current value.
                MedicineName = ForceNewName ? null : Legemiddelblanding.Navn;
                // The mixture's form is looked up by its V. A form missing from the list is kept
                // as a value built from the mixture's own V and DN.
                SelectedForm = Legemiddelblanding.Legemiddelform == null ? null : FindCode(Forms, new CodedValue { V = Legemiddelblanding.Legemiddelform.V, DN = Legemiddelblanding.Legemiddelform.DN });
                // Package size and unit come from the mixture's amount. Without an amount, both
                // are cleared.
                PackageSize = Legemiddelblanding.Mengde != null && Legemiddelblanding.Mengde.V.HasValue ? Legemiddelblanding.Mengde.V.Value.ToString(CultureInfo.CurrentCulture) : null;
                PackageUnit = Legemiddelblanding.Mengde != null ? Legemiddelblanding.Mengde.U : null;
                // Instructions already on the form are kept; only an empty field takes the
                // mixture's text.
                if (string.IsNullOrEmpty(Instructions))
                {
                    Instructions = Legemiddelblanding.TilbOppl;
                }

                foreach (var component in Legemiddelblanding.BestanddelVirkestoff)
                {
                    // Each active ingredient becomes a row of type VirkestoffIVirkestoff with no
                    // prescription group. A missing Virkestoff gives a null id and name.
                    AddViewItem(new PreparationViewItem(component.Virkestoff?.Id, component.Virkestoff?.Navn, MedicineSearchResultItemType.VirkestoffIVirkestoff, true, I18N.S14Ingredient, false, false, null));
                }

                foreach (var component in Legemiddelblanding.BestanddelLegemiddel)
                {
                    // Of brand, package and substance-in-brand, the first one present decides the
                    // row's id, name, type and prescription group. A component with none of them
                    // adds no row.
                    if (component.LegemiddelMerkevare != null)
                    {
                        AddViewItem(new PreparationViewItem(component.LegemiddelMerkevare.Id, component.LegemiddelMerkevare.NavnFormStyrke, MedicineSearchResultItemType.Merkevare, true, I18N.S14Ingredient, false, false, ToCodedString(component.LegemiddelMerkevare.Reseptgruppe)));
                    }
                    else if (component.Legemiddelpakning != null)
                    {
                        AddViewItem(new PreparationViewItem(component.Legemiddelpakning.Varenr, component.Legemiddelpakning.NavnFormStyrke, MedicineSearchResultItemType.Legemiddelpakning, true, I18N.S14Ingredient, false, false, ToCodedString(component.Legemiddelpakning.Reseptgruppe)));
                    }
                    else if (component.LegemiddelVirkestoff != null)
                    {
                        AddViewItem(new PreparationViewItem(component.LegemiddelVirkestoff.Id, component.LegemiddelVirkestoff.NavnFormStyrke, MedicineSearchResultItemType.VirkestoffIMerkevare, true, I18N.S14Ingredient, false, false, ToCodedString(component.LegemiddelVirkestoff.Reseptgruppe)));
                    }
                }

                foreach (var component in Legemiddelblanding.BestanddelAnnet)
                {
                    // Other components carry only a name: no id, no type, and false where the
                    // other rows pass true.
                    AddViewItem(new PreparationViewItem(null, component.NavnFormStyrke, null, false, I18N.S14Ingredient, false, false, null));
                }
            }

            // Raised here because the read-only title shows the name that was just loaded.
            RaisePropertyChanged(() => Title);
        }

        /// <summary>
        /// Opened from the administration of an organisation: the organisation's hierarchy is offered,
        /// the given node chosen.
        /// </summary>
        public void AccessFromAdministration(Guid organizationNodeId)
        {
            // The hierarchy holding the given node is loaded through the base.
            LoadHierarchy(organizationNodeId);
        }

        public void AddItem()
        {
            // In read-only mode, adding, editing and removing do nothing.
            if (!IsWriteEnabled)
            {
                return;
            }

            // S84 receives the parsed package size and the current unit. A null result adds
            // nothing.
            var ingredient = s84Presenter.CreateNewIngredient(true, ParseNumber(PackageSize), PackageUnit);
            if (ingredient != null)
            {
                // The new row is selected so it can be edited at once.
                SelectedItem = AddViewItem(new PreparationViewItem(ingredient, I18N.S14Ingredient));
            }
        }

        public void EditSelectedItem()
        {
            if (!IsWriteEnabled || SelectedItem == null)
            {
                return;
            }

            // The row object stays in Items and only its ingredient is replaced. A null result
            // keeps the old ingredient.
            var edited = s84Presenter.EditIngredient(SelectedItem.Item, true, ParseNumber(PackageSize), PackageUnit);
            if (edited != null)
            {
                SelectedItem.Item = edited;
            }
        }

        public void RemoveSelectedItem()
        {
            if (!IsWriteEnabled || SelectedItem == null)
            {
                return;
            }

            Items.Remove(SelectedItem);
            // The first remaining row becomes selected. Once the list is empty nothing is
            // selected, and CanSave turns false.
            SelectedItem = Items.FirstOrDefault();
        }

        public override bool CanSave
        {
            get
            {
                // Type and form are not required, but at least one ingredient is. Example:
                // writable, name "Salve", one ingredient, PackageSize "100" and personal scope
                // gives true. With organisation scope, SelectedOrgItem must also be set.
                return IsWriteEnabled && !string.IsNullOrWhiteSpace(MedicineName) && Items.Any()
                       && IsEmptyOrNumber(PackageSize)
                       && (!IsCheckedOrganizationPreparation || SelectedOrgItem != null);
            }
        }

        public void Save()
        {
            SavePreparation(false);
        }

        public void SaveAndPrescribe()
        {
            // Prescribing needs both the base's AllowSaveAndPrescribe and this screen's
            // CanSaveAndPrescribe; otherwise the preparation is only saved.
            SavePreparation(AllowSaveAndPrescribe && CanSaveAndPrescribe);
        }

        public void Close()
        {
            // Clearing both results before closing tells the presenter that nothing was saved and
            // nothing should be prescribed.
            PreparationId = null;
            ShouldPrescribe = false;
            Navigator.Close(this);
        }

        /// <summary>
        /// The form as the preparation the service stores: the user's own, the chosen
        /// organisation's, or (neither checked) a global one. A changed stored preparation keeps its id.
        /// </summary>
        public Preparation GetPreparation()
        {
            // IsForPersonalOnly forces personal scope even when the box is unchecked.
            var personal = IsCheckedPersonalPreparation || IsForPersonalOnly;
            // A prescription copy, like a preparation entered from scratch, is saved as new: it
            // gets Guid.Empty as its id and no previous user or organisation id. The two name
            // flags, however, are taken from any loaded preparation, copy or not.
            var keepId = Preparation != null && !Preparation.IsPrescriptionCopy;
            return new Preparation
            {
                Id = keepId ? Preparation.Id : Guid.Empty,
                Name = MedicineName != null ? MedicineName.Trim() : null,
                PreparationType = SelectedPreparationType,
                Form = SelectedForm,
                PackageSize = ParseNumber(PackageSize),
                PackageUnit = PackageUnit,
                Instructions = Instructions,
                Active = IsPubliclyAvailable,
                NameIncludesAmountOrStrength = Preparation != null && Preparation.NameIncludesAmountOrStrength,
                NameIncludesIngredients = Preparation != null && Preparation.NameIncludesIngredients,
                UserId = GetScopeUserId(personal, keepId ? Preparation.UserId : null),
                OrganizationId = GetScopeOrganizationId(personal, keepId ? Preparation.OrganizationId : null),
                Items = Items.Select(x => x.Item).ToList()
            };
        }

        private void SavePreparation(bool prescribe)
        {
            // The lambda builds the preparation only when the base invokes the service call, so it
            // reflects the form at that moment.
            SaveAndClose<Guid>(prescribe, callback => preparationService.SavePreparation(GetPreparation(), callback),
                id => PreparationId = id, I18N.S14UnableToSavePreparation);
        }

        private PreparationViewItem AddViewItem(PreparationViewItem item)
        {
            // Each new row carries the current package size and unit. The row is returned so
            // AddItem can select it.
            item.PackageSize = ParseNumber(PackageSize);
            item.PackageUnit = PackageUnit;
            Items.Add(item);
            return item;
        }

        private void UpdateItemPackageInfo()
        {
            // Guards against calls made while Items is not yet assigned.
            if (Items == null)
            {
                return;
            }

            foreach (var item in Items)
            {
                item.PackageSize = ParseNumber(PackageSize);
                item.PackageUnit = PackageUnit;
            }
        }

        private static CodedValue FindCode(IList<CodedValue> codes, CodedValue code)
        {
            if (code == null)
            {
                return null;
            }

            // A null code gives null. A code with no list entry of the same V is returned
            // unchanged rather than dropped.
            return codes.FirstOrDefault(x => x.V == code.V) ?? code;
        }

        private static CodedString ToCodedString(FM.Common.DataModel.Stds.CS group)
        {
            // Maps the group's V to the prescription group with that value. No group gives null.
            return group == null ? null : CodingSystems.PrescriptionGroup.FromValue(group.V);
        }

        /// <summary>
        /// The preparation types (FEST code list 7424) as the coding system service holds them.
        /// </summary>
        private static IList<CodedValue> LoadPreparationTypes(ICodingSystemService codingSystemService)
        {
            // Without the coding system, the type list is empty.
            var kodeverk = codingSystemService.GetCodingSystem(CodingSystems.PreparationTypes.Oid);
            if (kodeverk == null)
            {
                return new List<CodedValue>();
            }

            return kodeverk.Element
                .Select(e =>
                {
                    // Prefers the term whose language code, upper-cased, is "NO", and otherwise
                    // takes the first term. With no terms, DN is null. S is set to the code list's
                    // Oid.
                    var term = e.Term.FirstOrDefault(t => t.Sprak != null && t.Sprak.V.ToUpper() == "NO") ?? e.Term.FirstOrDefault();
                    return new CodedValue { S = CodingSystems.PreparationTypes.Oid, V = e.Kode, DN = term != null ? term.Term1 : null };
                })
                .ToList();
        }
    }
}
