/*
 * Backs a patient banner by turning the current IContext and its patient into bindable display
 * strings, command flags and a list of status entries, and by opening related views through the
 * navigator. OnContextChanged is the entry point: it calls SetContextValues and UpdateIssues, asks
 * patientService for any unsent M25 comment, and moves the PropertyChanged subscription from the
 * old context to the new one. After that, patient, medication and confirmation changes refresh the
 * banner. Asynchronous service results come back through callbacks that set properties. A
 * samstemming listener, registered in the constructor, disables editing flags while samstemming
 * runs and restores the saved values afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using PatientItem = FM.Common.DataModel.PatientItem;
using VALMEBEX.Client.Framework;
using S89InsertEditGeneralCommentViewModel = FM.Client.ViewModel.S82InsertEditGeneralCommentViewModel;
using VALMEBEX.Client.ViewModel;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS29)]
    public class S29PatientBannerViewModel : ContextAwareViewModelBase<S29PatientBannerViewModel>, IWantToBeNotifiedWhenMainViewHasClosed
    {
        private string patientname;
        private string patientgenderandage;
        private string patientid;
        private string patientaddress;
        private string patienthomeormobilephone;
        private bool userisgp;
        private PatientItem patient;
        private string cave;
        private bool canaddcave;
        private bool canshowcave;
        private bool caneditpatientinfo;
        private bool canopenakjournal;
        private bool canopenjournal;
        private bool caninserteditm25comment;
        private Visibility addcavevisibility;
        private string m25generalcommentbuttontooltip;
        private bool hasmultidosemessage;
        private string multidosetext;
        private bool ismultidosepatient;
        private string ploandmultidosetooltip;
        private Visibility multidosecommentsvisibility;
        private Visibility akjournalvisibility;
        /// <summary>
        /// Snapshot of the five editing flags, taken when samstemming starts and restored when it
        /// ends. They start equal to the constructor defaults, so a restore before any start yields
        /// those defaults.
        /// </summary>
        private bool originalCanAddCave;
        private bool originalCanShowCave;
        private bool originalCanEditPatientInfo;
        private bool originalCanOpenAkJournal;
        private bool originalCanInsertEditM25Comment;
        private bool hasmultidosepharmacy;
        private bool hasunhandledcave;
        /// <summary>
        /// Set when a null context unregistered SamstemmingChanged. SetContextValues then registers
        /// it again exactly once when a non-null context arrives. Without the flag the listener
        /// would either stay lost or be registered twice.
        /// </summary>
        private bool samstemmingListenerRemovedForNullContext;

        private readonly ICaveService caveService;
        private readonly IViewNavigator navigator;
        private readonly IViewAndModelProvider provider;
        private readonly IHelpManager helpManager;
        private readonly IClock clock;
        private readonly IPatientService patientService;
        private readonly IWantNotificationOnSamstemming samstemmingNotifier;
        private readonly IConfigurationService configurationService;

        public string PatientName
        {
            get { return patientname; }
            set { patientname = value; RaisePropertyChanged("PatientName"); }
        }

        public string PatientGenderAndAge
        {
            get { return patientgenderandage; }
            set { patientgenderandage = value; RaisePropertyChanged("PatientGenderAndAge"); }
        }

        public string PatientId
        {
            get { return patientid; }
            set { patientid = value;RaisePropertyChanged("PatientId");}
        }

        public string PatientAddress
        {
            get { return patientaddress;}
            set { patientaddress = value;RaisePropertyChanged("PatientAddress");}
        }

        public string PatientHomeOrMobilePhone
        {
            get { return patienthomeormobilephone; }
            set { patienthomeormobilephone = value; RaisePropertyChanged("PatientHomeOrMobilePhone");}
        }

        public bool UserIsGP
        {
            get { return userisgp; }
            set { userisgp = value; RaisePropertyChanged("UserIsGP");}
        }

        public PatientItem Patient
        {
            get { return patient; }
            set { patient = value; RaisePropertyChanged("Patient");}
        }

        public string Cave
        {
            get { return cave; }
            set { cave = value; RaisePropertyChanged("Cave");}
        }

        public bool CanAddCave
        {
            get { return canaddcave; }
            set { canaddcave = value; RaisePropertyChanged("CanAddCave");}
        }

        public bool CanShowCave
        {
            get { return canshowcave; }
            set { canshowcave = value; RaisePropertyChanged("CanShowCave"); }
        }

        public bool CanEditPatientInfo
        {
            get { return caneditpatientinfo; }
            set { caneditpatientinfo = value; RaisePropertyChanged("CanEditPatientInfo"); }
        }

        public bool CanOpenAkJournal
        {
            get { return canopenakjournal; }
            set { canopenakjournal = value; RaisePropertyChanged("CanOpenAkJournal"); }
        }

        public bool CanOpenJournal
        {
            get { return canopenjournal; }
            set{ canopenjournal = value; RaisePropertyChanged("CanOpenJournal"); }
        }

        public bool CanInsertEditM25Comment
        {
            get { return caninserteditm25comment; }
            set { caninserteditm25comment = value; RaisePropertyChanged("CanInsertEditM25Comment"); }
        }

        public Visibility AddCaveVisibility
        {
            get { return addcavevisibility; }
            set { addcavevisibility = value; RaisePropertyChanged("AddCaveVisibility"); }
        }

        public string M25GeneralCommentButtonTooltip
        {
            get { return m25generalcommentbuttontooltip; }
            set { m25generalcommentbuttontooltip = value; RaisePropertyChanged("M25GeneralCommentButtonTooltip");}
        }

        public bool HasMultidoseMessage
        {
            get { return hasmultidosemessage; }
            set { hasmultidosemessage = value; RaisePropertyChanged("HasMultidoseMessage"); }
        }

        public string MultidoseText
        {
            get { return multidosetext; }
            set { multidosetext = value; RaisePropertyChanged("MultidoseText");}
        }

        public bool IsMultidosePatient
        {
            get { return ismultidosepatient; }
            set { ismultidosepatient = value; RaisePropertyChanged("IsMultidosePatient"); }
        }

        public string PloAndMultidoseTooltip
        {
            get { return ploandmultidosetooltip; }
            set { ploandmultidosetooltip = value; RaisePropertyChanged("PloAndMultidoseTooltip"); }
        }

        public Visibility MultidoseCommentsVisibility
        {
            get { return multidosecommentsvisibility; }
            set { multidosecommentsvisibility = value; RaisePropertyChanged("MultidoseCommentsVisibility"); }
        }

        public Visibility AkJournalVisibility
        {
            get { return akjournalvisibility; }
            set { akjournalvisibility = value; RaisePropertyChanged("AkJournalVisibility"); }
        }

        public bool HasMultidosePharmacy
        {
            get { return hasmultidosepharmacy; }
            set { hasmultidosepharmacy = value; RaisePropertyChanged("HasMultidosePharmacy"); }
        }
        public bool HasUnhandledCave
        {
            get { return hasunhandledcave; }
            set { hasunhandledcave = value; RaisePropertyChanged("HasUnhandledCave"); }
        }

        /// <summary>
        /// Rebuilt from scratch by UpdateIssues and emptied by ClearPatientValues; each entry
        /// carries one line of status text.
        /// </summary>
        private readonly ObservableCollection<PatientStatusFlagging> issues = new ObservableCollection<PatientStatusFlagging>();
        public ObservableCollection<PatientStatusFlagging> Issues { get { return issues; } }
        /// <summary>
        /// EditPatientInfo, the SelectedMedication handler and UpdateMultidoseMessageButtonStatus
        /// use this directly, so it must be set before they run. SetPatientValues tolerates null.
        /// </summary>
        public IContainListOfPrescriptions S00 { get; set; }


        public S29PatientBannerViewModel(ICaveService caveService, IViewNavigator navigator, IViewAndModelProvider provider, IHelpManager helpManager, IClock clock, 
            IPatientService patientService, IWantNotificationOnSamstemming samstemmingNotifier, IConfigurationService configurationService)
        {
            this.caveService = caveService;
            this.navigator = navigator;
            this.provider = provider;
            this.helpManager = helpManager;
            this.clock = clock;
            this.patientService = patientService;
            this.samstemmingNotifier = samstemmingNotifier;
            this.configurationService = configurationService;

            // Each original* field is assigned together with its property so both start at the
            // same default: show cave on, add cave off, edit info on, AK journal off, M25 comment
            // on. CanOpenJournal has no saved copy because SamstemmingChanged never touches it.
            bool initialValue = true;
            originalCanShowCave = CanShowCave = initialValue;

            initialValue = false;
            originalCanAddCave = CanAddCave = initialValue;

            initialValue = true;
            originalCanEditPatientInfo = CanEditPatientInfo = initialValue;

            CanOpenJournal = true;
            
            initialValue = false;
            originalCanOpenAkJournal = CanOpenAkJournal = initialValue;

            initialValue = true;
            originalCanInsertEditM25Comment = CanInsertEditM25Comment = initialValue;
            // Stays collapsed until SetPatientValues finds an anticoagulant in the current list of
            // S00.
            AkJournalVisibility = Visibility.Collapsed;
            
            // Sample values are shown only in the designer; at runtime the banner stays empty
            // until a context arrives.
            if (IsInDesignMode)
            {
                PatientName = "Ola Nordman";
                PatientGenderAndAge = "Mann, 91 år";
                PatientId = "040519 00100";
                PatientAddress = "Eksempelveien 1";
                PatientHomeOrMobilePhone = "90000000";
                UserIsGP = false;
                Issues.Add(new PatientStatusFlagging { Text = I18N.S29PloAdministration, HasBeenAllowed = true, ShowAlert = false });
                Issues.Add(new PatientStatusFlagging { Text = I18N.S29ReceivesMultidosePackages, HasBeenAllowed = false, ShowAlert = false });
                
            }
            // Unregistered again either when the context becomes null or when the main view
            // closes.
            samstemmingNotifier.RegisterListener(SamstemmingChanged);
        }

        /// <summary>
        /// caveHasChanged takes precedence over start: the patient is reloaded and the flags are
        /// left alone. On start, the current flags are saved and editing is disabled. With start
        /// false and noSamstemming false, the saved flags are restored. With start false and
        /// noSamstemming true, nothing changes. Example: CanAddCave true at start becomes false,
        /// then true again at the end.
        /// </summary>
        private void SamstemmingChanged(bool start, bool noSamstemming, bool caveHasChanged)
        {
            if(caveHasChanged)
            {
                // Needs Context and its patient to be non-null; the reloaded patient is written
                // back to Context.Patient in FindPatientFromIdsCallback.
                patientService.GetPatient(Context.Patient.Id, FindPatientFromIdsCallback);
            }
            else if (start)
            {
                // Saving must happen before the flags are cleared below, or the later restore
                // would bring back false.
                originalCanAddCave = CanAddCave;
                originalCanShowCave = CanShowCave;
                originalCanEditPatientInfo = CanEditPatientInfo;
                originalCanOpenAkJournal = CanOpenAkJournal;
                originalCanInsertEditM25Comment = CanInsertEditM25Comment;

                CanAddCave = false;
                CanShowCave = false;
                CanEditPatientInfo = false;
                CanOpenAkJournal = false;
                // M25 comments stay editable during samstemming only when the patient has IsPll
                // true, PllAvailability is not NoAvailability, and the flag was already on.
                CanInsertEditM25Comment = Context?.Patient?.IsPll == true
                                          && Context.PllAvailability != PllAvailability.NoAvailability
                                          && originalCanInsertEditM25Comment;
            }
            else if (!noSamstemming)
            {
                CanAddCave = originalCanAddCave;
                CanShowCave = originalCanShowCave;
                CanEditPatientInfo = originalCanEditPatientInfo;
                CanOpenAkJournal = originalCanOpenAkJournal;
                CanInsertEditM25Comment = originalCanInsertEditM25Comment;
            }
        }

        /// <summary>
        /// A failed call or a null patient leaves Context.Patient as it was.
        /// </summary>
        public void FindPatientFromIdsCallback(IResult<PatientItem> result)
        {
            if (result.Successful)
            {
                var patient = result.Value;
                if (patient != null)
                    Context.Patient = patient;
            }
                
        }

        public void OpenHelp()
        {
            helpManager.ShowContextSensitiveHelp();
        }

        /// <summary>
        /// Values are refreshed before the handler moves. A new context that is not in patient
        /// context is still shown once, but it never gets the subscription for later updates.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            SetContextValues();
            UpdateIssues();
            // The answer arrives in ProcessUnsentM25Comments and sets the M25 button state and
            // tooltip.
            if(newValue?.Patient != null)
                patientService.GetUnsentM25GeneralComment(newValue.Patient.Id, ProcessUnsentM25Comments);
            
            // Only patient-context instances were subscribed, so only they are detached. This
            // stops a replaced context from redrawing the banner.
            if (oldValue != null && oldValue.IsInPatientContext)
                oldValue.PropertyChanged -= OnContextPropertyChanged;

            if (newValue != null && newValue.IsInPatientContext)
                newValue.PropertyChanged += OnContextPropertyChanged;
        }

        /// <summary>
        /// A "Patient" change replaces all patient fields and issues and re-queries unsent M25
        /// comments. The confirmation and review-date names only rebuild the issue list. Any other
        /// property name is ignored.
        /// </summary>
        private void OnContextPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Patient":
                    SetPatientValues(Context.Patient);
                    UpdateIssues();
                    if (Context.Patient != null)
                        patientService.GetUnsentM25GeneralComment(Context.Patient.Id, ProcessUnsentM25Comments);
                    break;
                case "SelectedMedication":
                    // Adding a cave needs S00 idle, a writable context, and a selected medication
                    // whose IsLegemiddel is true. If any one fails, the command turns off.
                    CanAddCave = !S00.ViewModelIsBusy && !Context.IsReadOnly && Context.SelectedMedication != null && Context.SelectedMedication.IsLegemiddel;
                    break;
                case "DischargeVibConfirmation":
                case "AdmissionVibConfirmation":
                case "PreliminaryAdmissionVibConfirmation":
                case "OtherVibConfirmation":
                case "AfterChangeConfirmation":
                case "LastMedicationReviewDateTime":
                    UpdateIssues();
                    break;
            }
        }

        /// <summary>
        /// A null context clears everything and unregisters the samstemming listener. A non-null
        /// context re-registers the listener if needed, then fills the user and patient values. The
        /// add-cave control is shown only when IsCaveEditingEnabled is set.
        /// </summary>
        private void SetContextValues()
        {
            if (Context == null)
            {
                ClearValues();
                samstemmingNotifier.UnRegisterListener(SamstemmingChanged);
                samstemmingListenerRemovedForNullContext = true;
            }
            else
            {
                if (samstemmingListenerRemovedForNullContext)
                {
                    samstemmingNotifier.RegisterListener(SamstemmingChanged);
                    samstemmingListenerRemovedForNullContext = false;
                }
                ClearUserValues();
                UserIsGP = Context.UserIsGpForPatient;
                SetPatientValues(Context.Patient);
                AddCaveVisibility = Context.IsCaveEditingEnabled ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void ClearValues()
        {
            ClearPatientValues();
            ClearUserValues();
        }

        /// <summary>
        /// Resets every patient-derived display value to empty, false or null and empties Issues,
        /// so SetPatientValues always starts from a blank banner.
        /// </summary>
        private void ClearPatientValues()
        {
            Issues.Clear();
            Patient = null;
            PatientName = string.Empty;
            PatientGenderAndAge = string.Empty;
            PatientId = string.Empty;
            PatientAddress = string.Empty;
            PatientHomeOrMobilePhone = string.Empty;
            IsMultidosePatient = false;
            MultidoseText = string.Empty;
            PloAndMultidoseTooltip = null;
        }

        private void ClearUserValues()
        {
            UserIsGP = false;
        }

        /// <summary>
        /// Fills the display properties from pat after a full clear; a null pat leaves the banner
        /// cleared. Beyond plain copies, it builds the gender/age and address strings, picks a
        /// phone number and derives the multidose text and tooltip. It then rebuilds the issues,
        /// requests cave names, and sets the AK journal and M25 comment state.
        /// </summary>
        private void SetPatientValues(PatientItem pat)
        {
            ClearPatientValues();

            // Nullable previous context patient
            if (pat != null)
            {
                Patient = pat;
                PatientName = pat.FullName;
                // Built as the gender text, then ", " plus the age text when that is non-empty.
                // Gender "G" with age "A" gives "G, A"; an empty age gives just "G".
                PatientGenderAndAge = pat.Patient.AgeText;
                if (!string.IsNullOrEmpty(PatientGenderAndAge))
                {
                    PatientGenderAndAge = ", " + PatientGenderAndAge;
                }
                PatientGenderAndAge = pat.Patient.GenderText + PatientGenderAndAge;
                PatientId = pat.Patient.IdentityText;

                if (pat.Patient.Address != null)
                {
                    // The street and the "postal code city" part are joined with ", " after blank
                    // parts are dropped. With no street this yields only "0001 Town". With postal
                    // code and city both null, the second part is a single space and is dropped.
                    PatientAddress = string.Join(", ", new[]
                      {
                          pat.Patient.Address.StreetAdr,
                          pat.Patient.Address.PostalCode + " " + pat.Patient.Address.City
                      }.Where(x => !String.IsNullOrWhiteSpace(x)));
                }


                // The MC entry is tried first; the HP entry is used only when the MC lookup leaves
                // the phone empty or blank. Only the value part of TeleAddress.V is kept, through
                // GetValueOnly.
                var patientHomeOrMobilePhone = pat.Patient.TeleCom.FirstOrDefault(p => p.TypeTelecom != null && p.TypeTelecom == CodingSystems.TeleCom.MC);
                if(patientHomeOrMobilePhone?.TeleAddress != null && patientHomeOrMobilePhone.TeleAddress.V != null)
                {
                    this.PatientHomeOrMobilePhone = CodingSystems.TeleCom.GetValueOnly(patientHomeOrMobilePhone.TeleAddress.V.ToString());
                }
                if (String.IsNullOrWhiteSpace(PatientHomeOrMobilePhone))
                {
                    patientHomeOrMobilePhone = pat.Patient.TeleCom.FirstOrDefault(p => p.TypeTelecom != null && p.TypeTelecom == CodingSystems.TeleCom.HP);
                    if (patientHomeOrMobilePhone?.TeleAddress != null && patientHomeOrMobilePhone.TeleAddress.V != null)
                    {
                        this.PatientHomeOrMobilePhone = CodingSystems.TeleCom.GetValueOnly(patientHomeOrMobilePhone.TeleAddress.V.ToString());
                    }
                }

                // These two read Context.Patient rather than pat. A pharmacy only counts for a
                // patient that is already a multidose patient.
                IsMultidosePatient = Context.User != null && Context.Patient?.CurrentMultidoseDoctor != null;
                HasMultidosePharmacy = IsMultidosePatient && Context.Patient?.MultidosePharmacy != null;
                if (IsMultidosePatient)
                {
                    var multidoseDoctor = pat.GetMultidoseDoctor(clock);
                    if (multidoseDoctor != null)
                    {
                        // The ", " separator is passed only when the organisation name is not
                        // blank. Doctor "N" at "O" reads "N, O"; a blank organisation drops the
                        // comma.
                        MultidoseText = I18N.S29MultidoseText(multidoseDoctor.Name, String.IsNullOrWhiteSpace(multidoseDoctor.OrganizationName) ? null : ", ", multidoseDoctor.OrganizationName);
                        // A PLO line needs a PloUnit, plus either PloManaged or
                        // WithAnotherContract true. A null WithAnotherContract counts as false.
                        bool hasPloUnit = pat.PloInfo?.PloUnit != null && (pat.PloInfo.PloManaged || (pat.PloInfo.WithAnotherContract.HasValue && pat.PloInfo.WithAnotherContract.Value));
                        // The PLO and pharmacy parts are null when absent. Otherwise each starts
                        // with a newline, so it appears on its own line under the doctor line.
                        PloAndMultidoseTooltip = I18N.S29MultidoseTextTooltip(
                            $"{multidoseDoctor.Name}{ (String.IsNullOrWhiteSpace(multidoseDoctor.OrganizationName) ? null : ", ") } { multidoseDoctor.OrganizationName }",
                            hasPloUnit ? $"\n{I18N.S29Plo}: {pat.PloInfo.PloUnit.Name}{ (String.IsNullOrWhiteSpace(pat.PloInfo.PloUnit.HerId) ? null : ",") } {pat.PloInfo.PloUnit.HerId}" : null,
                            Context.Patient?.MultidosePharmacy != null ? $"\n{I18N.S29MultidosePharmacy}: {Context.Patient.MultidosePharmacy.Name}" : null);
                    }
                }
                else
                {
                    MultidoseText = string.Empty;
                    PloAndMultidoseTooltip = null;
                }
                
                // Passing null makes UpdateMultidoseMessageButtonStatus ask the server for the
                // unsent M25 comment instead of reading a view model.
                UpdateMultidoseMessageButtonStatus(null);


                UpdateIssues();

                // Only cave entries whose IsDeleted is not true are sent; a null IsDeleted counts
                // as not deleted. The names come back in GetCaveItemsCallback.
                caveService.GetCaveItemNames(pat.CaveInfo.Where(c => !c.IsDeleted.GetValueOrDefault(false)), GetCaveItemsCallback,
                    3, I18N.S29TooManyVirkestoffsText("{0}"), I18N.S29InactiveSubstanceReactionText);

                // The AK journal can open only when S00 has a current medication list with at
                // least one anticoagulant; the visibility follows the same flag.
                CanOpenAkJournal = S00?.CurrentMedicationList != null && S00.CurrentMedicationList.Any(x => x.IsAnticoagulant);
                AkJournalVisibility = CanOpenAkJournal ? Visibility.Visible : Visibility.Collapsed;

                // Turns M25 comment editing back on and recomputes the comments visibility for the
                // newly shown patient.
                SetMultidoseCommentState(false);
            }
        }

        /// <summary>
        /// Passing shouldBeDisabled as true turns editing off. The comments area is visible only
        /// for a patient with IsPll true and a logged-in user, and then only if the current
        /// multidose doctor has a LocalUser or a message already exists.
        /// </summary>
        public void SetMultidoseCommentState(bool shouldBeDisabled)
        {
            CanInsertEditM25Comment = !shouldBeDisabled;
            MultidoseCommentsVisibility = Context?.Patient?.IsPll == true && Context?.User != null && (Context.Patient?.CurrentMultidoseDoctor?.LocalUser != null || HasMultidoseMessage) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Fewer than five names go on separate lines; five or more share one line separated by " ●
        /// ". For example, 3 names give three lines and 6 names give one. A null or empty result
        /// clears Cave.
        /// </summary>
        private void GetCaveItemsCallback(IResult<IEnumerable<string>> result)
        {
            if (result.Value != null && result.Value.Any())
                Cave = string.Join(result.Value.Count() < 5 ? "\n" : " ● ", result.Value);
            else
                Cave = null;
        }

        /// <summary>
        /// Rebuilds Issues in a fixed order: the M8 line for a GP, admission info, the latest
        /// confirmation, then the last medication review date. The M8 line says registered only
        /// when IsSubscribingToReceiveM8 is true and M8SubscriptionDate is set.
        /// </summary>
        private void UpdateIssues()
        {
            Issues.Clear();
            if(UserIsGP)
                Issues.Add(new PatientStatusFlagging { Text = Context.Patient.IsSubscribingToReceiveM8 == true && Context.Patient.M8SubscriptionDate != null ? I18N.S29HasRegisteredToM8 : I18N.S29NotRegisteredToM8, HasBeenAllowed = false, ShowAlert = false });
            bool vibConfEnabled = Context?.ResponsibleInstitution != null && Context.ResponsibleInstitution.IsVibConfirmationEnabled;
            // Admission info needs both the configuration switch and confirmation support at the
            // responsible institution. The first branch needs a ward, an admission time and the
            // same branch. The second needs a received admission within the timeout. The third
            // needs only a ward and shows just its name.
            if (configurationService.ShowAdmissionInfoOnPatientBanner && vibConfEnabled)
            {
                if (Context.ResponsibleWard != null && Context.AdmissionDateTime.HasValue
                    && Context.AdmissionHospitalAndCurrentInstBelongToSameBranch)
                {
                    // When the organisation name already contains the localised ward word,
                    // compared in lower case, the NoWard text variant is used. The admission time
                    // is formatted with the "g" pattern.
                    Issues.Add(new PatientStatusFlagging { Text = Context.ResponsibleWard.GetAvdeling().OrganisationName.ToLower().Contains(I18N.S29Ward.ToLower()) ? I18N.S29AdmissionInfoNoWard(Context.ResponsibleWard.GetAvdeling().OrganisationName, Context.AdmissionDateTime.Value.ToString("g")) : I18N.S29AdmissionInfo(Context.ResponsibleWard.GetAvdeling().OrganisationName, Context.AdmissionDateTime.Value.ToString("g")), HasBeenAllowed = false, ShowAlert = false });
                }
                else if (Context.Patient?.LastReceivedAdmissionDateTime != null
                         && Context.Patient.LastReceivedAdmissionDateTime.Value > clock.Now.AddDays(Context.AdmissionDischargeAlertTimeoutInDays * -1)
                         && Context.AdmissionHospitalAndCurrentInstBelongToSameBranch)
                {
                    // An admission counts while it is later than now minus
                    // AdmissionDischargeAlertTimeoutInDays. With a timeout of 7, one received 3
                    // days ago is shown and one received 8 days ago is not. The same ward-word
                    // test picks the text variant.
                    Issues.Add(new PatientStatusFlagging { Text = Context.Patient.AdmissionOrganization.ToLower().Contains(I18N.S29Ward.ToLower()) ? I18N.S29AdmissionInfoNoWardInsideTimeout(Context.Patient.AdmissionOrganization) : I18N.S29AdmissionInfoInsideTimeout(Context.Patient.AdmissionOrganization), HasBeenAllowed = false, ShowAlert = false });
                }
                else if (Context.ResponsibleWard != null)
                {
                    Issues.Add(new PatientStatusFlagging { Text = Context.ResponsibleWard.GetAvdeling().OrganisationName, HasBeenAllowed = false, ShowAlert = false });
                }
            }
            // The confirmation entry depends only on institution support, not on the configuration
            // switch.
            if (vibConfEnabled)
            {
                AddAdmissionConfirmation(Context.LatestVibConfirmation);
            }
            if (Context?.LastMedicationReviewDateTime != null)
            {
                Issues.Add(new PatientStatusFlagging { Text = I18N.S29LastMedicationReviewDate(I18N.ShortDate(Context.LastMedicationReviewDateTime.Value)), HasBeenAllowed = false, ShowAlert = false });
            }
        }

        /// <summary>
        /// Maps each listed confirmation type to its localised text, using the short date and time
        /// of ConfirmationTimestamp. A null confirmation or an unlisted type still adds an entry,
        /// with null Text.
        /// </summary>
        private void AddAdmissionConfirmation(VibConfirmation vibConfirmation)
        {
            string confirmationText = null;
            if (vibConfirmation != null)
            {
                if (vibConfirmation.ConfirmationType == VibConfirmation.VibConfirmationType.Admission)
                {
                    confirmationText = I18N.S29AdmissionVibConfirmed(I18N.ShortDateTime(vibConfirmation.ConfirmationTimestamp));
                }
                else if (vibConfirmation.ConfirmationType == VibConfirmation.VibConfirmationType.PreliminaryAdmission)
                {
                    confirmationText = I18N.S29PreliminaryAdmissionVibConfirmed(I18N.ShortDateTime(vibConfirmation.ConfirmationTimestamp));
                }
                else if (vibConfirmation.ConfirmationType == VibConfirmation.VibConfirmationType.Discharge)
                {
                    confirmationText = I18N.S29DischargeVibConfirmed(I18N.ShortDateTime(vibConfirmation.ConfirmationTimestamp));
                }
                else if (vibConfirmation.ConfirmationType == VibConfirmation.VibConfirmationType.OtherConfirmed)
                {
                    confirmationText = I18N.S29OtherVibConfirmed(I18N.ShortDateTime(vibConfirmation.ConfirmationTimestamp));
                }
                else if (vibConfirmation.ConfirmationType == VibConfirmation.VibConfirmationType.AfterMove)
                {
                    confirmationText = I18N.S29AfterChangeConfirm(I18N.ShortDateTime(vibConfirmation.ConfirmationTimestamp));
                }
            }
            Issues.Add(new PatientStatusFlagging { Text = confirmationText, HasBeenAllowed = false, ShowAlert = false });
        }

        /// <summary>
        /// CanOpenJournal blocks a second open. It is cleared before navigating and set again only
        /// in the callback passed after the initializer.
        /// </summary>
        public void OpenAkJournal()
        {
            if (CanOpenJournal)
            {
                CanOpenJournal = false;
                navigator.NavigateTo<S92AkJournalHistoricViewModel>(provider.For<S92AkJournalHistoricViewModel>(), 
                    vm => vm.InitializeJournal(), 
                    vm => { CanOpenJournal = true; }, 
                    false);
            }
        }

        /// <summary>
        /// Refused while S00 is busy. The edit view receives the same S00 and runs its
        /// multidose-doctor registration check during initialisation. The flag comes back in the
        /// closing callback.
        /// </summary>
        public void EditPatientInfo()
        {
            if (CanEditPatientInfo && !S00.ViewModelIsBusy)
            {
                CanEditPatientInfo = false;
                navigator.NavigateTo<S26UpdatePatientInformationViewModel>(provider.For<S26UpdatePatientInformationViewModel>(),
                    vm =>
                    {
                        vm.S00 = S00;
                        vm.CanRegisterAsMultiDoseDoctor();
                    },
                    vm => { CanEditPatientInfo = true; },
                    false);
            }
        }

        /// <summary>
        /// No guard flag is used here. The closing callback hands the comment view model to
        /// UpdateMultidoseMessageButtonStatus, so the button reflects the text left in it.
        /// </summary>
        public void InsertEditM25Comment()
        {
            navigator.NavigateTo<S89InsertEditGeneralCommentViewModel>(provider.For<S89InsertEditGeneralCommentViewModel>(),
                vm => vm.Initialize(),
                UpdateMultidoseMessageButtonStatus,
                false);
        }

        /// <summary>
        /// With a view model, the button state comes from its text, and a non-empty text also
        /// refreshes the signing queue counters of S00. With null, the state is fetched from the
        /// server for Context.Patient, which must then be non-null.
        /// </summary>
        private void UpdateMultidoseMessageButtonStatus(S89InsertEditGeneralCommentViewModel obj)
        {
            if (obj != null)
            {
                var text = obj.M25GeneralCommentText;
                HasMultidoseMessage = !string.IsNullOrEmpty(text);
                M25GeneralCommentButtonTooltip = HasMultidoseMessage ? I18N.S29EditM25GeneralComment : I18N.S29InsertM25GeneralComment;

                if (HasMultidoseMessage)
                {
                    S00.UpdateSigningQueueCounters(true);
                }
            }
            else
            {
                patientService.GetUnsentM25GeneralComment(Context.Patient.Id, ProcessUnsentM25Comments);
            }
        }
        
        /// <summary>
        /// A failed call, a null value or an empty message all count as no message. This can make
        /// the comments area visible but never hides it; hiding is left to
        /// SetMultidoseCommentState.
        /// </summary>
        private void ProcessUnsentM25Comments(IResult<PatientM25GeneralComment> result)
        {
            HasMultidoseMessage = result.Successful && result.Value != null && !string.IsNullOrEmpty(result.Value.Message);
            M25GeneralCommentButtonTooltip = HasMultidoseMessage ? I18N.S29EditM25GeneralComment : I18N.S29InsertM25GeneralComment;

            if (HasMultidoseMessage && Context.Patient?.IsPll == true)
            {
                MultidoseCommentsVisibility = Visibility.Visible;
            }
        }
        
        /// <summary>
        /// Both cave flags are cleared while the view is open, so neither command runs twice. On
        /// close, CanAddCave returns to its prior value and CanShowCave to true.
        /// </summary>
        public void ShowCave()
        {
            if (CanShowCave)
            {
                bool initAddCave = CanAddCave;
                CanShowCave = false;
                CanAddCave = false;
                navigator.NavigateTo<S25RegisterCaveViewModel>(provider.For<S25RegisterCaveViewModel>(), null,
                    vm =>
                    {
                        CanAddCave = initAddCave;
                        CanShowCave = true;
                    },
                    false);
            }
        }

        /// <summary>
        /// The initializer given to provider.For copies the selected medication's ids into the view
        /// model. It reads Context.SelectedMedication without a null check, so a medication must be
        /// selected when this runs.
        /// </summary>
        public void AddCave()
        {
            if (CanAddCave)
            {
                bool initAddCave = CanAddCave;
                CanAddCave = false;
                CanShowCave = false;
                navigator.NavigateTo<S25RegisterCaveViewModel>(
                    provider.For<S25RegisterCaveViewModel>(vm =>
                    {
                        vm.LegemiddelMerkevareIdToOpen = Context.SelectedMedication.LegemiddelMerkevareId;
                        vm.LegemiddelPakningVarenummerToOpen = Context.SelectedMedication.LegemiddelpakningVarenummer;
                        vm.LegemiddelVirkestoffIdToOpen = Context.SelectedMedication.LegemiddelVirkestoffId;
                    }), 
                    null,
                    vm =>
                    {
                        CanAddCave = initAddCave;
                        CanShowCave = true;
                    },
                    false);
            }
        }

        /// <summary>
        /// Interactions are loaded by the view model's initializer; the closing callback does
        /// nothing.
        /// </summary>
        public void ShowHandledInteractions()
        {
            navigator.NavigateTo<S65HandledInteractionsViewModel>(provider.For<S65HandledInteractionsViewModel>(), 
                vm => vm.LoadInteractions(),
                vm => { },
                false);
        }
        /// <summary>
        /// Detaches the context handler and the samstemming listener, so this banner stops reacting
        /// to either after the main view closes.
        /// </summary>
        void IWantToBeNotifiedWhenMainViewHasClosed.RunAction(IContext context)
        {
            
            if (context != null)
            {     
                Context.PropertyChanged -= OnContextPropertyChanged;
            }
            samstemmingNotifier.UnRegisterListener(SamstemmingChanged);
        }
    }
}
