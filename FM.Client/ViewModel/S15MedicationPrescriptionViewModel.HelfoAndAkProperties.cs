/*
 * Holds the bindable state of the prescription popup view model as pairs of private backing fields
 * and public properties that the view reads and writes through data binding. Each setter stores
 * the new value and then calls RaisePropertyChanged with a lambda that names the property. It does
 * so even when the value has not changed, so listeners run again on every assignment. No property
 * here reads, checks or updates another, so whatever code assigns them must keep related
 * properties consistent. The groups largely mirror each other: a '3' set and a 'Yrkesskade' set of
 * applications, plus template, dosing, package, delivery mode and AK state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using FM.Common.DataModel.Warnings;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel
{
	public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
	{
		#region Fields

		/// <summary>
		/// The application lists start as null until something assigns them, so a control bound to
		/// HelfoApplications3List or HelfoApplicationsYrkesskadeList shows no items until then.
		/// </summary>
		private IList<HelfoApplicationProxy> _HelfoApplications3List;
		private HelfoApplicationProxy _Selected3HelfoApplication;
		/// <summary>
		/// A Visibility field with no initializer starts at default(Visibility), which is Visible
		/// because Visible is the enum's zero value. Controls bound to such fields appear until
		/// code sets them to Collapsed or Hidden.
		/// </summary>
		private Visibility _Register3HelfoAnswerVisibility;
		/// <summary>
		/// The bool fields without an initializer start as false, so every Can..., IsEnabled... and
		/// IsChecked... flag in this group starts off.
		/// </summary>
		private bool _CanNew3Application;
		private bool _CanRegisterManualHelfoApplicationData3;
		private bool _IsEnabledPrepareApplicationAndPrescription3;
		private bool _IsCheckedPrepareApplicationAndPrescription3;
		private bool _IsEnabledFinishOnlyApplication3;
		private bool _IsCheckedFinishOnlyApplication3;
		private Visibility _PrepareApplicationAndPrescription3Visibility;
		private Visibility _PrepareApplicationOnly3Visibility;
		/// <summary>
		/// This is a single caption with no '3' or 'Yrkesskade' copy, so both groups of draft
		/// buttons share whatever text was last assigned.
		/// </summary>
		private string _EditDraftButtonText;
		private Visibility _OpenDraftHelfoApplicationData3Visibility;
		/// <summary>
		/// This field and _OpenDraftHelfoApplicationDatYrkesskadeVisibility are two separate fields
		/// behind two separate properties. Writing one leaves the other at its own value.
		/// </summary>
		private Visibility _OpenDraftHelfoApplicationDataYrkesskadeVisibility;
		private Visibility _RejectDraftHelfoApplicationData3Visibility;
		private string _HelfoApplication3MaxDailyDose;
		/// <summary>
		/// The Yrkesskade fields mirror the '3' fields one for one. They add
		/// _ShowRefusjonsHjemmelYrkesskadeButton and the second open-draft visibility, so a change
		/// to one group's behaviour usually needs the matching change in the other.
		/// </summary>
		private IList<HelfoApplicationProxy> _HelfoApplicationsYrkesskadeList;
		private HelfoApplicationProxy _SelectedYrkesskadeHelfoApplication;
		private Visibility _RegisterYrkesskadeHelfoAnswerVisibility;
		private bool _CanNewYrkesskadeApplication;
		private bool _CanRegisterManualHelfoApplicationDataYrkesskade;
		private bool _IsEnabledPrepareApplicationAndPrescriptionYrkesskade;
		private bool _IsCheckedPrepareApplicationAndPrescriptionYrkesskade;
		private bool _IsEnabledFinishOnlyApplicationYrkesskade;
		private bool _IsCheckedFinishOnlyApplicationYrkesskade;
		private Visibility _PrepareApplicationAndPrescriptionYrkesskadeVisibility;
		private Visibility _PrepareApplicationOnlyYrkesskadeVisibility;
		private Visibility _OpenDraftHelfoApplicationDatYrkesskadeVisibility;
		private Visibility _RejectDraftHelfoApplicationDataYrkesskadeVisibility;
		/// <summary>
		/// Despite its Show... name, this field is a Visibility and not a bool, so it binds
		/// straight to a control's Visibility and starts as Visible.
		/// </summary>
		private Visibility _ShowRefusjonsHjemmelYrkesskadeButton;
		/// <summary>
		/// Both max daily dose values are kept as raw strings. Nothing in these setters parses or
		/// range-checks them, so any text, empty or null, is stored as given.
		/// </summary>
		private string _YrkesskadeMaxDailyDose;
		private string _DrugAuthorizationRequestReason;
		private MedicationWarnings _MedicationWarnings;
		private bool _CanRegister3HelfoAnswer;
		private bool _CanRegisterYrkesskadeHelfoAnswer;
		/// <summary>
		/// This field is a Visibility, separate from _SelectedMedicationHasCaveWarnings. Setting
		/// that flag does not show or hide the reason field here.
		/// </summary>
		private Visibility _ReasonForIgnoringCaveVisible;
		private string _ReasonForIgnoringCave;
		private bool _SelectedMedicationHasCaveWarnings;
		private bool _CreateTemplateFromPrescription;
		private string _TemplateName;
		private bool _UseWarningFrameStyle;
		private string _WarningValidationTooltip;
		private string _Paragraph4Text;
		private string _Comment;
		private Visibility _ReimbursementVisibility;
		private Visibility _EditTemplateVisibility;
		private Visibility _TreatmentStartDateVisibility;
		private Visibility _CreateTemplateVisibility;
		private Visibility _InstitutedByVisibility;
		private bool _IsEditingTemplate;
		private bool _IsCreatingNewTemplate;
		private bool _CanAddStopDateToDssn;
		/// <summary>
		/// Holds a whole MedicationPrescriptionData reference. Replacing it raises a notification,
		/// but changes made inside the object do not raise one through this property.
		/// </summary>
		private MedicationPrescriptionData _NewTemplatePrescriptionData;
		private bool _IsLoadingNonImportableItem;
		private bool _IsImportingNonImportableItem;

		/// <summary>
		/// The sense is inverted: true means the save-and-new action is disabled, so the field's
		/// default of false leaves it enabled.
		/// </summary>
		private bool _DisableSaveAndCreateNewPrescription;
		private ObservableCollection<SimpleStructuredDose> _SimpleStructuredDosing;
		private SimpleStructuredDose _StructuredDose;
		private IList<CodedValue> _StructuredDoseUnitBasis;
		private ObservableCollection<CodedString> _DoseByBasis;
		private CodedString _DoseBy;
		private string _DoseByComment;
		private Visibility _DoseByVisibility;
		private Visibility _ClearStructuredDoseVisibility;
		private Visibility _StructuredDosingVisibility;
		private bool _CanAddMoreStructuredDosing;
		/// <summary>
		/// The simple and advanced dosing flags are independent bools. Nothing here stops
		/// _IsDosingValidAsSimpleStructuredDosing and _IsAdvancedStructuredDosing from both being
		/// true or both false.
		/// </summary>
		private bool _IsDosingValidAsSimpleStructuredDosing;
		private bool _IsAdvancedStructuredDosing;
		private string _SimpleDosingUnavailableToolTip;
		private string _AdvancedStructuredDosingButtonCaption;
		private bool _IsDssnTextBoxReadOnly;
		private bool _NotToBeCombinedWithOtherMeds;
		private IList<Hyperlink> _Hyperlinks;
		private string _ExternalInformationSourcesTooltip;
		private bool _InstituertAvIsRequired;
		/// <summary>
		/// This field holds the advanced AdvancedStructuredDosingInfo, while
		/// _SimpleStructuredDosing holds the simple dose list. The two are stored and notified
		/// independently.
		/// </summary>
		private AdvancedStructuredDosingInfo _StructuredDosing;
		private bool _AddStopDateToDssnEnabled;
		private bool _EmptyKortoseShouldNotAffectStructuredDosing;

		/// <summary>
		/// The package fields are all strings, with no arithmetic between them. For example,
		/// setting NumberOfPackages to "3" does not recompute TotalAmountText.
		/// </summary>
		private string _NumberOfPackages;
		private string _AmountText;
		private string _TotalAmountText;
		private string _PackageMultiplierSymbol;
		private string _ReitValueText;
		private string _ReitText;
		private string _TotalText;
		/// <summary>
		/// The ...Changed flags are not set by the matching text setters, so whoever edits
		/// NumberOfPackages, AmountText, ReitValueText or TotalAmountText must also set the flag it
		/// relies on.
		/// </summary>
		private bool _NumberOfPackagesChanged;
		private bool _AmountChanged;
		private bool _ReitChanged;
		private bool _TotalAmountChanged;
		private bool _HidePackageMultiplier;

		// Leveringsformer
		private ObservableCollection<ComboBoxValueItem<DeliveryModes>> _DeliveryModesComboList;
		/// <summary>
		/// SelectedDeliveryMode holds the enum value itself, not a ComboBoxValueItem. It starts at
		/// default(DeliveryModes) and is not checked against _DeliveryModesComboList.
		/// </summary>
		private DeliveryModes _SelectedDeliveryMode;
		private bool _DeliveryModesNotNeededOrValid;
		private Visibility _DeliveryModesVisibility;

		// Search
		private Visibility _searchFormedicationBtnVisibility;
		/// <summary>
		/// The field names differ in casing from their properties
		/// (_searchFormedicationBtnVisibility backs SearchForMedicationBtnVisibility). Bindings
		/// must use the property names.
		/// </summary>
		private Visibility _editPreparationBtnVisibility;

		// Antikoagulasjonsbehandling
		private bool _IsInAkMode;
		/// <summary>
		/// The AK journal visibility has no initializer, so it starts Visible, unlike the week
		/// visibility fields further down, which start Collapsed.
		/// </summary>
		private Visibility _akJournalVisibility;
		private string _akAnbInrNibaInitial;
		private string _akAnbInrNibaFinal;
		/// <summary>
		/// The nullable DateTime fields start as null, which a bound date picker shows as no date
		/// selected.
		/// </summary>
		private DateTime? _akNesteKontroll;
		private DateTime? _akNesteInrKontroll;
		private string _akKommentar;
		private DateTime? _akDosingDato;
		private DateTime? _akInrControlDate;
		private string _akInr;
		private string _akUkeDose;
		private string _akManValue;
		private string _akTirsValue;
		private string _akOnsValue;
		private string _akTorsValue;
		private string _akFreValue;
		private string _akLorValue;
		private string _akSonValue;
		/// <summary>
		/// Unlike the other bools here, the seven per-field enable flags start true, while
		/// _akUkeDoseEnabled starts false. At construction, the seven AK value fields are editable
		/// and the AKUkeDose field is not.
		/// </summary>
		private bool _akManEnabled = true;
		private bool _akTirsEnabled = true;
		private bool _akOnsEnabled = true;
		private bool _akTorsEnabled = true;
		private bool _akFreEnabled = true;
		private bool _akLorEnabled = true;
		private bool _akSonEnabled = true;
		private bool _akUkeDoseEnabled;
		/// <summary>
		/// Stays null until assigned, so a list bound to MiniAkJournal is empty until a collection
		/// is set.
		/// </summary>
		private ObservableCollection<AntiCoagulantJournalEntryBase> _miniAkJournal;
		private Guid? _undoParentVibItemId;
		private bool _isCheckedRepeatAkDosing;
		/// <summary>
		/// These week visibilities start Collapsed through their initializers. There are seven
		/// week-1 fields and a single week-2 field, _akManWeek2Visibility.
		/// </summary>
		private Visibility _akManWeek1Visibility = Visibility.Collapsed;
		private Visibility _aktirsWeek1Visibility = Visibility.Collapsed;
		private Visibility _akOnsWeek1Visibility = Visibility.Collapsed;
		private Visibility _akTorsWeek1Visibility = Visibility.Collapsed;
		private Visibility _akFreWeek1Visibility = Visibility.Collapsed;
		private Visibility _akLorWeek1Visibility = Visibility.Collapsed;
		private Visibility _akSonWeek1Visibility = Visibility.Collapsed;
		private Visibility _akManWeek2Visibility = Visibility.Collapsed;

		#endregion

		/// <summary>
		/// The setter swaps the list reference. Because the type is IList, edits to items reach the
		/// view only if the assigned instance raises collection-change events itself; otherwise
		/// assign a new list.
		/// </summary>
		public IList<HelfoApplicationProxy> HelfoApplications3List
		{
			get { return _HelfoApplications3List; }
			set
			{
				_HelfoApplications3List = value;
				RaisePropertyChanged(() => HelfoApplications3List);
			}
		}
		/// <summary>
		/// The selection is not checked against HelfoApplications3List. Replacing the list leaves
		/// this value as it was until it is set separately.
		/// </summary>
		public HelfoApplicationProxy Selected3HelfoApplication
		{
			get { return _Selected3HelfoApplication; }
			set
			{
				_Selected3HelfoApplication = value;
				RaisePropertyChanged(() => Selected3HelfoApplication);
			}
		}
		/// <summary>
		/// Changing this visibility does not touch CanRegister3HelfoAnswer, so a shown button can
		/// still be disabled and a hidden one enabled.
		/// </summary>
		public Visibility Register3HelfoAnswerVisibility
		{
			get { return _Register3HelfoAnswerVisibility; }
			set
			{
				_Register3HelfoAnswerVisibility = value;
				RaisePropertyChanged(() => Register3HelfoAnswerVisibility);
			}
		}
		/// <summary>
		/// Assigning true re-raises the notification even when the value was already true, so
		/// handlers attached to PropertyChanged run on every set.
		/// </summary>
		public bool CanNew3Application
		{
			get { return _CanNew3Application; }
			set
			{
				_CanNew3Application = value;
				RaisePropertyChanged(() => CanNew3Application);
			}
		}
		public bool CanRegisterManualHelfoApplicationData3
		{
			get { return _CanRegisterManualHelfoApplicationData3; }
			set
			{
				_CanRegisterManualHelfoApplicationData3 = value;
				RaisePropertyChanged(() => CanRegisterManualHelfoApplicationData3);
			}
		}

		/// <summary>
		/// The IsEnabled and IsChecked pairs are independent. Setting
		/// IsEnabledPrepareApplicationAndPrescription3 to false does not clear
		/// IsCheckedPrepareApplicationAndPrescription3.
		/// </summary>
		public bool IsEnabledPrepareApplicationAndPrescription3
		{
			get { return _IsEnabledPrepareApplicationAndPrescription3; }
			set
			{
				_IsEnabledPrepareApplicationAndPrescription3 = value;
				RaisePropertyChanged(() => IsEnabledPrepareApplicationAndPrescription3);
			}
		}

		public bool IsCheckedPrepareApplicationAndPrescription3
		{
			get { return _IsCheckedPrepareApplicationAndPrescription3; }
			set
			{
				_IsCheckedPrepareApplicationAndPrescription3 = value;
				RaisePropertyChanged(() => IsCheckedPrepareApplicationAndPrescription3);
			}
		}

		/// <summary>
		/// As with the prepare pair, disabling the finish-only option here keeps its checked state,
		/// which callers must reset if a disabled option should also be unchecked.
		/// </summary>
		public bool IsEnabledFinishOnlyApplication3
		{
			get { return _IsEnabledFinishOnlyApplication3; }
			set
			{
				_IsEnabledFinishOnlyApplication3 = value;
				RaisePropertyChanged(() => IsEnabledFinishOnlyApplication3);
			}
		}

		public bool IsCheckedFinishOnlyApplication3
		{
			get { return _IsCheckedFinishOnlyApplication3; }
			set
			{
				_IsCheckedFinishOnlyApplication3 = value;
				RaisePropertyChanged(() => IsCheckedFinishOnlyApplication3);
			}
		}
		/// <summary>
		/// The two prepare visibilities are not tied together, so both options can be shown, or
		/// both hidden, at once.
		/// </summary>
		public Visibility PrepareApplicationAndPrescription3Visibility
		{
			get { return _PrepareApplicationAndPrescription3Visibility; }
			set
			{
				_PrepareApplicationAndPrescription3Visibility = value;
				RaisePropertyChanged(() => PrepareApplicationAndPrescription3Visibility);
			}
		}
		public Visibility PrepareApplicationOnly3Visibility
		{
			get { return _PrepareApplicationOnly3Visibility; }
			set
			{
				_PrepareApplicationOnly3Visibility = value;
				RaisePropertyChanged(() => PrepareApplicationOnly3Visibility);
			}
		}

		/// <summary>
		/// Shared by both application groups. Setting the caption for the Yrkesskade draft also
		/// changes it wherever the '3' draft button binds to it.
		/// </summary>
		public string EditDraftButtonText
		{
			get { return _EditDraftButtonText; }
			set
			{
				_EditDraftButtonText = value;
				RaisePropertyChanged(() => EditDraftButtonText);
			}
		}
		public Visibility OpenDraftHelfoApplicationData3Visibility
		{
			get { return _OpenDraftHelfoApplicationData3Visibility; }
			set
			{
				_OpenDraftHelfoApplicationData3Visibility = value;
				RaisePropertyChanged(() => OpenDraftHelfoApplicationData3Visibility);
			}
		}
		/// <summary>
		/// This property and OpenDraftHelfoApplicationDatYrkesskadeVisibility each have their own
		/// field. A view bound to one does not react when the other is set.
		/// </summary>
		public Visibility OpenDraftHelfoApplicationDataYrkesskadeVisibility
		{
			get { return _OpenDraftHelfoApplicationDataYrkesskadeVisibility; }
			set
			{
				_OpenDraftHelfoApplicationDataYrkesskadeVisibility = value;
				RaisePropertyChanged(() => OpenDraftHelfoApplicationDataYrkesskadeVisibility);
			}
		}
		public Visibility RejectDraftHelfoApplicationData3Visibility
		{
			get { return _RejectDraftHelfoApplicationData3Visibility; }
			set
			{
				_RejectDraftHelfoApplicationData3Visibility = value;
				RaisePropertyChanged(() => RejectDraftHelfoApplicationData3Visibility);
			}
		}

		/// <summary>
		/// Stored as text exactly as entered or assigned. Any numeric reading of the maximum daily
		/// dose happens outside these accessors.
		/// </summary>
		public string HelfoApplication3MaxDailyDose
		{
			get { return _HelfoApplication3MaxDailyDose; }
			set
			{
				_HelfoApplication3MaxDailyDose = value;
				RaisePropertyChanged(() => HelfoApplication3MaxDailyDose);
			}
		}

		/// <summary>
		/// Mirrors HelfoApplications3List: an IList whose item changes are seen only when the whole
		/// list is reassigned, unless the instance notifies by itself.
		/// </summary>
		public IList<HelfoApplicationProxy> HelfoApplicationsYrkesskadeList
		{
			get { return _HelfoApplicationsYrkesskadeList; }
			set
			{
				_HelfoApplicationsYrkesskadeList = value;
				RaisePropertyChanged(() => HelfoApplicationsYrkesskadeList);
			}
		}
		/// <summary>
		/// Like its '3' counterpart, this selection is independent of
		/// HelfoApplicationsYrkesskadeList and is not cleared when the list changes.
		/// </summary>
		public HelfoApplicationProxy SelectedYrkesskadeHelfoApplication
		{
			get { return _SelectedYrkesskadeHelfoApplication; }
			set
			{
				_SelectedYrkesskadeHelfoApplication = value;
				RaisePropertyChanged(() => SelectedYrkesskadeHelfoApplication);
			}
		}
		public Visibility RegisterYrkesskadeHelfoAnswerVisibility
		{
			get { return _RegisterYrkesskadeHelfoAnswerVisibility; }
			set
			{
				_RegisterYrkesskadeHelfoAnswerVisibility = value;
				RaisePropertyChanged(() => RegisterYrkesskadeHelfoAnswerVisibility);
			}
		}
		public bool CanNewYrkesskadeApplication
		{
			get { return _CanNewYrkesskadeApplication; }
			set
			{
				_CanNewYrkesskadeApplication = value;
				RaisePropertyChanged(() => CanNewYrkesskadeApplication);
			}
		}
		public bool CanRegisterManualHelfoApplicationDataYrkesskade
		{
			get { return _CanRegisterManualHelfoApplicationDataYrkesskade; }
			set
			{
				_CanRegisterManualHelfoApplicationDataYrkesskade = value;
				RaisePropertyChanged(() => CanRegisterManualHelfoApplicationDataYrkesskade);
			}
		}

		/// <summary>
		/// This IsEnabled and IsChecked pair, and the finish-only pair below, follow the '3' rule:
		/// disabling does not uncheck.
		/// </summary>
		public bool IsEnabledPrepareApplicationAndPrescriptionYrkesskade
		{
			get { return _IsEnabledPrepareApplicationAndPrescriptionYrkesskade; }
			set
			{
				_IsEnabledPrepareApplicationAndPrescriptionYrkesskade = value;
				RaisePropertyChanged(() => IsEnabledPrepareApplicationAndPrescriptionYrkesskade);
			}
		}

		public bool IsCheckedPrepareApplicationAndPrescriptionYrkesskade
		{
			get { return _IsCheckedPrepareApplicationAndPrescriptionYrkesskade; }
			set
			{
				_IsCheckedPrepareApplicationAndPrescriptionYrkesskade = value;
				RaisePropertyChanged(() => IsCheckedPrepareApplicationAndPrescriptionYrkesskade);
			}
		}

		public bool IsEnabledFinishOnlyApplicationYrkesskade
		{
			get { return _IsEnabledFinishOnlyApplicationYrkesskade; }
			set
			{
				_IsEnabledFinishOnlyApplicationYrkesskade = value;
				RaisePropertyChanged(() => IsEnabledFinishOnlyApplicationYrkesskade);
			}
		}

		public bool IsCheckedFinishOnlyApplicationYrkesskade
		{
			get { return _IsCheckedFinishOnlyApplicationYrkesskade; }
			set
			{
				_IsCheckedFinishOnlyApplicationYrkesskade = value;
				RaisePropertyChanged(() => IsCheckedFinishOnlyApplicationYrkesskade);
			}
		}

		public Visibility PrepareApplicationAndPrescriptionYrkesskadeVisibility
		{
			get { return _PrepareApplicationAndPrescriptionYrkesskadeVisibility; }
			set
			{
				_PrepareApplicationAndPrescriptionYrkesskadeVisibility = value;
				RaisePropertyChanged(() => PrepareApplicationAndPrescriptionYrkesskadeVisibility);
			}
		}

		public Visibility PrepareApplicationOnlyYrkesskadeVisibility
		{
			get { return _PrepareApplicationOnlyYrkesskadeVisibility; }
			set
			{
				_PrepareApplicationOnlyYrkesskadeVisibility = value;
				RaisePropertyChanged(() => PrepareApplicationOnlyYrkesskadeVisibility);
			}
		}

		/// <summary>
		/// This is the second, separately backed open-draft visibility for the Yrkesskade group.
		/// Its name lacks the final 'a' of 'Data', so bindings must spell it exactly this way.
		/// </summary>
		public Visibility OpenDraftHelfoApplicationDatYrkesskadeVisibility
		{
			get { return _OpenDraftHelfoApplicationDatYrkesskadeVisibility; }
			set
			{
				_OpenDraftHelfoApplicationDatYrkesskadeVisibility = value;
				RaisePropertyChanged(() => OpenDraftHelfoApplicationDatYrkesskadeVisibility);
			}
		}
		public Visibility RejectDraftHelfoApplicationDataYrkesskadeVisibility
		{
			get { return _RejectDraftHelfoApplicationDataYrkesskadeVisibility; }
			set
			{
				_RejectDraftHelfoApplicationDataYrkesskadeVisibility = value;
				RaisePropertyChanged(() => RejectDraftHelfoApplicationDataYrkesskadeVisibility);
			}
		}
		/// <summary>
		/// Returns a Visibility, so XAML binds it straight to a Visibility property without a
		/// bool-to-visibility converter.
		/// </summary>
		public Visibility ShowRefusjonsHjemmelYrkesskadeButton
		{
			get { return _ShowRefusjonsHjemmelYrkesskadeButton; }
			set
			{
				_ShowRefusjonsHjemmelYrkesskadeButton = value;
				RaisePropertyChanged(() => ShowRefusjonsHjemmelYrkesskadeButton);
			}
		}
		public string YrkesskadeMaxDailyDose
		{
			get { return _YrkesskadeMaxDailyDose; }
			set
			{
				_YrkesskadeMaxDailyDose = value;
				RaisePropertyChanged(() => YrkesskadeMaxDailyDose);
			}
		}
		/// <summary>
		/// Plain text with no length or empty check. Null and "" are both stored as given.
		/// </summary>
		public string DrugAuthorizationRequestReason
		{
			get { return _DrugAuthorizationRequestReason; }
			set
			{
				_DrugAuthorizationRequestReason = value;
				RaisePropertyChanged(() => DrugAuthorizationRequestReason);
			}
		}

		/// <summary>
		/// Only reassigning the MedicationWarnings reference raises a notification here. Changes
		/// inside the current object must be announced by that object or by setting the property
		/// again.
		/// </summary>
		public MedicationWarnings MedicationWarnings
		{
			get { return _MedicationWarnings; }
			set
			{
				_MedicationWarnings = value;
				RaisePropertyChanged(() => MedicationWarnings);
			}
		}
		/// <summary>
		/// Enable or disable Register3HelfoAnswer Popup-Button
		/// </summary>
		public bool CanRegister3HelfoAnswer
		{
			get { return _CanRegister3HelfoAnswer; }
			set
			{
				_CanRegister3HelfoAnswer = value;
				RaisePropertyChanged(() => CanRegister3HelfoAnswer);
			}
		}
		/// <summary>
		/// This is the Yrkesskade counterpart of CanRegister3HelfoAnswer and enables that group's
		/// register-answer popup button in the same way.
		/// </summary>
		public bool CanRegisterYrkesskadeHelfoAnswer
		{
			get { return _CanRegisterYrkesskadeHelfoAnswer; }
			set
			{
				_CanRegisterYrkesskadeHelfoAnswer = value;
				RaisePropertyChanged(() => CanRegisterYrkesskadeHelfoAnswer);
			}
		}
		/// <summary>
		/// Not derived from SelectedMedicationHasCaveWarnings or ReasonForIgnoringCave. Code that
		/// sets the warning flag must set this visibility too.
		/// </summary>
		public Visibility ReasonForIgnoringCaveVisible
		{
			get { return _ReasonForIgnoringCaveVisible; }
			set
			{
				_ReasonForIgnoringCaveVisible = value;
				RaisePropertyChanged(() => ReasonForIgnoringCaveVisible);
			}
		}
		public string ReasonForIgnoringCave
		{
			get { return _ReasonForIgnoringCave; }
			set
			{
				_ReasonForIgnoringCave = value;
				RaisePropertyChanged(() => ReasonForIgnoringCave);
			}
		}

		/// <summary>
		/// Will be set to TRUE if the selected medication has any kind of Cave warnings
		/// </summary>
		public bool SelectedMedicationHasCaveWarnings
		{
			get { return _SelectedMedicationHasCaveWarnings; }
			set
			{
				// Holds whatever was last assigned. Nothing here recomputes it from
				// MedicationWarnings, so the two can disagree if only one is updated.
				_SelectedMedicationHasCaveWarnings = value;
				RaisePropertyChanged(() => SelectedMedicationHasCaveWarnings);
			}
		}

		/// <summary>
		/// Turning this on does not check or fill TemplateName, so an empty or null name stays
		/// possible as far as these accessors go.
		/// </summary>
		public bool CreateTemplateFromPrescription
		{
			get { return _CreateTemplateFromPrescription; }
			set
			{
				_CreateTemplateFromPrescription = value;
				RaisePropertyChanged(() => CreateTemplateFromPrescription);
			}
		}
		public string TemplateName
		{
			get { return _TemplateName; }
			set
			{
				_TemplateName = value;
				RaisePropertyChanged(() => TemplateName);
			}
		}

		/// <summary>
		/// UseWarningFrameStyle and WarningValidationTooltip are set independently, so the frame
		/// style can change while the tooltip keeps its earlier text.
		/// </summary>
		public bool UseWarningFrameStyle
		{
			get { return _UseWarningFrameStyle; }
			set
			{
				_UseWarningFrameStyle = value;
				RaisePropertyChanged(() => UseWarningFrameStyle);
			}
		}

		public string WarningValidationTooltip
		{
			get { return _WarningValidationTooltip; }
			set
			{
				_WarningValidationTooltip = value;
				RaisePropertyChanged(() => WarningValidationTooltip);
			}
		}

		public string Paragraph4Text
		{
			get { return _Paragraph4Text; }
			set
			{
				_Paragraph4Text = value;
				RaisePropertyChanged(() => Paragraph4Text);
			}
		}

		public string Comment
		{
			get { return _Comment; }
			set
			{
				_Comment = value;
				RaisePropertyChanged(() => Comment);
			}
		}

		public Visibility ReimbursementVisibility
		{
			get { return _ReimbursementVisibility; }
			set
			{
				_ReimbursementVisibility = value;
				RaisePropertyChanged(() => ReimbursementVisibility);
			}
		}

		public Visibility EditTemplateVisibility
		{
			get { return _EditTemplateVisibility; }
			set
			{
				_EditTemplateVisibility = value;
				RaisePropertyChanged(() => EditTemplateVisibility);
			}
		}

		public Visibility TreatmentStartDateVisibility
		{
			get { return _TreatmentStartDateVisibility; }
			set
			{
				_TreatmentStartDateVisibility = value;
				RaisePropertyChanged(() => TreatmentStartDateVisibility);
			}
		}

		public Visibility CreateTemplateVisibility
		{
			get { return _CreateTemplateVisibility; }
			set
			{
				_CreateTemplateVisibility = value;
				RaisePropertyChanged(() => CreateTemplateVisibility);
			}
		}

		public Visibility InstitutedByVisibility
		{
			get { return _InstitutedByVisibility; }
			set
			{
				_InstitutedByVisibility = value;
				RaisePropertyChanged(() => InstitutedByVisibility);
			}
		}

		/// <summary>
		/// IsEditingTemplate and IsCreatingNewTemplate are separate bools. Nothing here prevents
		/// both from being true at once.
		/// </summary>
		public bool IsEditingTemplate
		{
			get { return _IsEditingTemplate; }
			set
			{
				_IsEditingTemplate = value;
				RaisePropertyChanged(() => IsEditingTemplate);
			}
		}

		public bool IsCreatingNewTemplate
		{
			get { return _IsCreatingNewTemplate; }
			set
			{
				_IsCreatingNewTemplate = value;
				RaisePropertyChanged(() => IsCreatingNewTemplate);
			}
		}

		/// <summary>
		/// CanAddStopDateToDssn and AddStopDateToDssnEnabled are two separate flags with separate
		/// notifications. Setting one does not change the other.
		/// </summary>
		public bool CanAddStopDateToDssn
		{
			get { return _CanAddStopDateToDssn; }
			set
			{
				_CanAddStopDateToDssn = value;
				RaisePropertyChanged(() => CanAddStopDateToDssn);
			}
		}

		public MedicationPrescriptionData NewTemplatePrescriptionData
		{
			get { return _NewTemplatePrescriptionData; }
			set
			{
				_NewTemplatePrescriptionData = value;
				RaisePropertyChanged(() => NewTemplatePrescriptionData);
			}
		}

		/// <summary>
		/// The loading and importing flags for non-importable items are independent, and each
		/// starts false.
		/// </summary>
		public bool IsLoadingNonImportableItem
		{
			get { return _IsLoadingNonImportableItem; }
			set
			{
				_IsLoadingNonImportableItem = value;
				RaisePropertyChanged(() => IsLoadingNonImportableItem);
			}
		}

		public bool IsImportingNonImportableItem
		{
			get { return _IsImportingNonImportableItem; }
			set
			{
				_IsImportingNonImportableItem = value;
				RaisePropertyChanged(() => IsImportingNonImportableItem);
			}
		}

		/// <summary>
		/// A true value disables the save-and-new action. Bindings to an IsEnabled property need
		/// this value inverted.
		/// </summary>
		public bool DisableSaveAndCreateNewPrescription
		{
			get { return _DisableSaveAndCreateNewPrescription; }
			set
			{
				_DisableSaveAndCreateNewPrescription = value;
				RaisePropertyChanged(() => DisableSaveAndCreateNewPrescription);
			}
		}

		public ObservableCollection<SimpleStructuredDose> SimpleStructuredDosing
		{
			get { return _SimpleStructuredDosing; }
			set
			{
				_SimpleStructuredDosing = value;
				RaisePropertyChanged(() => SimpleStructuredDosing);
			}
		}

		/// <summary>
		/// The single StructuredDose is not required to be an item of SimpleStructuredDosing, and
		/// replacing the collection does not clear it.
		/// </summary>
		public SimpleStructuredDose StructuredDose
		{
			get { return _StructuredDose; }
			set
			{
				_StructuredDose = value;
				RaisePropertyChanged(() => StructuredDose);
			}
		}

		public IList<CodedValue> StructuredDoseUnitBasis
		{
			get { return _StructuredDoseUnitBasis; }
			set
			{
				_StructuredDoseUnitBasis = value;
				RaisePropertyChanged(() => StructuredDoseUnitBasis);
			}
		}

		public ObservableCollection<CodedString> DoseByBasis
		{
			get { return _DoseByBasis; }
			set
			{
				_DoseByBasis = value;
				RaisePropertyChanged(() => DoseByBasis);
			}
		}

		/// <summary>
		/// DoseBy is not checked against DoseByBasis, so it can hold a CodedString that is absent
		/// from the current basis list.
		/// </summary>
		public CodedString DoseBy
		{
			get { return _DoseBy; }
			set
			{
				_DoseBy = value;
				RaisePropertyChanged(() => DoseBy);
			}
		}

		public string DoseByComment
		{
			get { return _DoseByComment; }
			set
			{
				_DoseByComment = value;
				RaisePropertyChanged(() => DoseByComment);
			}
		}

		public Visibility DoseByVisibility
		{
			get { return _DoseByVisibility; }
			set
			{
				_DoseByVisibility = value;
				RaisePropertyChanged(() => DoseByVisibility);
			}
		}

		public Visibility ClearStructuredDoseVisibility
		{
			get { return _ClearStructuredDoseVisibility; }
			set
			{
				_ClearStructuredDoseVisibility = value;
				RaisePropertyChanged(() => ClearStructuredDoseVisibility);
			}
		}

		public Visibility StructuredDosingVisibility
		{
			get { return _StructuredDosingVisibility; }
			set
			{
				_StructuredDosingVisibility = value;
				RaisePropertyChanged(() => StructuredDosingVisibility);
			}
		}

		/// <summary>
		/// A plain flag: nothing here counts the items in SimpleStructuredDosing to decide whether
		/// more can be added.
		/// </summary>
		public bool CanAddMoreStructuredDosing
		{
			get { return _CanAddMoreStructuredDosing; }
			set
			{
				_CanAddMoreStructuredDosing = value;
				RaisePropertyChanged(() => CanAddMoreStructuredDosing);
			}
		}

		public bool IsDosingValidAsSimpleStructuredDosing
		{
			get { return _IsDosingValidAsSimpleStructuredDosing; }
			set
			{
				_IsDosingValidAsSimpleStructuredDosing = value;
				RaisePropertyChanged(() => IsDosingValidAsSimpleStructuredDosing);
			}
		}

		public bool IsAdvancedStructuredDosing
		{
			get { return _IsAdvancedStructuredDosing; }
			set
			{
				_IsAdvancedStructuredDosing = value;
				RaisePropertyChanged(() => IsAdvancedStructuredDosing);
			}
		}

		public string SimpleDosingUnavailableToolTip
		{
			get { return _SimpleDosingUnavailableToolTip; }
			set
			{
				_SimpleDosingUnavailableToolTip = value;
				RaisePropertyChanged(() => SimpleDosingUnavailableToolTip);
			}
		}

		public string AdvancedStructuredDosingButtonCaption
		{
			get { return _AdvancedStructuredDosingButtonCaption; }
			set
			{
				_AdvancedStructuredDosingButtonCaption = value;
				RaisePropertyChanged(() => AdvancedStructuredDosingButtonCaption);
			}
		}

		/// <summary>
		/// Starts false, so the text box is editable until code sets this to true.
		/// </summary>
		public bool IsDssnTextBoxReadOnly
		{
			get { return _IsDssnTextBoxReadOnly; }
			set
			{
				_IsDssnTextBoxReadOnly = value;
				RaisePropertyChanged(() => IsDssnTextBoxReadOnly);
			}
		}

		public bool NotToBeCombinedWithOtherMeds
		{
			get { return _NotToBeCombinedWithOtherMeds; }
			set
			{
				_NotToBeCombinedWithOtherMeds = value;
				RaisePropertyChanged(() => NotToBeCombinedWithOtherMeds);
			}
		}

		/// <summary>
		/// An IList like the application lists, so item changes reach the view only when a new list
		/// is assigned or the instance notifies by itself.
		/// </summary>
		public IList<Hyperlink> Hyperlinks
		{
			get { return _Hyperlinks; }
			set
			{
				_Hyperlinks = value;
				RaisePropertyChanged(() => Hyperlinks);
			}
		}

		public string ExternalInformationSourcesTooltip
		{
			get { return _ExternalInformationSourcesTooltip; }
			set
			{
				_ExternalInformationSourcesTooltip = value;
				RaisePropertyChanged(() => ExternalInformationSourcesTooltip);
			}
		}

		public bool InstituertAvIsRequired
		{
			get { return _InstituertAvIsRequired; }
			set
			{
				_InstituertAvIsRequired = value;
				RaisePropertyChanged(() => InstituertAvIsRequired);
			}
		}

		/// <summary>
		/// Replacing StructuredDosing raises a notification for it alone.
		/// IsAdvancedStructuredDosing and AdvancedStructuredDosingButtonCaption stay as they were.
		/// </summary>
		public AdvancedStructuredDosingInfo StructuredDosing
		{
			get { return _StructuredDosing; }
			set
			{
				_StructuredDosing = value;
				RaisePropertyChanged(() => StructuredDosing);
			}
		}

		public bool AddStopDateToDssnEnabled
		{
			get { return _AddStopDateToDssnEnabled; }
			set
			{
				_AddStopDateToDssnEnabled = value;
				RaisePropertyChanged(() => AddStopDateToDssnEnabled);
			}
		}

		public bool EmptyKortoseShouldNotAffectStructuredDosing
		{
			get { return _EmptyKortoseShouldNotAffectStructuredDosing; }
			set
			{
				_EmptyKortoseShouldNotAffectStructuredDosing = value;
				RaisePropertyChanged(() => EmptyKortoseShouldNotAffectStructuredDosing);
			}
		}


		/// <summary>
		/// Held as text. "3" and "three" are both stored as given, because parsing and any total
		/// calculation happen outside this setter.
		/// </summary>
		public string NumberOfPackages
		{
			get { return _NumberOfPackages; }
			set
			{
				_NumberOfPackages = value;
				RaisePropertyChanged(() => NumberOfPackages);
			}
		}

		public string AmountText
		{
			get { return _AmountText; }
			set
			{
				_AmountText = value;
				RaisePropertyChanged(() => AmountText);
			}
		}

		public string TotalAmountText
		{
			get { return _TotalAmountText; }
			set
			{
				_TotalAmountText = value;
				RaisePropertyChanged(() => TotalAmountText);
			}
		}

		/// <summary>
		/// The symbol text and HidePackageMultiplier are separate, so hiding the multiplier does
		/// not clear PackageMultiplierSymbol.
		/// </summary>
		public string PackageMultiplierSymbol
		{
			get { return _PackageMultiplierSymbol; }
			set
			{
				_PackageMultiplierSymbol = value;
				RaisePropertyChanged(() => PackageMultiplierSymbol);
			}
		}

		/// <summary>
		/// ReitValueText and ReitText are two different strings with separate fields. Setting one
		/// leaves the other unchanged.
		/// </summary>
		public string ReitValueText
		{
			get { return _ReitValueText; }
			set
			{
				_ReitValueText = value;
				RaisePropertyChanged(() => ReitValueText);
			}
		}


		public string ReitText
		{
			get { return _ReitText; }
			set
			{
				_ReitText = value;
				RaisePropertyChanged(() => ReitText);
			}
		}

		public string TotalText
		{
			get { return _TotalText; }
			set
			{
				_TotalText = value;
				RaisePropertyChanged(() => TotalText);
			}
		}

		/// <summary>
		/// Assigning false raises a notification too. Resetting all four ...Changed flags sends
		/// four notifications, even for flags that were already false.
		/// </summary>
		public bool NumberOfPackagesChanged
		{
			get { return _NumberOfPackagesChanged; }
			set
			{
				_NumberOfPackagesChanged = value;
				RaisePropertyChanged(() => NumberOfPackagesChanged);
			}
		}

		public bool AmountChanged
		{
			get { return _AmountChanged; }
			set
			{
				_AmountChanged = value;
				RaisePropertyChanged(() => AmountChanged);
			}
		}

		public bool ReitChanged
		{
			get { return _ReitChanged; }
			set
			{
				_ReitChanged = value;
				RaisePropertyChanged(() => ReitChanged);
			}
		}

		public bool TotalAmountChanged
		{
			get { return _TotalAmountChanged; }
			set
			{
				_TotalAmountChanged = value;
				RaisePropertyChanged(() => TotalAmountChanged);
			}
		}

		public bool HidePackageMultiplier
		{
			get { return _HidePackageMultiplier; }
			set
			{
				_HidePackageMultiplier = value;
				RaisePropertyChanged(() => HidePackageMultiplier);
			}
		}

		/// <summary>
		/// Replacing the combo list does not reset SelectedDeliveryMode, which keeps its enum value
		/// whether or not a matching item is in the new list.
		/// </summary>
		public ObservableCollection<ComboBoxValueItem<DeliveryModes>> DeliveryModesComboList
		{
			get { return _DeliveryModesComboList; }
			set
			{
				_DeliveryModesComboList = value;
				RaisePropertyChanged(() => DeliveryModesComboList);
			}
		}

		public DeliveryModes SelectedDeliveryMode
		{
			get { return _SelectedDeliveryMode; }
			set
			{
				_SelectedDeliveryMode = value;
				RaisePropertyChanged(() => SelectedDeliveryMode);
			}
		}

		/// <summary>
		/// A stored flag. It is not computed from SelectedDeliveryMode or DeliveryModesComboList,
		/// so it stays as last assigned.
		/// </summary>
		public bool DeliveryModesNotNeededOrValid
		{
			get { return _DeliveryModesNotNeededOrValid; }
			set
			{
				_DeliveryModesNotNeededOrValid = value;
				RaisePropertyChanged(() => DeliveryModesNotNeededOrValid);
			}
		}

		public Visibility DeliveryModesVisibility
		{
			get { return _DeliveryModesVisibility; }
			set
			{
				_DeliveryModesVisibility = value;
				RaisePropertyChanged(() => DeliveryModesVisibility);
			}
		}

		/// <summary>
		/// The getter and setter use the lower-case field _searchFormedicationBtnVisibility, which
		/// starts Visible by default.
		/// </summary>
		public Visibility SearchForMedicationBtnVisibility
		{
			get { return _searchFormedicationBtnVisibility; }
			set
			{
				_searchFormedicationBtnVisibility = value;
				RaisePropertyChanged(() => SearchForMedicationBtnVisibility);
			}
		}

		public Visibility EditPreparationBtnVisibility
		{
			get { return _editPreparationBtnVisibility; }
			set
			{
				_editPreparationBtnVisibility = value;
				RaisePropertyChanged(() => EditPreparationBtnVisibility);
			}
		}

		#region AntiKoagulasjonsBehandling

		/// <summary>
		/// The backing field is _IsInAkMode while the property is IsInAKMode. Bindings and the
		/// lambda must use the property's casing.
		/// </summary>
		public bool IsInAKMode
		{
			get { return _IsInAkMode; }
			set
			{
				_IsInAkMode = value;
				RaisePropertyChanged(() => IsInAKMode);
			}
		}

		public Visibility AKJournalVisibility
		{
			get { return _akJournalVisibility; }
			set
			{
				_akJournalVisibility = value;
				RaisePropertyChanged(() => AKJournalVisibility);
			}
		}

		/// <summary>
		/// AKAnbInrNibaInitial and AKAnbInrNibaFinal are two independent strings. Setting the
		/// initial value does not copy it to the final one.
		/// </summary>
		public string AKAnbInrNibaInitial
		{
			get { return _akAnbInrNibaInitial; }
			set
			{
				_akAnbInrNibaInitial = value;
				RaisePropertyChanged(() => AKAnbInrNibaInitial);
			}
		}

		public string AKAnbInrNibaFinal
		{
			get { return _akAnbInrNibaFinal; }
			set
			{
				_akAnbInrNibaFinal = value;
				RaisePropertyChanged(() => AKAnbInrNibaFinal);
			}
		}

		/// <summary>
		/// Null means no date. Assigning a value to one of AKNesteKontroll and AKNesteInrKontroll
		/// does not fill in the other.
		/// </summary>
		public DateTime? AKNesteKontroll
		{
			get { return _akNesteKontroll; }
			set
			{
				_akNesteKontroll = value;
				RaisePropertyChanged(() => AKNesteKontroll);
			}
		}

		public DateTime? AKNesteInrKontroll
		{
			get { return _akNesteInrKontroll; }
			set
			{
				_akNesteInrKontroll = value;
				RaisePropertyChanged(() => AKNesteInrKontroll);
			}
		}

		public string AKKommentar
		{
			get { return _akKommentar; }
			set
			{
				_akKommentar = value;
				RaisePropertyChanged(() => AKKommentar);
			}
		}


		/// <summary>
		/// AKDosingDato and AKInrControlDate are separate nullable dates that start as null and are
		/// not related to each other here.
		/// </summary>
		public DateTime? AKDosingDato
		{
			get { return _akDosingDato; }
			set
			{
				_akDosingDato = value;
				RaisePropertyChanged(() => AKDosingDato);
			}
		}

		public DateTime? AKInrControlDate
		{
			get { return _akInrControlDate; }
			set
			{
				_akInrControlDate = value;
				RaisePropertyChanged(() => AKInrControlDate);
			}
		}

		/// <summary>
		/// AKInr is kept as text with no numeric parse, so decimal separators and empty input pass
		/// through these accessors unchanged.
		/// </summary>
		public string AKInr
		{
			get { return _akInr; }
			set
			{
				_akInr = value;
				RaisePropertyChanged(() => AKInr);
			}
		}

		/// <summary>
		/// Nothing here derives AKUkeDose from AKManValue through AKSonValue, or splits it back
		/// into them; each string holds only what was assigned.
		/// </summary>
		public string AKUkeDose
		{
			get { return _akUkeDose; }
			set
			{
				_akUkeDose = value;
				RaisePropertyChanged(() => AKUkeDose);
			}
		}

		/// <summary>
		/// The seven AK value strings follow one pattern: raw text, default null, each with its own
		/// enable flag below.
		/// </summary>
		public string AKManValue
		{
			get { return _akManValue; }
			set
			{
				_akManValue = value;
				RaisePropertyChanged(() => AKManValue);
			}
		}

		public string AKTirsValue
		{
			get { return _akTirsValue; }
			set
			{
				_akTirsValue = value;
				RaisePropertyChanged(() => AKTirsValue);
			}
		}

		public string AKOnsValue
		{
			get { return _akOnsValue; }
			set
			{
				_akOnsValue = value;
				RaisePropertyChanged(() => AKOnsValue);
			}
		}

		public string AKTorsValue
		{
			get { return _akTorsValue; }
			set
			{
				_akTorsValue = value;
				RaisePropertyChanged(() => AKTorsValue);
			}
		}

		public string AKFreValue
		{
			get { return _akFreValue; }
			set
			{
				_akFreValue = value;
				RaisePropertyChanged(() => AKFreValue);
			}
		}

		public string AKLorValue
		{
			get { return _akLorValue; }
			set
			{
				_akLorValue = value;
				RaisePropertyChanged(() => AKLorValue);
			}
		}

		public string AKSonValue
		{
			get { return _akSonValue; }
			set
			{
				_akSonValue = value;
				RaisePropertyChanged(() => AKSonValue);
			}
		}

		/// <summary>
		/// Starts true from the field initializer, as do the six other per-value enable flags, so
		/// these inputs begin editable.
		/// </summary>
		public bool AKManEnabled
		{
			get { return _akManEnabled; }
			set
			{
				_akManEnabled = value;
				RaisePropertyChanged(() => AKManEnabled);
			}
		}

		public bool AKTirsEnabled
		{
			get { return _akTirsEnabled; }
			set
			{
				_akTirsEnabled = value;
				RaisePropertyChanged(() => AKTirsEnabled);
			}
		}

		public bool AKOnsEnabled
		{
			get { return _akOnsEnabled; }
			set
			{
				_akOnsEnabled = value;
				RaisePropertyChanged(() => AKOnsEnabled);
			}
		}

		public bool AKTorsEnabled
		{
			get { return _akTorsEnabled; }
			set
			{
				_akTorsEnabled = value;
				RaisePropertyChanged(() => AKTorsEnabled);
			}
		}

		public bool AKFreEnabled
		{
			get { return _akFreEnabled; }
			set
			{
				_akFreEnabled = value;
				RaisePropertyChanged(() => AKFreEnabled);
			}
		}

		public bool AKLorEnabled
		{
			get { return _akLorEnabled; }
			set
			{
				_akLorEnabled = value;
				RaisePropertyChanged(() => AKLorEnabled);
			}
		}

		public bool AKSonEnabled
		{
			get { return _akSonEnabled; }
			set
			{
				_akSonEnabled = value;
				RaisePropertyChanged(() => AKSonEnabled);
			}
		}

		/// <summary>
		/// Unlike the seven flags above, this one starts false. Setting it does not flip them, so
		/// callers switching input styles must set all eight.
		/// </summary>
		public bool AKUkeDoseEnabled
		{
			get { return _akUkeDoseEnabled; }
			set
			{
				_akUkeDoseEnabled = value;
				RaisePropertyChanged(() => AKUkeDoseEnabled);
			}
		}

		/// <summary>
		/// Because this is an ObservableCollection, adding or removing entries notifies the view
		/// directly. The setter's notification fires only when the whole collection is replaced.
		/// </summary>
		public ObservableCollection<AntiCoagulantJournalEntryBase> MiniAkJournal
		{
			get
			{
				return _miniAkJournal;
			}
			set
			{
				_miniAkJournal = value;
				RaisePropertyChanged(() => MiniAkJournal);
			}
		}

		/// <summary>
		/// Null until assigned. A Guid? lets code tell 'no id set' apart from an empty Guid.
		/// </summary>
		public Guid? UndoParentVibItemId
		{
			get
			{
				return _undoParentVibItemId;
			}
			set
			{
				_undoParentVibItemId = value;
				RaisePropertyChanged(() => UndoParentVibItemId);
			}
		}

		/// <summary>
		/// Starts false. Checking it changes nothing else in this class; any repeat of AK dosing is
		/// carried out by the code that reads it.
		/// </summary>
		public bool IsCheckedRepeatAkDosing
		{
			get { return _isCheckedRepeatAkDosing; }
			set
			{
				_isCheckedRepeatAkDosing = value;
				RaisePropertyChanged(() => IsCheckedRepeatAkDosing);
			}
		}

		#endregion

		#region AntiKoagulasjonsBehandling - Dosering

		/// <summary>
		/// set visibility of Man_week_1-textbox
		/// </summary>
		public Visibility AKManWeek1Visibility
		{
			// Starts Collapsed from its field initializer, so the control stays hidden until code
			// sets Visible.
			get { return _akManWeek1Visibility; }
			set
			{
				_akManWeek1Visibility = value;
				RaisePropertyChanged(() => AKManWeek1Visibility);
			}
		}


		/// <summary>
		/// set visibility of Tirs_week_1-textbox
		/// </summary>
		public Visibility AKTirsWeek1Visibility
		{
			// The backing field is spelled _aktirsWeek1Visibility with a lower-case 't'. It also
			// starts Collapsed.
			get { return _aktirsWeek1Visibility; }
			set
			{
				_aktirsWeek1Visibility = value;
				RaisePropertyChanged(() => AKTirsWeek1Visibility);
			}
		}


		/// <summary>
		/// set visibility of Ons_week_1-textbox
		/// </summary>
		public Visibility AKOnsWeek1Visibility
		{
			get { return _akOnsWeek1Visibility; }
			set
			{
				_akOnsWeek1Visibility = value;
				RaisePropertyChanged(() => AKOnsWeek1Visibility);
			}
		}


		/// <summary>
		/// set visibility of Tors_week_1-textbox
		/// </summary>
		public Visibility AKTorsWeek1Visibility
		{
			get { return _akTorsWeek1Visibility; }
			set
			{
				_akTorsWeek1Visibility = value;
				RaisePropertyChanged(() => AKTorsWeek1Visibility);
			}
		}


		/// <summary>
		/// set visibility of Fre_week_1-textbox
		/// </summary>
		public Visibility AKFreWeek1Visibility
		{
			get { return _akFreWeek1Visibility; }
			set
			{
				_akFreWeek1Visibility = value;
				RaisePropertyChanged(() => AKFreWeek1Visibility);
			}
		}


		/// <summary>
		/// set visibility of Lor_week_1-textbox
		/// </summary>
		public Visibility AKLorWeek1Visibility
		{
			get { return _akLorWeek1Visibility; }
			set
			{
				_akLorWeek1Visibility = value;
				RaisePropertyChanged(() => AKLorWeek1Visibility);
			}
		}


		/// <summary>
		/// set visibility of Son_week_1-textbox
		/// </summary>
		public Visibility AKSonWeek1Visibility
		{
			get { return _akSonWeek1Visibility; }
			set
			{
				_akSonWeek1Visibility = value;
				RaisePropertyChanged(() => AKSonWeek1Visibility);
			}
		}

		/// <summary>
		/// set visibility of Man_week_2-textbox
		/// </summary>
		public Visibility AKManWeek2Visibility
		{
			// This is the only week-2 visibility here, and like the week-1 ones it starts
			// Collapsed.
			get { return _akManWeek2Visibility; }
			set
			{
				_akManWeek2Visibility = value;
				RaisePropertyChanged(() => AKManWeek2Visibility);
			}
		}
		#endregion
	}
}
