/*
 * Holds the bindable state of the medication prescription form: use choices, prescription type,
 * dates, warning and link visibilities, reimbursement options, lookup lists and their selections.
 * Every property wraps a field, and its setter stores the value and then calls
 * RaisePropertyChanged with its own name through nameof, so the notification name follows any
 * rename. No setter compares values, validates input or updates a related property. The
 * Is...Valid, Can..., ...Enabled and ...Visibility flags are stored values, and the code that
 * assigns them keeps them consistent. Some properties also record, in a matching ...Old property
 * with a private setter, the value they held before their latest write, so a change handler can
 * compare previous and current values.
 */
using FM.Client.Components;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using System;
using System.Collections.Generic;
using System.Windows;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    public partial class S15MedicationPrescriptionViewModel : ContextAwareViewModelBase<S15MedicationPrescriptionViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        /// <summary>
        /// Visibility is the WPF enum with Visible, Hidden and Collapsed; Hidden still reserves
        /// layout space while Collapsed gives it up, and that choice matters for every Visibility
        /// property in this file.
        /// </summary>
        public Visibility AltDssnCheckboxVisibility
        {
            get { return altdssncheckboxvisibility; }
            set
            {
                altdssncheckboxvisibility = value;
                // The field is written before the notification, so a handler reacting to the
                // change reads the new value through the getter; with the two lines swapped,
                // listeners would read the old value. Every setter below keeps this order.
                RaisePropertyChanged(nameof(AltDssnCheckboxVisibility));
            }
        }

        /// <summary>
        /// Only stores the flag; DssnConfirmationVisibility, CanConfirmDssn and CanRejectDssn are
        /// not changed by this setter, so code that sets it must also set whichever of those it
        /// depends on.
        /// </summary>
        public bool ForceDssnConfirmation
        {
            get { return forcedssnconfirmation; }
            set
            {
                forcedssnconfirmation = value;
                RaisePropertyChanged(nameof(ForceDssnConfirmation));
            }
        }

        public Visibility DssnConfirmationVisibility
        {
            get { return dssnconfirmationvisibility; }
            set
            {
                dssnconfirmationvisibility = value;
                RaisePropertyChanged(nameof(DssnConfirmationVisibility));
            }
        }

        /// <summary>
        /// Independent of CanRejectDssn: both can be true, or both false, at the same time, because
        /// neither setter touches the other.
        /// </summary>
        public bool CanConfirmDssn
        {
            get { return canconfirmdssn; }
            set
            {
                canconfirmdssn = value;
                RaisePropertyChanged(nameof(CanConfirmDssn));
            }
        }

        public bool CanRejectDssn
        {
            get { return canrejectdssn; }
            set
            {
                canrejectdssn = value;
                RaisePropertyChanged(nameof(CanRejectDssn));
            }
        }

        /// <summary>
        /// Replacing the wrapper raises only this notification; ForholdsRegelVedInntakSelected is
        /// not cleared or checked against the new list, so code that swaps the list must also reset
        /// the selection if it should change.
        /// </summary>
        public ComboboxListWrapper<CV> ForholdsRegelVedInntakList
        {
            get { return forholdsregelvedinntaklist; }
            set
            {
                forholdsregelvedinntaklist = value;
                RaisePropertyChanged(nameof(ForholdsRegelVedInntakList));
            }
        }
        

        public ComboboxItemWrapper<CV> ForholdsRegelVedInntakSelected
        {
            get { return forholdsregelvedinntakselected; }
            set
            {
                forholdsregelvedinntakselected = value;
                RaisePropertyChanged(nameof(ForholdsRegelVedInntakSelected));
            }
        }

        /// <summary>
        /// Stored apart from ForholdsRegelVedInntakSelected; writing the text does not change the
        /// selected item, and selecting an item does not rewrite this text.
        /// </summary>
        public string ForholdsRegelVedInntakText
        {
            get { return forholdsregelvedinntaktext; }
            set
            {
                forholdsregelvedinntaktext = value;
                RaisePropertyChanged(nameof(ForholdsRegelVedInntakText));
            }
        }

        /// <summary>
        /// A plain string stored as given; null and empty are accepted and announced like any other
        /// value.
        /// </summary>
        public string MedicationClassification
        {
            get { return medicationclassification; }
            set
            {
                medicationclassification = value;
                RaisePropertyChanged(nameof(MedicationClassification));
            }
        }

        /// <summary>
        /// Typed as IEnumerable&lt;string&gt;, so the setter keeps the reference it receives; a
        /// lazily evaluated sequence is evaluated again each time a consumer enumerates it, and
        /// VirkestoffListTooltip is not rebuilt when it changes.
        /// </summary>
        public IEnumerable<string> VirkestoffList
        {
            get { return virkestofflist; }
            set
            {
                virkestofflist = value;
                RaisePropertyChanged(nameof(VirkestoffList));
            }
        }


        /// <summary>
        /// Held separately from VirkestoffList; the text stays as last assigned until other code
        /// writes it again.
        /// </summary>
        public string VirkestoffListTooltip
        {
            get { return virkestofflisttooltip; }
            set
            {
                virkestofflisttooltip = value;
                RaisePropertyChanged(nameof(VirkestoffListTooltip));
            }
        }

        /// <summary>
        /// Only reassigning the property raises a notification; adding to or removing from the
        /// existing IList in place is not announced by this setter unless the list instance raises
        /// collection change events of its own.
        /// </summary>
        public IList<string> ApplicationList
        {
            get { return applicationlist; }
            set
            {
                applicationlist = value;
                RaisePropertyChanged(nameof(ApplicationList));
            }
        }

        /// <summary>
        /// Indication, SelectedDiagnosis and SelectedIndicationText are three separate stores; none
        /// of their setters derives one value from another.
        /// </summary>
        public string Indication
        {
            get { return indication; }
            set
            {
                indication = value;
                RaisePropertyChanged(nameof(Indication));
            }
        }

        /// <summary>
        /// Accepts any CodedValue, including null, without checking it against a list of allowed
        /// values.
        /// </summary>
        public CodedValue SelectedDiagnosis
        {
            get { return selecteddiagnosis; }
            set
            {
                selecteddiagnosis = value;
                RaisePropertyChanged(nameof(SelectedDiagnosis));
            }
        }

        public string SelectedIndicationText
        {
            get { return selectedindicationtext; }
            set
            {
                selectedindicationtext = value;
                RaisePropertyChanged(nameof(SelectedIndicationText));
            }
        }

        /// <summary>
        /// A separate diagnosis slot from SelectedDiagnosis; writing either leaves the other
        /// unchanged, and its text is kept apart in SelectedDiagnosisTextForHPrescription.
        /// </summary>
        public CodedValue SelectedDiagnosisForHPrescription
        {
            get { return selecteddiagnosisforhprescription; }
            set
            {
                selecteddiagnosisforhprescription = value;
                RaisePropertyChanged(nameof(SelectedDiagnosisForHPrescription));
            }
        }

        public string SelectedDiagnosisTextForHPrescription
        {
            get { return selecteddiagnosistextforhprescription; }
            set
            {
                selecteddiagnosistextforhprescription = value;
                RaisePropertyChanged(nameof(SelectedDiagnosisTextForHPrescription));
            }
        }

        /// <summary>
        /// A single string, distinct from ApplicationList; picking a value from the list does not
        /// set this property unless other code assigns it.
        /// </summary>
        public string Application
        {
            get { return application; }
            set
            {
                application = value;
                RaisePropertyChanged(nameof(Application));
            }
        }
        
        /// <summary>
        /// Holds the value UseIsFixed had just before its latest write; the private setter limits
        /// writes to code in this class, and it changes only when UseIsFixed is assigned. Example:
        /// UseIsFixed true, then assigned false, gives UseIsFixedOld true and UseIsFixed false.
        /// </summary>
        public bool UseIsFixedOld { get; private set; }

        /// <summary>
        /// With no equality check, assigning the current value again still notifies and also
        /// overwrites UseIsFixedOld with that same value, so after a repeated write the earlier
        /// previous value is gone.
        /// </summary>
        public bool UseIsFixed
        {
            get { return useisfixed; }
            set
            {
                // Captured before the field is overwritten; done afterwards, the Old value would
                // equal the new one. It is also set before RaisePropertyChanged, so a handler sees
                // both the previous and the current value.
                UseIsFixedOld = useisfixed;
                useisfixed = value;
                RaisePropertyChanged(nameof(UseIsFixed));
            }
        }
        

        /// <summary>
        /// Same previous-value tracking as UseIsFixedOld, applied to UseIsAsNeeded.
        /// </summary>
        public bool UseIsAsNeededOld { get; private set; }

        /// <summary>
        /// UseIsFixed, UseIsAsNeeded and UseIsCourse are three separate booleans; nothing here
        /// makes them mutually exclusive, so moving from one use to another takes two writes, and
        /// each records its own Old value.
        /// </summary>
        public bool UseIsAsNeeded
        {
            get { return useisasneeded; }
            set
            {
                UseIsAsNeededOld = useisasneeded;
                useisasneeded = value;
                RaisePropertyChanged(nameof(UseIsAsNeeded));
            }
        }

        /// <summary>
        /// Same previous-value tracking as UseIsFixedOld, applied to UseIsCourse.
        /// </summary>
        public bool UseIsCourseOld { get; private set; }

        public bool UseIsCourse
        {
            get { return useiscourse; }
            set
            {
                UseIsCourseOld = useiscourse;
                useiscourse = value;
                RaisePropertyChanged(nameof(UseIsCourse));
            }
        }

        /// <summary>
        /// A stored result, not computed from the three use flags; it keeps its last assigned value
        /// until other code recomputes it.
        /// </summary>
        public bool IsUseValid
        {
            get { return isusevalid; }
            set
            {
                isusevalid = value;
                RaisePropertyChanged(nameof(IsUseValid));
            }
        }

        /// <summary>
        /// The prescription type is spread over four booleans (ErpUrp, Frp, Trp, LibOnly) with no
        /// coupling in these setters, so more than one can be true at once unless the assigning
        /// code clears the rest.
        /// </summary>
        public bool PrescriptionTypeIsErpUrp
        {
            get { return prescriptiontypeiserpurp; }
            set
            {
                prescriptiontypeiserpurp = value;
                RaisePropertyChanged(nameof(PrescriptionTypeIsErpUrp));
            }
        }
        
        public bool PrescriptionTypeIsFrp
        {
            get { return prescriptiontypeisfrp; }
            set
            {
                prescriptiontypeisfrp = value;
                RaisePropertyChanged(nameof(PrescriptionTypeIsFrp));
            }
        }

        public bool PrescriptionTypeIsTrp
        {
            get { return prescriptiontypeistrp; }
            set
            {
                prescriptiontypeistrp = value;
                RaisePropertyChanged(nameof(PrescriptionTypeIsTrp));
            }
        }

        public bool PrescriptionTypeIsLibOnly
        {
            get { return prescriptiontypeislibonly; }
            set
            {
                prescriptiontypeislibonly = value;
                RaisePropertyChanged(nameof(PrescriptionTypeIsLibOnly));
            }
        }

        /// <summary>
        /// Starts with a lowercase letter, unlike its neighbours; nameof keeps the notification
        /// name matching, but any binding that names the property by string must use this exact
        /// spelling.
        /// </summary>
        public bool isEnabledPrescriptionTypeIsLibOnly
        {
            get { return isenabledprescriptiontypeislibonly; }
            set
            {
                isenabledprescriptiontypeislibonly = value;
                RaisePropertyChanged(nameof(isEnabledPrescriptionTypeIsLibOnly));
            }
        }

        /// <summary>
        /// Stored, not derived from the four PrescriptionTypeIs... flags, so it can disagree with
        /// them until it is reassigned.
        /// </summary>
        public bool IsPrescriptionTypeValid
        {
            get { return isprescriptiontypevalid; }
            set
            {
                isprescriptiontypevalid = value;
                RaisePropertyChanged(nameof(IsPrescriptionTypeValid));
            }
        }
        
        /// <summary>
        /// Example: ReIteration at 2 assigned 3 leaves ReIterationOld at 2; assigning 3 again makes
        /// ReIterationOld 3, so the value 2 is lost.
        /// </summary>
        public int ReIterationOld { get; private set; }

        /// <summary>
        /// A plain int with no range check here; zero, negative or very large values are stored and
        /// announced as given.
        /// </summary>
        public int ReIteration
        {
            get { return reiteration; }
            set
            {
                ReIterationOld = reiteration;
                reiteration = value;
                RaisePropertyChanged(nameof(ReIteration));
            }
        }

        /// <summary>
        /// Because the setter does not compare values, writing the same value again still raises a
        /// notification for this flag.
        /// </summary>
        public bool ReIterationHasFocus
        {
            get { return reiterationhasfocus; }
            set
            {
                reiterationhasfocus = value;
                RaisePropertyChanged(nameof(ReIterationHasFocus));
            }
        }

        /// <summary>
        /// Nullable like StopDate, so a null here can mean the previous StopDate was null.
        /// </summary>
        public DateTime? StopDateOld { get; private set; }

        /// <summary>
        /// Clearing the date is a write of null, which also moves the date that was there into
        /// StopDateOld.
        /// </summary>
        public DateTime? StopDate
        {
            get { return stopdate; }
            set
            {
                StopDateOld = stopdate;
                stopdate = value;
                RaisePropertyChanged(nameof(StopDate));
            }
        }
        
        /// <summary>
        /// Unlike the nullable dates around it, this DateTime cannot hold null, so an empty value
        /// has to be some DateTime; IsMedicationLifetimeEnabled and MedicationLifetimeIsValid are
        /// separate flags that this setter does not update.
        /// </summary>
        public DateTime MedicationLifetime
        {
            get { return medicationlifetime; }
            set
            {
                medicationlifetime = value;
                RaisePropertyChanged(nameof(MedicationLifetime));
            }
        }

        public bool IsMedicationLifetimeEnabled
        {
            get { return ismedicationlifetimeenabled; }
            set
            {
                ismedicationlifetimeenabled = value;
                RaisePropertyChanged(nameof(IsMedicationLifetimeEnabled));
            }
        }

        /// <summary>
        /// Stored independently of IsNotFertileWomanChecked and IsNotFertileWomanVisibility;
        /// showing the checkbox or clearing its state is left to the code that assigns this flag.
        /// </summary>
        public bool IsToxicDrugForFertileWoman
        {
            get { return istoxicdrugforfertilewoman; }
            set
            {
                istoxicdrugforfertilewoman = value;
                RaisePropertyChanged(nameof(IsToxicDrugForFertileWoman));
            }
        }

        public bool IsNotFertileWomanChecked
        {
            get { return isnotfertilewomanchecked; }
            set
            {
                isnotfertilewomanchecked = value;
                RaisePropertyChanged(nameof(IsNotFertileWomanChecked));
            }
        }

        public Visibility IsNotFertileWomanVisibility
        {
            get { return isnotfertilewomanvisibility; }
            set
            {
                isnotfertilewomanvisibility = value;
                RaisePropertyChanged(nameof(IsNotFertileWomanVisibility));
            }
        }

        /// <summary>
        /// Not recomputed when MedicationLifetime changes; it keeps whatever result was last
        /// assigned.
        /// </summary>
        public bool MedicationLifetimeIsValid
        {
            get { return medicationlifetimeisvalid; }
            set
            {
                medicationlifetimeisvalid = value;
                RaisePropertyChanged(nameof(MedicationLifetimeIsValid));
            }
        }
        
        public bool GuardianAccessReservation
        {
            get { return guardianaccessreservation; }
            set
            {
                guardianaccessreservation = value;
                RaisePropertyChanged(nameof(GuardianAccessReservation));
            }
        }

        /// <summary>
        /// Writes are not blocked by CanLockedPrescription; the setter stores any value, so the
        /// permission flag only limits callers that check it first.
        /// </summary>
        public bool LockedPrescription
        {
            get { return lockedprescription; }
            set
            {
                lockedprescription = value;
                RaisePropertyChanged(nameof(LockedPrescription));
            }
        }

        public bool CanLockedPrescription
        {
            get { return canlockedprescription; }
            set
            {
                canlockedprescription = value;
                RaisePropertyChanged(nameof(CanLockedPrescription));
            }
        }

        /// <summary>
        /// Another stored flag with no dependency on LockedPrescription or
        /// GuardianAccessReservation in this file.
        /// </summary>
        public bool PrescribeInNameOfDoctor
        {
            get { return prescribeinnameofdoctor; }
            set
            {
                prescribeinnameofdoctor = value;
                RaisePropertyChanged(nameof(PrescribeInNameOfDoctor));
            }
        }

        /// <summary>
        /// Assigning the item only stores and announces it; the lists, texts, visibilities and
        /// permission flags in this file are not refreshed by this setter and must be updated by
        /// separate writes.
        /// </summary>
        public IS15PrescribableItem S15PrescribableItem
        {
            get { return s15prescribableitem; }
            set
            {
                s15prescribableitem = value;
                RaisePropertyChanged(nameof(S15PrescribableItem));
            }
        }
        
        /// <summary>
        /// Visibility of the interaction area as a whole; the per-level interaction visibilities
        /// further down are not changed when it changes.
        /// </summary>
        public Visibility InteractionsVisibility
        {
            get { return interactionsvisibility; }
            set
            {
                interactionsvisibility = value;
                RaisePropertyChanged(nameof(InteractionsVisibility));
            }
        }

        /// <summary>
        /// Paired with SlvWarningDisabledVisibility; they are separate values, and nothing here
        /// keeps one Collapsed while the other is Visible.
        /// </summary>
        public Visibility SlvWarningVisibility
        {
            get { return slvwarningvisibility; }
            set
            {
                slvwarningvisibility = value;
                RaisePropertyChanged(nameof(SlvWarningVisibility));
            }
        }

        public Visibility SlvWarningDisabledVisibility
        {
            get { return slvwarningdisabledvisibility; }
            set
            {
                slvwarningdisabledvisibility = value;
                RaisePropertyChanged(nameof(SlvWarningDisabledVisibility));
            }
        }

        /// <summary>
        /// Same pairing as the Slv warning: MedicationWarningVisibility and
        /// MedicationWarningDisabledVisibility are set independently and can both be Visible.
        /// </summary>
        public Visibility MedicationWarningVisibility
        {
            get { return medicationwarningvisibility; }
            set
            {
                medicationwarningvisibility = value;
                RaisePropertyChanged(nameof(MedicationWarningVisibility));
            }
        }

        public Visibility MedicationWarningDisabledVisibility
        {
            get { return medicationwarningdisabledvisibility; }
            set
            {
                medicationwarningdisabledvisibility = value;
                RaisePropertyChanged(nameof(MedicationWarningDisabledVisibility));
            }
        }
        
        /// <summary>
        /// Same pairing again for the Cave warning; which of the two shows is decided only by the
        /// code that assigns both.
        /// </summary>
        public Visibility CaveWarningVisibility
        {
            get { return cavewarningvisibility; }
            set
            {
                cavewarningvisibility = value;
                RaisePropertyChanged(nameof(CaveWarningVisibility));
            }
        }

        public Visibility CaveWarningDisabledVisibility
        {
            get { return cavewarningdisabledvisibility; }
            set
            {
                cavewarningdisabledvisibility = value;
                RaisePropertyChanged(nameof(CaveWarningDisabledVisibility));
            }
        }

        /// <summary>
        /// Interaction warnings use several separate visibilities (disabled, unknown, green,
        /// orange, red); none of these setters hides the others, so showing exactly one level
        /// requires the assigning code to set every one of them.
        /// </summary>
        public Visibility InteractionWarningDisabledVisibility
        {
            get { return interactionwarningdisabledvisibility; }
            set
            {
                interactionwarningdisabledvisibility = value;
                RaisePropertyChanged(nameof(InteractionWarningDisabledVisibility));
            }
        }

        public Visibility InteractionUnknownWarningVisibility
        {
            get { return interactionunknownwarningvisibility; }
            set
            {
                interactionunknownwarningvisibility = value;
                RaisePropertyChanged(nameof(InteractionUnknownWarningVisibility));
            }
        }

        public Visibility GreenInteractionWarningVisibility
        {
            get { return greeninteractionwarningvisibility; }
            set
            {
                greeninteractionwarningvisibility = value;
                RaisePropertyChanged(nameof(GreenInteractionWarningVisibility));
            }
        }

        public Visibility OrangeInteractionWarningVisibility
        {
            get { return orangeinteractionwarningvisibility; }
            set
            {
                orangeinteractionwarningvisibility = value;
                RaisePropertyChanged(nameof(OrangeInteractionWarningVisibility));
            }
        }

        public Visibility RedInteractionWarningVisibility
        {
            get { return redinteractionwarningvisibility; }
            set
            {
                redinteractionwarningvisibility = value;
                RaisePropertyChanged(nameof(RedInteractionWarningVisibility));
            }
        }

        /// <summary>
        /// Independent of the interaction visibilities above; it can be Visible alongside any of
        /// them.
        /// </summary>
        public Visibility DoubleMedicationWarningVisibility
        {
            get { return doublemedicationwarningvisibility; }
            set
            {
                doublemedicationwarningvisibility = value;
                RaisePropertyChanged(nameof(DoubleMedicationWarningVisibility));
            }
        }

        /// <summary>
        /// A bool rather than a Visibility, and it changes none of the warning Visibility
        /// properties when assigned.
        /// </summary>
        public bool CanViewMedicationWarnings
        {
            get { return canviewmedicationwarnings; }
            set
            {
                canviewmedicationwarnings = value;
                RaisePropertyChanged(nameof(CanViewMedicationWarnings));
            }
        }

        /// <summary>
        /// Separate from CanViewPreviousPrescriptions; one controls visibility and the other is a
        /// bool, and each must be set on its own.
        /// </summary>
        public Visibility PreviousPrescriptionsVisibility
        {
            get { return previousprescriptionsvisibility; }
            set
            {
                previousprescriptionsvisibility = value;
                RaisePropertyChanged(nameof(PreviousPrescriptionsVisibility));
            }
        }

        public bool CanViewPreviousPrescriptions
        {
            get { return canviewpreviousprescriptions; }
            set
            {
                canviewpreviousprescriptions = value;
                RaisePropertyChanged(nameof(CanViewPreviousPrescriptions));
            }
        }

        public string PreviousPrescriptionsText
        {
            get { return previousprescriptionstext; }
            set
            {
                previousprescriptionstext = value;
                RaisePropertyChanged(nameof(PreviousPrescriptionsText));
            }
        }

        /// <summary>
        /// Kept apart from PreviousPrescriptions, so the list and its progress state are updated by
        /// separate writes and can briefly disagree.
        /// </summary>
        public DataProgressState PreviousPrescriptionsDataProgressState
        {
            get { return previousprescriptionsdataprogressstate; }
            set
            {
                previousprescriptionsdataprogressstate = value;
                RaisePropertyChanged(nameof(PreviousPrescriptionsDataProgressState));
            }
        }

        /// <summary>
        /// HelfoApplications3DataProgressState and HelfoApplicationsYrkesskadeDataProgressState are
        /// stored separately, so each can report its own state independently.
        /// </summary>
        public DataProgressState HelfoApplications3DataProgressState
        {
            get { return helfoapplications3dataprogressstate; }
            set
            {
                helfoapplications3dataprogressstate = value;
                RaisePropertyChanged(nameof(HelfoApplications3DataProgressState));
            }
        }

        public DataProgressState HelfoApplicationsYrkesskadeDataProgressState
        {
            get { return helfoapplicationsyrkesskadedataprogressstate; }
            set
            {
                helfoapplicationsyrkesskadedataprogressstate = value;
                RaisePropertyChanged(nameof(HelfoApplicationsYrkesskadeDataProgressState));
            }
        }
        

        /// <summary>
        /// As with ApplicationList, only replacing the IList raises this notification; changes made
        /// in place are not announced by this setter.
        /// </summary>
        public IList<LibItemInfo> PreviousPrescriptions
        {
            get { return previousprescriptions; }
            set
            {
                previousprescriptions = value;
                RaisePropertyChanged(nameof(PreviousPrescriptions));
            }
        }

        public string InstituertAv
        {
            get { return instituertav; }
            set
            {
                instituertav = value;
                RaisePropertyChanged(nameof(InstituertAv));
            }
        }

        public string GenericSubstitutionText
        {
            get { return genericsubstitutiontext; }
            set
            {
                genericsubstitutiontext = value;
                RaisePropertyChanged(nameof(GenericSubstitutionText));
            }
        }

        /// <summary>
        /// Stored as given and nullable; nothing in this file calculates it, and
        /// CanCalculateEndDate is not consulted when it is written.
        /// </summary>
        public DateTime? EstimatedEndDate
        {
            get { return estimatedenddate; }
            set
            {
                estimatedenddate = value;
                RaisePropertyChanged(nameof(EstimatedEndDate));
            }
        }

        public bool CanCalculateEndDate
        {
            get { return cancalculateenddate; }
            set
            {
                cancalculateenddate = value;
                RaisePropertyChanged(nameof(CanCalculateEndDate));
            }
        }

        /// <summary>
        /// AutomaticCalculationsAreOn and AutomaticCalculationsAreEnabled are independent booleans;
        /// these setters accept every combination, including on while not enabled.
        /// </summary>
        public bool AutomaticCalculationsAreOn
        {
            get { return automaticcalculationsareon; }
            set
            {
                automaticcalculationsareon = value;
                RaisePropertyChanged(nameof(AutomaticCalculationsAreOn));
            }
        }

        public bool AutomaticCalculationsAreEnabled
        {
            get { return automaticcalculationsareenabled; }
            set
            {
                automaticcalculationsareenabled = value;
                RaisePropertyChanged(nameof(AutomaticCalculationsAreEnabled));
            }
        }

        /// <summary>
        /// MedicationVisibility, UseMedicationVisibility and VaccineVisibility are set
        /// independently; none follows IsVaccine automatically.
        /// </summary>
        public Visibility MedicationVisibility
        {
            get { return medicationvisibility; }
            set
            {
                medicationvisibility = value;
                RaisePropertyChanged(nameof(MedicationVisibility));
            }
        }

        public Visibility UseMedicationVisibility
        {
            get { return usemedicationvisibility; }
            set
            {
                usemedicationvisibility = value;
                RaisePropertyChanged(nameof(UseMedicationVisibility));
            }
        }

        public Visibility VaccineVisibility
        {
            get { return vaccinevisibility; }
            set
            {
                vaccinevisibility = value;
                RaisePropertyChanged(nameof(VaccineVisibility));
            }
        }

        /// <summary>
        /// A Uri object, so the address is already parsed when assigned; null is accepted, and
        /// CanViewSpcInformation is not changed by this setter.
        /// </summary>
        public Uri SpcLink
        {
            get { return spclink; }
            set
            {
                spclink = value;
                RaisePropertyChanged(nameof(SpcLink));
            }
        }
        

        /// <summary>
        /// Setting this flag does not switch VaccineVisibility or MedicationVisibility, so the bool
        /// and those visibilities can disagree if only one is updated.
        /// </summary>
        public bool IsVaccine
        {
            get { return isvaccine; }
            set
            {
                isvaccine = value;
                RaisePropertyChanged(nameof(IsVaccine));
            }
        }

        /// <summary>
        /// Same previous-value tracking as StopDateOld; it is null after a write that followed a
        /// null TreatmentStartDate.
        /// </summary>
        public DateTime? TreatmentStartDateOld { get; private set; }

        /// <summary>
        /// Writes are accepted even when TreatmentStartDateEnabled is false; that flag does not
        /// guard this setter.
        /// </summary>
        public DateTime? TreatmentStartDate
        {
            get { return treatmentstartdate; }
            set
            {
                TreatmentStartDateOld = treatmentstartdate;
                treatmentstartdate = value;
                RaisePropertyChanged(nameof(TreatmentStartDate));
            }
        }

        public bool TreatmentStartDateEnabled
        {
            get { return treatmentstartdateenabled; }
            set
            {
                treatmentstartdateenabled = value;
                RaisePropertyChanged(nameof(TreatmentStartDateEnabled));
            }
        }

        /// <summary>
        /// This and the following CanView flags (Relis, NorskElektroniskLegehandbok,
        /// NorskLegemiddelhandbok, Felleskatalogen) are independent booleans; none is derived from
        /// S15PrescribableItem or from SpcLink here.
        /// </summary>
        public bool CanViewSpcInformation
        {
            get { return canviewspcinformation; }
            set
            {
                canviewspcinformation = value;
                RaisePropertyChanged(nameof(CanViewSpcInformation));
            }
        }

        public bool CanViewRelis
        {
            get { return canviewrelis; }
            set
            {
                canviewrelis = value;
                RaisePropertyChanged(nameof(CanViewRelis));
            }
        }

        public bool CanViewNorskElektroniskLegehandbok
        {
            get { return canviewnorskelektronisklegehandbok; }
            set
            {
                canviewnorskelektronisklegehandbok = value;
                RaisePropertyChanged(nameof(CanViewNorskElektroniskLegehandbok));
            }
        }

        public bool CanViewNorskLegemiddelhandbok
        {
            get { return canviewnorsklegemiddelhandbok; }
            set
            {
                canviewnorsklegemiddelhandbok = value;
                RaisePropertyChanged(nameof(CanViewNorskLegemiddelhandbok));
            }
        }

        public bool CanViewFelleskatalogen
        {
            get { return canviewfelleskatalogen; }
            set
            {
                canviewfelleskatalogen = value;
                RaisePropertyChanged(nameof(CanViewFelleskatalogen));
            }
        }

        /// <summary>
        /// Only visibility is held here; the setter does not enable or disable any save action.
        /// </summary>
        public Visibility SaveAndCreateNewPrescriptionVisibility
        {
            get { return saveandcreatenewprescriptionvisibility; }
            set
            {
                saveandcreatenewprescriptionvisibility = value;
                RaisePropertyChanged(nameof(SaveAndCreateNewPrescriptionVisibility));
            }
        }

        /// <summary>
        /// PatientIsMissingBothFnrAndDnr and PatientHasHjelpenummer are separate flags, and this
        /// file does not relate them; both can be true together.
        /// </summary>
        public bool PatientIsMissingBothFnrAndDnr
        {
            get { return patientismissingbothfnranddnr; }
            set
            {
                patientismissingbothfnranddnr = value;
                RaisePropertyChanged(nameof(PatientIsMissingBothFnrAndDnr));
            }
        }

        public bool PatientHasHjelpenummer
        {
            get { return patienthashjelpenummer; }
            set
            {
                patienthashjelpenummer = value;
                RaisePropertyChanged(nameof(PatientHasHjelpenummer));
            }
        }

        /// <summary>
        /// Keeps its last assigned value; nothing here resets it when S15PrescribableItem or any
        /// other property changes.
        /// </summary>
        public bool HaveHelfoAppsBeenRefreshed
        {
            get { return havehelfoappsbeenrefreshed; }
            set
            {
                havehelfoappsbeenrefreshed = value;
                RaisePropertyChanged(nameof(HaveHelfoAppsBeenRefreshed));
            }
        }  
        
        /// <summary>
        /// StopReasonIsRequired does not limit this setter: empty or null text is stored even when
        /// a reason is required, so the requirement is checked elsewhere.
        /// </summary>
        public string StopReasonText
        {
            get { return stopreasontext; }
            set
            {
                stopreasontext = value;
                RaisePropertyChanged(nameof(StopReasonText));
            }
        }

        /// <summary>
        /// Same rule as StopReasonText: ChangeReasonIsRequired and ChangeReasonVisibility are not
        /// consulted when this text is written.
        /// </summary>
        public string ChangeReasonText
        {
            get { return changereasontext; }
            set
            {
                changereasontext = value;
                RaisePropertyChanged(nameof(ChangeReasonText));
            }
        }

        public Visibility DischargeDateVisibility
        {
            get { return dischargedatevisibility; }
            set
            {
                dischargedatevisibility = value;
                RaisePropertyChanged(nameof(DischargeDateVisibility));
            }
        }

        public Visibility ChangeReasonVisibility
        {
            get { return changereasonvisibility; }
            set
            {
                changereasonvisibility = value;
                RaisePropertyChanged(nameof(ChangeReasonVisibility));
            }
        }

        /// <summary>
        /// Nullable; DischargeDateEnabled, DischargeDateVisibility and DischargeDateTooltip are
        /// stored apart and do not restrict what this setter accepts.
        /// </summary>
        public DateTime? DischargeDate
        {
            get { return dischargedate; }
            set
            {
                dischargedate = value;
                RaisePropertyChanged(nameof(DischargeDate));
            }
        }

        public bool DischargeDateEnabled
        {
            get { return dischargedateenabled; }
            set
            {
                dischargedateenabled = value;
                RaisePropertyChanged(nameof(DischargeDateEnabled));
            }
        }

        public string DischargeDateTooltip
        {
            get { return dischargedatetooltip; }
            set
            {
                dischargedatetooltip = value;
                RaisePropertyChanged(nameof(DischargeDateTooltip));
            }
        }

        public bool StopReasonIsRequired
        {
            get { return stopreasonisrequired; }
            set
            {
                stopreasonisrequired = value;
                RaisePropertyChanged(nameof(StopReasonIsRequired));
            }
        }

        public bool ChangeReasonIsRequired
        {
            get { return changereasonisrequired; }
            set
            {
                changereasonisrequired = value;
                RaisePropertyChanged(nameof(ChangeReasonIsRequired));
            }
        }

        public bool SlvApplicationTextBoxIsReadOnly
        {
            get { return slvapplicationtextboxisreadonly; }
            set
            {
                slvapplicationtextboxisreadonly = value;
                RaisePropertyChanged(nameof(SlvApplicationTextBoxIsReadOnly));
            }
        }

        /// <summary>
        /// EditPreparationTooltip is stored separately, so changing this flag does not update the
        /// explanatory text shown with it.
        /// </summary>
        public bool CanEditPreparation
        {
            get { return caneditpreparation; }
            set
            {
                caneditpreparation = value;
                RaisePropertyChanged(nameof(CanEditPreparation));
            }
        }

        public string EditPreparationTooltip
        {
            get { return editpreparationtooltip; }
            set
            {
                editpreparationtooltip = value;
                RaisePropertyChanged(nameof(EditPreparationTooltip));
            }
        }

        public Visibility ReseptIssuedByVisibility
        {
            get { return reseptissuedbyvisibility; }
            set
            {
                reseptissuedbyvisibility = value;
                RaisePropertyChanged(nameof(ReseptIssuedByVisibility));
            }
        }

        /// <summary>
        /// Does not stop writes to the four PrescriptionTypeIs... flags; it only stores and
        /// announces its own value.
        /// </summary>
        public bool PrescriptionTypesEnabled
        {
            get { return prescriptiontypesenabled; }
            set
            {
                prescriptiontypesenabled = value;
                RaisePropertyChanged(nameof(PrescriptionTypesEnabled));
            }
        }
        

        public Visibility FirstDeliveryDateVisibility
        {
            get { return firstdeliverydatevisibility; }
            set
            {
                firstdeliverydatevisibility = value;
                RaisePropertyChanged(nameof(FirstDeliveryDateVisibility));
            }
        }

        /// <summary>
        /// Nullable and independent of FirstDeliveryDateVisibility; hiding the field does not clear
        /// the date.
        /// </summary>
        public DateTime? FirstDeliveryDate
        {
            get { return firstdeliverydate; }
            set
            {
                firstdeliverydate = value;
                RaisePropertyChanged(nameof(FirstDeliveryDate));
            }
        }

        public bool IsRenewing
        {
            get { return isrenewing; }
            set
            {
                isrenewing = value;
                RaisePropertyChanged(nameof(IsRenewing));
            }
        }
        
        /// <summary>
        /// A stored flag; nothing in this file inspects the dosing data to set it.
        /// </summary>
        public bool IsMissingStructuredDosing
        {
            get { return ismissingstructureddosing; }
            set
            {
                ismissingstructureddosing = value;
                RaisePropertyChanged(nameof(IsMissingStructuredDosing));
            }
        }

        /// <summary>
        /// Nullable bool with three states: null is distinct from false, so a check that only tests
        /// true or false treats null as neither.
        /// </summary>
        public bool? OriginalErpUrpIsLocked
        {
            get { return originalerpurpislocked; }
            set
            {
                originalerpurpislocked = value;
                RaisePropertyChanged(nameof(OriginalErpUrpIsLocked));
            }
        }
        
        /// <summary>
        /// Spelled with a capital T, unlike MedicationLifetime and IsMedicationLifetimeEnabled;
        /// string references must match this exact spelling.
        /// </summary>
        public Visibility MedicationLifeTimeVisibility
        {
            get { return medicationlifetimevisibility; }
            set
            {
                medicationlifetimevisibility = value;
                RaisePropertyChanged(nameof(MedicationLifeTimeVisibility));
            }
        }

        /// <summary>
        /// Replacing the ObservableCollection raises this notification, while adding or removing
        /// items on the existing instance raises that collection's own CollectionChanged events
        /// instead; listeners must handle both to see every change.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<AmountUnitItem> MedicationList
        {
            get { return medicationlist; }
            set
            {
                medicationlist = value;
                RaisePropertyChanged(nameof(MedicationList));
            }
        }

        /// <summary>
        /// Not checked against MedicationList; any AmountUnitItem, including one absent from the
        /// list, or null, is stored.
        /// </summary>
        public AmountUnitItem SelectedMedication
        {
            get { return selectedmedication; }
            set
            {
                selectedmedication = value;
                RaisePropertyChanged(nameof(SelectedMedication));
            }
        }

        /// <summary>
        /// Same collection rule as MedicationList; SelectedOrganization is not cleared when the
        /// collection is replaced.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<OrgItemInfo> OrganizationList
        {
            get { return organizationlist; }
            set
            {
                organizationlist = value;
                RaisePropertyChanged(nameof(OrganizationList));
            }
        }

        public OrgItemInfo SelectedOrganization
        {
            get { return selectedorganization; }
            set
            {
                selectedorganization = value;
                RaisePropertyChanged(nameof(SelectedOrganization));
            }
        }

        /// <summary>
        /// Writing this flag does not filter OrganizationList itself; it only stores the value and
        /// notifies, and any filtering happens in code that reacts to it.
        /// </summary>
        public bool FilterOrgListByNodeType
        {
            get { return filterorglistbynodetype; }
            set
            {
                filterorglistbynodetype = value;
                RaisePropertyChanged(nameof(FilterOrgListByNodeType));
            }
        }


        /// <summary>
        /// Elements are typed by the IRefusjonskodeViewer interface, so the collection can hold
        /// different implementations; replacing it does not reset RefusjonskodeSelected.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<IRefusjonskodeViewer> RefusjonskodeList
        {
            get { return refusjonskodelist; }
            set
            {
                refusjonskodelist = value;
                RaisePropertyChanged(nameof(RefusjonskodeList));
            }
        }

        public IRefusjonskodeViewer RefusjonskodeSelected
        {
            get { return refusjonskodeselected; }
            set
            {
                refusjonskodeselected = value;
                RaisePropertyChanged(nameof(RefusjonskodeSelected));
            }
        }

        /// <summary>
        /// Not raised by the RefusjonskodeSelected setter; code that changes the selection must set
        /// this flag itself when revalidation is wanted. Note the capital K here versus
        /// RefusjonskodeSelected.
        /// </summary>
        public bool RefusjonsKodeSelectedNeedsRevalidation
        {
            get { return refusjonskodeselectedneedsrevalidation; }
            set
            {
                refusjonskodeselectedneedsrevalidation = value;
                RaisePropertyChanged(nameof(RefusjonsKodeSelectedNeedsRevalidation));
            }
        }
        /// <summary>
        /// Spelled without the s found in RefusjonskodeList and RefusjonskodeSelected; string
        /// references must use this exact name.
        /// </summary>
        public string RefusjonkodeVilkar
        {
            get
            {
                return refusjonkodevilkar;
            }
            set
            {
                refusjonkodevilkar = value;
                RaisePropertyChanged(nameof(RefusjonkodeVilkar));
            }
        }

        public string RefusjonsberettighetBruk
        {
            get { return refusjonsberettighetbruk; }
            set
            {
                refusjonsberettighetbruk = value;
                RaisePropertyChanged(nameof(RefusjonsberettighetBruk));
            }
        }

        /// <summary>
        /// Previous-value tracking as for UseIsFixedOld, applied to
        /// IsCheckedRefusjonsHjemmelNoneRadioButton.
        /// </summary>
        public bool IsCheckedRefusjonsHjemmelNoneRadioButtonOld { get; private set; }

        /// <summary>
        /// The RefusjonsHjemmel options are separate booleans, five with Old tracking (None, 2, 3,
        /// 4, Yrkesskade) and HPrescription without; setting one true does not clear the others, so
        /// switching options takes several writes, each recording its own previous value.
        /// </summary>
        public bool IsCheckedRefusjonsHjemmelNoneRadioButton
        {
            get { return ischeckedrefusjonshjemmelnoneradiobutton; }
            set
            {
                IsCheckedRefusjonsHjemmelNoneRadioButtonOld = ischeckedrefusjonshjemmelnoneradiobutton;
                ischeckedrefusjonshjemmelnoneradiobutton = value;
                RaisePropertyChanged(nameof(IsCheckedRefusjonsHjemmelNoneRadioButton));
            }
        }

        /// <summary>
        /// Example: option 2 checked and then set false gives
        /// IsCheckedRefusjonsHjemmel2RadioButtonOld true, which a handler can use to see which
        /// option was just left.
        /// </summary>
        public bool IsCheckedRefusjonsHjemmel2RadioButtonOld { get; private set; }

        public bool IsCheckedRefusjonsHjemmel2RadioButton
        {
            get { return ischeckedrefusjonshjemmel2radiobutton; }
            set
            {
                IsCheckedRefusjonsHjemmel2RadioButtonOld = ischeckedrefusjonshjemmel2radiobutton;
                ischeckedrefusjonshjemmel2radiobutton = value;
                RaisePropertyChanged(nameof(IsCheckedRefusjonsHjemmel2RadioButton));
            }
        }

        /// <summary>
        /// Same tracking for option 3; it changes only when IsCheckedRefusjonsHjemmel3RadioButton
        /// is assigned.
        /// </summary>
        public bool IsCheckedRefusjonsHjemmel3RadioButtonOld { get; private set; }

        public bool IsCheckedRefusjonsHjemmel3RadioButton
        {
            get { return ischeckedrefusjonshjemmel3radiobutton; }
            set
            {
                IsCheckedRefusjonsHjemmel3RadioButtonOld = ischeckedrefusjonshjemmel3radiobutton;
                ischeckedrefusjonshjemmel3radiobutton = value;
                RaisePropertyChanged(nameof(IsCheckedRefusjonsHjemmel3RadioButton));
            }
        }

        /// <summary>
        /// Same tracking for option 4.
        /// </summary>
        public bool IsCheckedRefusjonsHjemmel4RadioButtonOld { get; private set; }

        public bool IsCheckedRefusjonsHjemmel4RadioButton
        {
            get { return ischeckedrefusjonshjemmel4radiobutton; }
            set
            {
                IsCheckedRefusjonsHjemmel4RadioButtonOld = ischeckedrefusjonshjemmel4radiobutton;
                ischeckedrefusjonshjemmel4radiobutton = value;
                RaisePropertyChanged(nameof(IsCheckedRefusjonsHjemmel4RadioButton));
            }
        }

        /// <summary>
        /// Same tracking for the Yrkesskade option.
        /// </summary>
        public bool IsCheckedRefusjonsHjemmelYrkesskadeButtonOld { get; private set; }

        public bool IsCheckedRefusjonsHjemmelYrkesskadeButton
        {
            get { return ischeckedrefusjonshjemmelyrkesskadebutton; }
            set
            {
                IsCheckedRefusjonsHjemmelYrkesskadeButtonOld = ischeckedrefusjonshjemmelyrkesskadebutton;
                ischeckedrefusjonshjemmelyrkesskadebutton = value;
                RaisePropertyChanged(nameof(IsCheckedRefusjonsHjemmelYrkesskadeButton));
            }
        }

        /// <summary>
        /// Unlike the other RefusjonsHjemmel flags, this one keeps no Old value, so its state
        /// before a write cannot be read afterwards.
        /// </summary>
        public bool IsCheckedRefusjonsHjemmelHPrescriptionButton
        {
            get { return ischeckedrefusjonshjemmelhprescriptionbutton; }
            set
            {
                ischeckedrefusjonshjemmelhprescriptionbutton = value;
                RaisePropertyChanged(nameof(IsCheckedRefusjonsHjemmelHPrescriptionButton));
            }
        }

        /// <summary>
        /// Among the RefusjonsHjemmel options, only 2, 4 and HPrescription have an enable flag in
        /// this set; setting one false does not uncheck the matching option.
        /// </summary>
        public bool IsEnabledRefusjonsHjemmel2RadioButton
        {
            get { return isenabledrefusjonshjemmel2radiobutton; }
            set
            {
                isenabledrefusjonshjemmel2radiobutton = value;
                RaisePropertyChanged(nameof(IsEnabledRefusjonsHjemmel2RadioButton));
            }
        }

        public bool IsEnabledRefusjonsHjemmel4RadioButton
        {
            get { return isenabledrefusjonshjemmel4radiobutton; }
            set
            {
                isenabledrefusjonshjemmel4radiobutton = value;
                RaisePropertyChanged(nameof(IsEnabledRefusjonsHjemmel4RadioButton));
            }
        }

        public bool IsEnabledRefusjonsHjemmelHPrescriptionButton
        {
            get { return isenabledrefusjonshjemmelhprescriptionbutton; }
            set
            {
                isenabledrefusjonshjemmelhprescriptionbutton = value;
                RaisePropertyChanged(nameof(IsEnabledRefusjonsHjemmelHPrescriptionButton));
            }
        }

        /// <summary>
        /// A stored result, not computed from the RefusjonsHjemmel flags or RefusjonskodeSelected;
        /// it keeps its last value until other code recomputes it.
        /// </summary>
        public bool IsRefusjonValid
        {
            get { return isrefusjonvalid; }
            set
            {
                isrefusjonvalid = value;
                RaisePropertyChanged(nameof(IsRefusjonValid));
            }
        }
    }
}
