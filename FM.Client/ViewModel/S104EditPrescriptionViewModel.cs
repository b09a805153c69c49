/*
 * A popup view model for adjusting one medication item before it is imported. Init fills the
 * dropdown lists from the medication service and coding systems, registers property callbacks and
 * validation rules, and then copies the original item into read-only display properties and
 * editable selections. Changes to use, application, stop date or validation state recompute
 * CanSave, and DosingChanged events from the structured dosing editor keep Dssn in step with that
 * editor. Save sets ContinueWithImport and Cancel does not; both close the popup. Afterwards
 * GetAddedData returns an ImportData only when Save was used and at least one edit differs from
 * the original.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Properties;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Init must run once before the view binds, and EditSimpleStructuredDosing must already be
    /// assigned at that point, because Init calls into it directly.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS104)]
    public class S104EditPrescriptionViewModel : ContextAwareViewModelBase<S104EditPrescriptionViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Services passed to the constructor and kept for the popup's lifetime; none of them is
        /// used until Init.
        /// </summary>
        private readonly IViewNavigator navigator;
        private readonly ICodingSystems codingSystems;
        private readonly IClock clock;
        private readonly IMedicationService medicationService;
        private readonly IValidateBruksomrade validateBruksomrade;

        /// <summary>
        /// Snapshot of the original item, filled once in Init. It is shown read-only, and
        /// OriginalPrescriptionChanged compares the edited values against it.
        /// </summary>
        private string originalmedicationname;
        private string originalmedicationuse;
        private string originalmedicationapplication;
        private string originalmedicationdose;
        private string originaldssn;
        private string originalmedicationstopdate;
        /// <summary>
        /// Nullable copy of the original stop date, kept separately from the display string so it
        /// can seed SelectedStopDate and be compared with it.
        /// </summary>
        private DateTime? originalmedicationstopdatevalue;
        private IList<string> applicationlist;
        private ComboboxListWrapper<CV> forholdsregelvedinntaklist;
        private ComboboxItemWrapper<CV> selectedforholdsregelvedinntak;
        private string forholdsregelvedinntaktext;
        private IList<string> uselist;
        private ObservableCollection<ComboBoxValueItem<DeliveryModes>> deliverymodeslist;
        private bool ischeckedaddstructureddosing;
        private IEditSimpleStructuredDosing editsimplestructureddosing;
        private bool caneditstructureddosing;
        private System.Windows.Visibility structureddosingvisibility;
        private System.Windows.Visibility advancedstructuredosingmessagevisibility;
        private DateTime? selectedstopdate;
        private string dssn;
        private string comment;
        private bool cansave;
        private string selecteduse;
        private bool isuseenabled;
        private string selectedapplication;
        private bool isapplicationenabled;
        private System.Windows.Visibility deliverymodesvisibility;
        private DeliveryModes selecteddeliverymode;
        private bool iskur;

        public string Title
        {
            get
            {
                return I18N.S104Title;
            }
        }

        /// <summary>
        /// Set only by Save. GetAddedData returns null while it is false, so closing through Cancel
        /// discards every edit.
        /// </summary>
        public bool ContinueWithImport { get; set; }

        /// <summary>
        /// Only stores its dependencies; lists, rules and values are loaded later by Init.
        /// </summary>
        public S104EditPrescriptionViewModel(
            IViewNavigator navigator,
            ICodingSystems codingSystems,
            IClock clock,
            IMedicationService medicationService,
            IValidateBruksomrade validateBruksomrade)
        {
            this.navigator = navigator;
            this.codingSystems = codingSystems;
            this.clock = clock;
            this.medicationService = medicationService;
            this.validateBruksomrade = validateBruksomrade;
        }

        /// <summary>
        /// The lists are loaded before any selection is assigned, because SelectedUse and
        /// SelectedApplication are matched against UseList and ApplicationList. Callbacks and rules
        /// are registered before the original values are assigned below.
        /// </summary>
        public void Init(LibListItem originalItem)
        {
            LoadDropDownData(originalItem);
            ConfigureCallbacks();
            ConfigureRules(originalItem);

            OriginalMedicationName = originalItem.Name;
            OriginalMedicationUse = LoadValueOrNotSpecified(originalItem.BrukDescription);
            OriginalMedicationApplication = LoadValueOrNotSpecified(originalItem.Bruksomrade);
            OriginalMedicationDose = LoadValueOrNotSpecified(originalItem.Dosering);
            OriginalMedicationStopDate = LoadValueOrNotSpecified(originalItem.Seponert);
            OriginalMedicationStopDateValue = originalItem.Item?.VibItemTreatmentStopDate;
            OriginalDssn = originalItem.Dssn;

            // Picks the entry whose first character equals the stored Bruk code: a code of "K"
            // selects the entry whose text starts with 'K'. If no entry matches, or Bruk is null,
            // SelectedUse stays null and fails its mandatory rule.
            SelectedUse = UseList.FirstOrDefault(x => x.First().ToString() == originalItem.Bruk);
            // Use can only be edited when the original has no use description. Application can
            // only be edited when the original application is null or empty. The first check
            // treats whitespace as missing; the second does not.
            IsUseEnabled = string.IsNullOrWhiteSpace(originalItem.BrukDescription);
            IsApplicationEnabled = string.IsNullOrEmpty(originalItem.Bruksomrade);
            // An original application that is not in the list is put first, so the combobox can
            // show it as the current selection.
            if (!string.IsNullOrEmpty(originalItem.Bruksomrade) && !ApplicationList.Contains(originalItem.Bruksomrade))
            {
                ApplicationList.Insert(0, originalItem.Bruksomrade);
            }

            SelectedApplication = originalItem.Bruksomrade;
            IsKur = originalItem.Bruk == "K";
            // An original DateTime.MinValue is not copied, which leaves SelectedStopDate null. A
            // null original is never copied either, since the property starts as null.
            if (OriginalMedicationStopDateValue != DateTime.MinValue)
            {
                SelectedStopDate = OriginalMedicationStopDateValue;
            }

            // Subscribed after the dosing editor was initialized in LoadDropDownData. Cancel
            // removes this handler.
            EditSimpleStructuredDosing.DosingChanged += OnSimpleStructuredDoseChange;
        }

        /// <summary>
        /// Null, empty and whitespace-only values all turn into the localized placeholder text.
        /// </summary>
        private string LoadValueOrNotSpecified(string value)
        {
            return !string.IsNullOrWhiteSpace(value) ? value : I18N.S104NotSpecified;
        }

        private void LoadDropDownData(LibListItem originalItem)
        {
            // Three fixed choices. Only the first character of the chosen text is used later, as
            // the use code in Init, in the SelectedUse callback and in GetAddedData.
            UseList = new List<string>
            {
                CodingSystems.Legemiddelbruk.Fast.DN,
                I18N.S104Behov,
                CodingSystems.Legemiddelbruk.Kur.DN
            };

            // The medication's own applications come first, then an empty entry, then the full
            // coding-system list. For example, [A, B] with coding values [X, Y] gives [A, B, "",
            // X, Y]. With no medication, or with a null or empty result, only the coding-system
            // list is used.
            var applications = originalItem.Item?.Legemiddel == null ? new List<string>() : medicationService.GetLegemiddelBruksomrade(originalItem?.Item?.Legemiddel);
            var all = codingSystems.Bruksomrade.All.Select(x => x.DN).ToList();
            if (applications != null && applications.Count > 0)
            {
                applications.Add(string.Empty);
                ApplicationList = applications.Concat(all).ToList();
            }
            else
            {
                ApplicationList = all.ToList();
            }

            // Delivery modes appear only for a PLO organization and an item known not to be a
            // vaccine. A null item yields null rather than false, so it stays hidden. When hidden,
            // DeliveryModesList stays null and SelectedDeliveryMode keeps its default value.
            DeliveryModesVisibility = System.Windows.Visibility.Hidden;
            if (Context.LocalOrganizationIsPlo && originalItem?.Item?.IsVaccine == false)
            {
                DeliveryModesVisibility = System.Windows.Visibility.Visible;
                DeliveryModesList = new ObservableCollection<ComboBoxValueItem<DeliveryModes>>
                {
                    new ComboBoxValueItem<DeliveryModes>(DeliveryModes.SubcutaneousInjection, DeliveryModeConverter.TranslatedValue(DeliveryModes.SubcutaneousInjection)),
                    new ComboBoxValueItem<DeliveryModes>(DeliveryModes.IntramuscularInjection, DeliveryModeConverter.TranslatedValue(DeliveryModes.IntramuscularInjection)),
                    new ComboBoxValueItem<DeliveryModes>(DeliveryModes.IntradermalInjection, DeliveryModeConverter.TranslatedValue(DeliveryModes.IntradermalInjection), DeliveryModeConverter.GetToolTipString(DeliveryModes.IntradermalInjection)),
                    new ComboBoxValueItem<DeliveryModes>(DeliveryModes.PerOral, DeliveryModeConverter.TranslatedValue(DeliveryModes.PerOral), DeliveryModeConverter.GetToolTipString(DeliveryModes.PerOral)),
                };
            }

            // The precautions list is built only when a medication is present and the service
            // returns a non-null result; otherwise ForholdsRegelVedInntakList stays null.
            if (originalItem.Item?.Legemiddel != null)
            {
                var forholdsRegler = medicationService.GetLegemiddelForholdsRegelVedInntak(originalItem?.Item?.Legemiddel);
                if (forholdsRegler != null)
                {
                    ForholdsRegelVedInntakList = new ComboboxListWrapper<CV>(forholdsRegler.Select(cv => (CV) cv));
                }
            }

            // Seeds the editor with the item's existing dosings, the no-combination flag (false
            // when unknown), the medication id, its dosing unit and the start and last-delivery
            // dates. The dosing unit is requested even when no medication is attached.
            this.EditSimpleStructuredDosing.Initialize(originalItem?.Item?.Doserings, originalItem?.Item?.ReseptDokLegemiddel?.Forskrivning?.IngenKombinasjon ?? false, originalItem?.Item?.LegemiddelId, medicationService.GetDosingUnit(originalItem?.Item?.Legemiddel), originalItem?.Item?.VibItemTreatmentStartDate, originalItem?.Item?.LastDeliveryDate);
            // Three outcomes. Advanced dosing is disabled and hidden behind a message. Existing
            // simple dosing is shown read-only. Empty dosing becomes editable.
            // CanEditStructuredDosing becomes true only in the empty case.
            if (this.EditSimpleStructuredDosing.IsAdvanced)
            {
                this.EditSimpleStructuredDosing.IsEnabled = false;
                this.StructuredDosingVisibility = System.Windows.Visibility.Collapsed;
                this.AdvancedStructureDosingMessageVisibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.AdvancedStructureDosingMessageVisibility = System.Windows.Visibility.Collapsed;
                if (!this.EditSimpleStructuredDosing.IsEmpty)
                {
                    this.EditSimpleStructuredDosing.IsEnabled = false;
                    this.StructuredDosingVisibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    // The chained assignment sets both the editor's IsEnabled and
                    // CanEditStructuredDosing to true.
                    this.CanEditStructuredDosing = this.EditSimpleStructuredDosing.IsEnabled = true;
                    if (Context.LocalOrganizationIsPlo)
                    {
                        // ConfigureCallbacks runs after this method, so EnableEditStructuredDosing
                        // is not yet registered when the checkbox is set here. The visibility
                        // therefore has to be set explicitly. A checked box also makes
                        // OriginalPrescriptionChanged return true.
                        this.IsCheckedAddStructuredDosing = true;
                        this.StructuredDosingVisibility = System.Windows.Visibility.Visible;
                    }
                    else this.StructuredDosingVisibility = System.Windows.Visibility.Collapsed;
                }
            }

            // Dssn starts from the original value and is replaced whenever the dosing editor
            // reports a different one.
            Dssn = originalItem.Dssn;
        }

        private void ConfigureCallbacks()
        {
            // IsKur follows the first character of the chosen use. A null selection yields null
            // and an empty string yields '\0', so both give false. A change is then raised for
            // SelectedStopDate, whose mandatory rule depends on IsKur, without the date itself
            // changing.
            this.CallbackFor(x => x.SelectedUse).Is(() =>
            {
                IsKur = SelectedUse?.FirstOrDefault().ToString() == "K";
                UpdateCanSave();
                RaisePropertyChanged("SelectedStopDate");
            });

            this.CallbackFor(x => x.SelectedApplication).Is(UpdateCanSave);
            this.CallbackFor(x => x.IsCheckedAddStructuredDosing).Is(EnableEditStructuredDosing);
            this.CallbackFor(x => x.SelectedStopDate).Is(UpdateCanSave);
            this.CallbackFor(x => x.SelectedApplication).Is(UpdateCanSave);
            // CanSave is recomputed whenever the overall validation state changes, not only when
            // the fields above change.
            this.CallbackFor(x => x.HasValidationErrors).Is(UpdateCanSave);
        }

        /// <summary>
        /// Checking the box enables and shows the editor. Unchecking clears the entered dosing,
        /// hides the editor and restores Dssn to the original value, so text produced by the
        /// discarded dosing is not kept.
        /// </summary>
        private void EnableEditStructuredDosing()
        {
            if (this.IsCheckedAddStructuredDosing)
            {
                this.EditSimpleStructuredDosing.IsEnabled = this.IsCheckedAddStructuredDosing;
                this.StructuredDosingVisibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.EditSimpleStructuredDosing.Clear();
                this.StructuredDosingVisibility = System.Windows.Visibility.Collapsed;
                this.Dssn = this.OriginalDssn;
            }
        }

        /// <summary>
        /// Takes the original item so the stop-date rule can look at its last dosing each time it
        /// is evaluated.
        /// </summary>
        private void ConfigureRules(LibListItem originalItem)
        {
            this.RuleFor(x => x.SelectedUse).MustNotBeNullOrWhiteSpace().WithMessage(I18N.S104MandatoryMessageBruk);
            // Whether an application is acceptable is decided entirely by the injected validator.
            this.RuleFor(x => x.SelectedApplication).Must(x => this.validateBruksomrade.IsValid(x)).WithMessage(I18N.S104MandatoryMessageApplication);
            // A stop date is mandatory for a course (IsKur) and also when the item's last dosing
            // already ended before now. For example, a last dosing that ended yesterday requires a
            // date even when the use is not a course. With no dosing or no end time, the
            // comparison is false and only IsKur applies.
            this.RuleFor(x => x.SelectedStopDate).When(x => x.IsKur || originalItem?.Item?.Doserings?.LastOrDefault()?.Sluttidspunkt?.ToDateTime() < this.clock.Now).Must(x => x != null).WithMessage(I18N.S104MandatoryKurStopDate);
            // Any chosen date must be today or later; null always passes this rule. For example,
            // yesterday fails and today passes.
            this.RuleFor(x => x.SelectedStopDate).Must(x => x == null || x >= this.clock.Today).WithMessage(I18N.S104ValidStopDate);
        }

        /// <summary>
        /// Reacts only to property names listed by the editor, and copies Dssn only when it
        /// differs, which avoids a redundant change notification.
        /// </summary>
        private void OnSimpleStructuredDoseChange(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (this.EditSimpleStructuredDosing.PropertyChangedNames.Contains(propertyChangedEventArgs.PropertyName))
            {
                if (this.Dssn != this.EditSimpleStructuredDosing.Dssn)
                {
                    this.Dssn = this.EditSimpleStructuredDosing.Dssn;
                }
            }
        }

        /// <summary>
        /// Leaves ContinueWithImport false, so GetAddedData then returns null.
        /// </summary>
        public void Cancel()
        {
            this.EditSimpleStructuredDosing.DosingChanged -= OnSimpleStructuredDoseChange;
            navigator.Close(this);
        }

        /// <summary>
        /// Does not check CanSave itself; it only marks the import as confirmed before closing.
        /// </summary>
        public void Save()
        {
            this.ContinueWithImport = true;
            navigator.Close(this);
        }

        /// <summary>
        /// CanSave is the inverse of HasValidationErrors and is set nowhere else.
        /// </summary>
        public void UpdateCanSave()
        {
            this.CanSave = !this.HasValidationErrors;
        }

        /// <summary>
        /// Returns null when the popup was cancelled or when nothing differs from the original.
        /// Otherwise it builds one record from the current selections. Bruk is looked up from the
        /// first character of SelectedUse, and a blank use gives null.
        /// </summary>
        public ImportData GetAddedData()
        {
            if (!this.ContinueWithImport || !OriginalPrescriptionChanged())
            {
                return null;
            }

            return new ImportData
            {
                Administrering = DeliveryModeConverter.ToChar(this.SelectedDeliveryMode),
                Application = this.SelectedApplication,
                Bruk = !string.IsNullOrWhiteSpace(this.SelectedUse) ? CodingSystems.Legemiddelbruk.GetBruk(this.SelectedUse.First().ToString()) : null,
                Comment = this.Comment,
                ForholdsRegelVedInntak = (CodedValue)this.SelectedForholdsRegelVedInntak?.Item,
                ForholdsRegelVedInntakText = this.ForholdsRegelVedInntakText,
                StopDate = this.SelectedStopDate,
                StructuredDosing = this.EditSimpleStructuredDosing.StructuredDosing,
                Dssn = this.Dssn
            };
        }

        /// <summary>
        /// Checks run in order and the first match returns true. A delivery mode that converts to a
        /// character counts as a change on its own, because no original delivery mode is kept to
        /// compare against.
        /// </summary>
        private bool OriginalPrescriptionChanged()
        {
            if (DeliveryModeConverter.ToChar(this.SelectedDeliveryMode).HasValue)
            {
                return true;
            }

            // Both comparisons use the display snapshot taken in Init, so they compare against the
            // stored text, including the placeholder when the original had no value.
            if (this.OriginalMedicationApplication != this.SelectedApplication)
            {
                return true;
            }

            if (this.OriginalMedicationUse != this.SelectedUse)
            {
                return true;
            }

            if (!string.IsNullOrWhiteSpace(this.Comment))
            {
                return true;
            }

            // A chosen precaution or any non-blank precaution text counts as a change, since
            // neither has an original to compare against.
            if (this.SelectedForholdsRegelVedInntak?.Item != null || !string.IsNullOrWhiteSpace(this.ForholdsRegelVedInntakText))
            {
                return true;
            }

            // Only a date that is set and differs from the original counts; clearing the date does
            // not.
            if (this.SelectedStopDate != null && this.OriginalMedicationStopDateValue != this.SelectedStopDate)
            {
                return true;
            }

            // A checked structured-dosing box counts as a change even if no dosing was entered.
            if (this.IsCheckedAddStructuredDosing)
            {
                return true;
            }

            return false;
        }

        public string OriginalMedicationName
        {
            get
            {
                return originalmedicationname;
            }

            set
            {
                originalmedicationname = value;
                RaisePropertyChanged(nameof(OriginalMedicationName));
            }
        }

        public string OriginalMedicationUse
        {
            get
            {
                return originalmedicationuse;
            }

            set
            {
                originalmedicationuse = value;
                RaisePropertyChanged(nameof(OriginalMedicationUse));
            }
        }

        public string OriginalMedicationApplication
        {
            get
            {
                return originalmedicationapplication;
            }

            set
            {
                originalmedicationapplication = value;
                RaisePropertyChanged(nameof(OriginalMedicationApplication));
            }
        }

        public string OriginalMedicationDose
        {
            get
            {
                return originalmedicationdose;
            }

            set
            {
                originalmedicationdose = value;
                RaisePropertyChanged(nameof(OriginalMedicationDose));
            }
        }

        public string OriginalDssn
        {
            get
            {
                return originaldssn;
            }

            set
            {
                originaldssn = value;
                RaisePropertyChanged(nameof(OriginalDssn));
            }
        }

        public string OriginalMedicationStopDate
        {
            get
            {
                return originalmedicationstopdate;
            }

            set
            {
                originalmedicationstopdate = value;
                RaisePropertyChanged(nameof(OriginalMedicationStopDate));
            }
        }

        public DateTime? OriginalMedicationStopDateValue
        {
            get
            {
                return originalmedicationstopdatevalue;
            }

            set
            {
                originalmedicationstopdatevalue = value;
                RaisePropertyChanged(nameof(OriginalMedicationStopDateValue));
            }
        }

        /// <summary>
        /// ApplicationList is replaced as a whole in LoadDropDownData. Init then inserts into the
        /// same list, and that insertion raises no change notification for the list.
        /// </summary>
        public IList<string> ApplicationList
        {
            get
            {
                return applicationlist;
            }

            set
            {
                applicationlist = value;
                RaisePropertyChanged(nameof(ApplicationList));
            }
        }

        public ComboboxListWrapper<CV> ForholdsRegelVedInntakList
        {
            get
            {
                return forholdsregelvedinntaklist;
            }

            set
            {
                forholdsregelvedinntaklist = value;
                RaisePropertyChanged(nameof(ForholdsRegelVedInntakList));
            }
        }

        public ComboboxItemWrapper<CV> SelectedForholdsRegelVedInntak
        {
            get
            {
                return selectedforholdsregelvedinntak;
            }

            set
            {
                selectedforholdsregelvedinntak = value;
                RaisePropertyChanged(nameof(SelectedForholdsRegelVedInntak));
            }
        }

        public string ForholdsRegelVedInntakText
        {
            get
            {
                return forholdsregelvedinntaktext;
            }

            set
            {
                forholdsregelvedinntaktext = value;
                RaisePropertyChanged(nameof(ForholdsRegelVedInntakText));
            }
        }

        public IList<string> UseList
        {
            get
            {
                return uselist;
            }

            set
            {
                uselist = value;
                RaisePropertyChanged(nameof(UseList));
            }
        }

        /// <summary>
        /// Stays null unless delivery modes are shown, which requires a PLO organization and a
        /// non-vaccine item.
        /// </summary>
        public ObservableCollection<ComboBoxValueItem<DeliveryModes>> DeliveryModesList
        {
            get
            {
                return deliverymodeslist;
            }

            set
            {
                deliverymodeslist = value;
                RaisePropertyChanged(nameof(DeliveryModesList));
            }
        }

        /// <summary>
        /// Changing this runs EnableEditStructuredDosing once the callbacks are registered. The
        /// assignment made inside LoadDropDownData happens before that registration.
        /// </summary>
        public bool IsCheckedAddStructuredDosing
        {
            get
            {
                return ischeckedaddstructureddosing;
            }

            set
            {
                ischeckedaddstructureddosing = value;
                RaisePropertyChanged(nameof(IsCheckedAddStructuredDosing));
            }
        }

        /// <summary>
        /// Must be set before Init, which initializes this editor, subscribes to its DosingChanged
        /// event and reads its Dssn, IsAdvanced and IsEmpty.
        /// </summary>
        public IEditSimpleStructuredDosing EditSimpleStructuredDosing
        {
            get
            {
                return editsimplestructureddosing;
            }

            set
            {
                editsimplestructureddosing = value;
                RaisePropertyChanged(nameof(EditSimpleStructuredDosing));
            }
        }

        /// <summary>
        /// Becomes true only when the original item had empty, non-advanced dosing; otherwise it
        /// keeps its default of false.
        /// </summary>
        public bool CanEditStructuredDosing
        {
            get
            {
                return caneditstructureddosing;
            }

            set
            {
                caneditstructureddosing = value;
                RaisePropertyChanged(nameof(CanEditStructuredDosing));
            }
        }

        public System.Windows.Visibility StructuredDosingVisibility
        {
            get
            {
                return structureddosingvisibility;
            }

            set
            {
                structureddosingvisibility = value;
                RaisePropertyChanged(nameof(StructuredDosingVisibility));
            }
        }

        public System.Windows.Visibility AdvancedStructureDosingMessageVisibility
        {
            get
            {
                return advancedstructuredosingmessagevisibility;
            }

            set
            {
                advancedstructuredosingmessagevisibility = value;
                RaisePropertyChanged(nameof(AdvancedStructureDosingMessageVisibility));
            }
        }

        /// <summary>
        /// Seeded from the original stop date unless that is DateTime.MinValue, and checked by both
        /// stop-date rules.
        /// </summary>
        public DateTime? SelectedStopDate
        {
            get
            {
                return selectedstopdate;
            }

            set
            {
                selectedstopdate = value;
                RaisePropertyChanged(nameof(SelectedStopDate));
            }
        }

        /// <summary>
        /// Holds the dosing text that goes into GetAddedData. It follows the editor's Dssn and
        /// falls back to OriginalDssn when the structured-dosing box is unchecked.
        /// </summary>
        public string Dssn
        {
            get
            {
                return dssn;
            }

            set
            {
                dssn = value;
                RaisePropertyChanged(nameof(Dssn));
            }
        }

        public string Comment
        {
            get
            {
                return comment;
            }

            set
            {
                comment = value;
                RaisePropertyChanged(nameof(Comment));
            }
        }

        /// <summary>
        /// Bound to the save command's availability, and written only by UpdateCanSave.
        /// </summary>
        public bool CanSave
        {
            get
            {
                return cansave;
            }

            set
            {
                cansave = value;
                RaisePropertyChanged(nameof(CanSave));
            }
        }

        /// <summary>
        /// Holds one of the UseList texts; its first character acts as the use code everywhere it
        /// is read.
        /// </summary>
        public string SelectedUse
        {
            get
            {
                return selecteduse;
            }

            set
            {
                selecteduse = value;
                RaisePropertyChanged(nameof(SelectedUse));
            }
        }

        public bool IsUseEnabled
        {
            get
            {
                return isuseenabled;
            }

            set
            {
                isuseenabled = value;
                RaisePropertyChanged(nameof(IsUseEnabled));
            }
        }

        public string SelectedApplication
        {
            get
            {
                return selectedapplication;
            }

            set
            {
                selectedapplication = value;
                RaisePropertyChanged(nameof(SelectedApplication));
            }
        }

        public bool IsApplicationEnabled
        {
            get
            {
                return isapplicationenabled;
            }

            set
            {
                isapplicationenabled = value;
                RaisePropertyChanged(nameof(IsApplicationEnabled));
            }
        }

        public System.Windows.Visibility DeliveryModesVisibility
        {
            get
            {
                return deliverymodesvisibility;
            }

            set
            {
                deliverymodesvisibility = value;
                RaisePropertyChanged(nameof(DeliveryModesVisibility));
            }
        }

        /// <summary>
        /// Keeps its default value when delivery modes are hidden. Whenever
        /// DeliveryModeConverter.ToChar yields a value for it, GetAddedData treats the prescription
        /// as changed.
        /// </summary>
        public DeliveryModes SelectedDeliveryMode
        {
            get
            {
                return selecteddeliverymode;
            }

            set
            {
                selecteddeliverymode = value;
                RaisePropertyChanged(nameof(SelectedDeliveryMode));
            }
        }

        /// <summary>
        /// Derived from SelectedUse by the callback, and set directly in Init from the original
        /// Bruk code. It switches the mandatory stop-date rule on.
        /// </summary>
        public bool IsKur
        {
            get
            {
                return iskur;
            }

            set
            {
                iskur = value;
                RaisePropertyChanged(nameof(IsKur));
            }
        }
    }
}
