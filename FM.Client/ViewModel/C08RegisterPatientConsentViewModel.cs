/*
 * Backs a form where a user records that a patient gives or rejects Rf consent. The consent may
 * carry an expiry date, either from a configured interval or typed in, plus who gave it and
 * whether permission to receive M8 changes. Load must run first: it checks the context, then loads
 * the M8 state, the expire intervals, the given-by codes and the latest stored consent, in that
 * order, because the stored consent selects from the intervals and codes. Callbacks registered in
 * the constructor keep IsConsentGivenOrRejected, the given-by selection, IsSigningNeeded and
 * CanSave in step. Save, when something is dirty, gets an updated patient and an optional message,
 * signs and sends the message, then reports true or false to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.SmartCard;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using static FM.Common.DataModel.CodingSystems;
using ConsentGivenBy = FM.Common.ClientServerApi.ConsentGivenBy;

namespace FM.Client.ViewModel
{
    public class C08RegisterPatientConsentViewModel : ViewModelBase<C08RegisterPatientConsentViewModel>, IRegisterPatientConsent, IHaveDocumentsToSignUsingSmartCard
    {
        private readonly IM95PeriodsService m95PeriodsService;
        private readonly IConfigurationService configurationService;
        private readonly IClock clock;
        private readonly IPatientService patientService;
        private readonly IRfService rfService;

        /// <summary>
        /// Given and rejected are two independent flags; updateCanSave treats the consent as
        /// decided only when exactly one of them is true.
        /// </summary>
        private bool rfconsentgiven;
        public bool RfConsentGiven
        {
            get { return rfconsentgiven; }
            set
            {
                rfconsentgiven = value;
                RaisePropertyChanged(x => x.RfConsentGiven);
            }
        }

        private bool rfconsentrejected;
        public bool RfConsentRejected
        {
            get { return rfconsentrejected; }
            set
            {
                rfconsentrejected = value;
                RaisePropertyChanged(x => x.RfConsentRejected);
            }
        }

        /// <summary>
        /// Recomputed only inside updateCanSave as the XOR of the two consent flags, and checked by
        /// the first validation rule in the constructor.
        /// </summary>
        private bool isconsentgivenorrejected;
        public bool IsConsentGivenOrRejected
        {
            get { return isconsentgivenorrejected; }
            set
            {
                isconsentgivenorrejected = value;
                RaisePropertyChanged(x => x.IsConsentGivenOrRejected);
            }
        }

        /// <summary>
        /// Filled by GetUnsignedMessage before the save chain starts, and copied into the context
        /// once the server calls succeed.
        /// </summary>
        public PatientConsentInfo ConsentInfo
        {
            get; private set;
        }

        /// <summary>
        /// Becomes true when ExpireDate is set by anything other than selecting an interval, and is
        /// also forced true when a stored consent is loaded.
        /// </summary>
        private bool isexpiredateexplicit;
        public bool IsExpireDateExplicit
        {
            get { return isexpiredateexplicit; }
            set
            {
                isexpiredateexplicit = value;
                RaisePropertyChanged(x => x.IsExpireDateExplicit);
            }
        }

        private DateTime? expiredate;
        public DateTime? ExpireDate
        {
            get { return expiredate; }
            set
            {
                expiredate = value;
                RaisePropertyChanged(x => x.ExpireDate);
            }
        }

        /// <summary>
        /// Guard that is true while an interval selection writes ExpireDate, so ExpireDateChanged
        /// does not mark that date as explicit and interval change handling does not re-enter
        /// itself.
        /// </summary>
        private bool isSettingExpireInterval;
        private IList<ExpireInterval> expireintervals;
        public IList<ExpireInterval> ExpireIntervals
        {
            get { return expireintervals; }
            set
            {
                expireintervals = value;
                RaisePropertyChanged(x => x.ExpireIntervals);
            }
        }

        /// <summary>
        /// Index 0 is always a placeholder with code -1 and a null Description, inserted by
        /// LoadConsentGivenByCodes; CanSave rejects it whenever a given-by choice is required.
        /// </summary>
        private IList<ConsentGivenByCode> consentgivenby;
        public IList<ConsentGivenByCode> ConsentGivenBy
        {
            get { return consentgivenby; }
            set
            {
                consentgivenby = value;
                RaisePropertyChanged(x => x.ConsentGivenBy);
            }
        }

        private ConsentGivenByCode selectedconsentgivenby;
        public ConsentGivenByCode SelectedConsentGivenBy
        {
            get { return selectedconsentgivenby; }
            set
            {
                selectedconsentgivenby = value;
                RaisePropertyChanged(x => x.SelectedConsentGivenBy);
            }
        }

        private string lastrfconsenttext;
        public string LastRfConsentText
        {
            get { return lastrfconsenttext; }
            set
            {
                lastrfconsenttext = value;
                RaisePropertyChanged(x => x.LastRfConsentText);
            }
        }

        private string lastm8consenttext;
        public string LastM8ConsentText
        {
            get { return lastm8consenttext; }
            set
            {
                lastm8consenttext = value;
                RaisePropertyChanged(x => x.LastM8ConsentText);
            }
        }

        private string m8message;
        public string M8Message
        {
            get { return m8message; }
            set
            {
                m8message = value;
                RaisePropertyChanged(x => x.M8Message);
            }
        }

        private bool usetimelimitedregistration;
        public bool UseTimeLimitedRegistration
        {
            get { return usetimelimitedregistration; }
            set
            {
                usetimelimitedregistration = value;
                RaisePropertyChanged(x => x.UseTimeLimitedRegistration);
            }
        }

        private bool ispermissiontoreceivem8visible;
        public bool IsPermissionToReceiveM8Visible
        {
            get { return ispermissiontoreceivem8visible; }
            set
            {
                ispermissiontoreceivem8visible = value;
                RaisePropertyChanged(x => x.IsPermissionToReceiveM8Visible);
            }
        }

        private bool canchangepermissiontoreceivem8;
        public bool CanChangePermissionToReceiveM8
        {
            get { return canchangepermissiontoreceivem8; }
            set
            {
                canchangepermissiontoreceivem8 = value;
                RaisePropertyChanged(x => x.CanChangePermissionToReceiveM8);
            }
        }

        /// <summary>
        /// Setting this subscribes the signer's CanSignChanged to updateCanSave, and the
        /// IsSigningNeeded callback dereferences it without a null check, so it must be assigned
        /// before IsSigningNeeded can change.
        /// </summary>
        private ISignDocumentsUsingSmartCard smartcarddocumentsigner;
        public ISignDocumentsUsingSmartCard SmartCardDocumentSigner
        {
            get { return smartcarddocumentsigner; }
            set
            {
                smartcarddocumentsigner = value;
                RaisePropertyChanged(x => x.SmartCardDocumentSigner);
            }
        }

        private bool permissiontoreceivem8;
        public bool PermissionToReceiveM8
        {
            get { return permissiontoreceivem8; }
            set
            {
                permissiontoreceivem8 = value;
                RaisePropertyChanged(x => x.PermissionToReceiveM8);
            }
        }

        /// <summary>
        /// True while the M8 permission differs from the value loaded in InitM8ConsentInfo; its
        /// callback enables or disables the smart card signer to match.
        /// </summary>
        private bool issigningneeded;
        public bool IsSigningNeeded
        {
            get { return issigningneeded; }
            set
            {
                issigningneeded = value;
                RaisePropertyChanged(x => x.IsSigningNeeded);
            }
        }

        private bool cansave;
        /// <summary>
        /// Raised from the CanSave property callback, so listeners hear about every assignment that
        /// raises a CanSave change.
        /// </summary>
        public event EventHandler CanSaveChanged;
        public bool CanSave
        {
            get { return cansave; }
            set
            {
                cansave = value;
                RaisePropertyChanged(x => x.CanSave);
            }
        }

        /// <summary>
        /// Reentrancy guard for updateCanSave, which sets SelectedConsentGivenBy and, through the
        /// default interval, ExpireDate, whose own callbacks would call updateCanSave again.
        /// </summary>
        private bool isDoingUpdateCanRegister;
        /// <summary>
        /// Snapshot of the loaded values; the Has...Changed properties compare the current state
        /// against these to decide what is dirty and what Save sends.
        /// </summary>
        private bool originalPermissionToReceiveM8;
        private bool? originalRfConsentGiven;
        private IContext context;
        private DateTime? originalExpireDate;
        /// <summary>
        /// Mirrors IsPermissionDirty after each updateCanSave run; while it is false, the next
        /// change that makes permissions dirty picks a default given-by code.
        /// </summary>
        private bool shouldselectgivenby;
        public bool ShouldSelectGivenBy
        {
            get { return shouldselectgivenby; }
            set
            {
                shouldselectgivenby = value;
                RaisePropertyChanged(x => x.ShouldSelectGivenBy);
            }
        }

        /// <summary>
        /// Stored by Save and called with true or false at whichever step the asynchronous save
        /// chain ends.
        /// </summary>
        private Action<bool> saveCallbackAction;
        private ConsentGivenBy originalConsentGivenBy;
        private string rfgroupboxheadertext;
        /// <summary>
        /// Upper limit on days from today for the expiry date; null means IsExpireDateValid applies
        /// no upper limit.
        /// </summary>
        private int? maxExpireIntervalDays;

        public string RfGroupboxHeaderText
        {
            get { return rfgroupboxheadertext; }
            set
            {
                rfgroupboxheadertext = value;
                RaisePropertyChanged(x => x.RfGroupboxHeaderText);
            }
        }
        public C08RegisterPatientConsentViewModel(IM95PeriodsService m95PeriodsService, IConfigurationService configurationService, IClock clock, IPatientService patientService, IRfService rfService)
        {
            this.m95PeriodsService = m95PeriodsService;
            this.configurationService = configurationService;
            this.clock = clock;
            this.patientService = patientService;
            this.rfService = rfService;

            //Callback is called when a property is changed. Checks the original values against the current to see if anything has changed
            CallbackFor(x => x.ExpireDate).Is(ExpireDateChanged);
            // Example: M8 permission loaded as false and the user ticks it, so IsSigningNeeded
            // becomes true and the next callback enables the signer.
            CallbackFor(x => x.PermissionToReceiveM8).Is(() => { IsSigningNeeded = PermissionToReceiveM8 != originalPermissionToReceiveM8; });
            CallbackFor(x => x.IsSigningNeeded).Is(() => { SmartCardDocumentSigner.IsEnabled = IsSigningNeeded; });

            // Recomputes the consent state and CanSave; it is registered on every property that
            // affects whether the form can be saved.
            Action updateCanSave = () =>
            {
                //Wrap this in a if to avoid neverending loop
                if (!isDoingUpdateCanRegister)
                {
                    //Checks if the consent has been given or rejected.
                    IsConsentGivenOrRejected = RfConsentGiven ^ RfConsentRejected;
                    isDoingUpdateCanRegister = true;
                    try
                    {
                        //Select the default given by when a permission has changed.
                        if (!ShouldSelectGivenBy && IsPermissionDirty)
                        {
                            // Runs only on the change into a dirty state, so a code the user picks
                            // later is not overwritten; with no IsDefault code it falls back to
                            // the first entry, the placeholder.
                            SelectedConsentGivenBy = ConsentGivenBy.FirstOrDefault(x => x.IsDefault) ?? ConsentGivenBy.First();
                        }
                        //Checks if we should select a given by
                        ShouldSelectGivenBy = IsPermissionDirty;

                        //If the rf consent is given, but no extra setting is selected, we will use the default value
                        if (RfConsentGiven && !ExpireDate.HasValue)
                        {
                            // Selecting the default interval makes ExpireIntervalOnPropertyChanged
                            // set ExpireDate; the nested updateCanSave returns at once because of
                            // the guard, and the CanSave below then sees the new date.
                            SetDefaultExpireInterval();
                        }
                        // Example: consent given, time-limited, M8 hidden, permissions dirty and
                        // the placeholder selected; the first, second and fourth clauses can pass,
                        // but the given-by clause fails until a code with a description is chosen.
                        // For a rejection, the given-by clause passes through !RfConsentGiven.
                        CanSave = IsConsentGivenOrRejected
                                  && (!IsPermissionToReceiveM8Visible || !IsSigningNeeded || SmartCardDocumentSigner.CanSign)
                                  && ((SelectedConsentGivenBy != null && !string.IsNullOrEmpty(SelectedConsentGivenBy.Description)) || (!RfConsentGiven || !ShouldSelectGivenBy))
                                  && (!UseTimeLimitedRegistration || !RfConsentGiven || (ExpireDate.HasValue && IsExpireDateValid()));
                    }
                    finally
                    {
                        isDoingUpdateCanRegister = false;
                    }
                }

            };

            CallbackFor(x => x.SmartCardDocumentSigner).Is(() =>
            {
                // Lets a card that becomes able to sign re-evaluate CanSave without any other
                // property changing.
                SmartCardDocumentSigner.CanSignChanged += (obj, arg) => updateCanSave();
            });
            CallbackFor(x => x.RfConsentGiven).Is(updateCanSave);

            //If RfConsent is removed then we remove the expiredate
            CallbackFor(x => x.RfConsentGiven).Is(() =>
            {
                // Setting ExpireDate to null raises its change, so ExpireDateChanged clears the
                // interval selection and updateCanSave runs again.
                if (!RfConsentGiven)
                    ExpireDate = null;
            });

            //If the RfConsent is rejected then we remove the expire date
            CallbackFor(x => x.RfConsentRejected).Is(() => { expiredate = null; IsExpireDateExplicit = false; }).Is(updateCanSave);
            CallbackFor(x => x.PermissionToReceiveM8).Is(updateCanSave);
            CallbackFor(x => x.ExpireDate).Is(updateCanSave);

            //If the update for can save is called we will update the canSave event.
            CallbackFor(x => x.CanSave).Is(() =>
            {
                if (CanSaveChanged != null)
                {
                    CanSaveChanged(this, new EventArgs());
                }
            });
            CallbackFor(x => x.SelectedConsentGivenBy).Is(updateCanSave);

            RuleFor(x => x.IsConsentGivenOrRejected).Must(x => x).WithMessage(I18N.C08ConsentGivenInconclusive, false);

            // A given consent needs a date; the null case is caught here because IsExpireDateValid
            // treats a missing date as valid.
            RuleFor(x => x.ExpireDate).DependsOn(x => x.RfConsentGiven).DependsOn(x => RfConsentRejected).When(x => RfConsentGiven).Must(x => ExpireDate.HasValue).WithMessage(I18N.C08MustSpecifyExpireDate, false);
            // A date on or before today always fails IsExpireDateValid, because today is never
            // later than the current time, so this case shows the negative-interval message.
            RuleFor(x => x.ExpireDate).DependsOn(x => x.RfConsentGiven).DependsOn(x => RfConsentRejected).When(x => ExpireDate.HasValue && ExpireDate.Value <= clock.Today).Must(x => IsExpireDateValid()).WithMessage(() => I18N.C08ExpireIntervalMustNotBeNegative);
            // A future date fails only when it passes the limit. Example: with a maximum of 365
            // days, today plus 400 days shows the too-large message with 365.
            RuleFor(x => x.ExpireDate).DependsOn(x => x.RfConsentGiven).DependsOn(x => RfConsentRejected).When(x => ExpireDate.HasValue && ExpireDate.Value > clock.Today).Must(x => IsExpireDateValid()).WithMessage(() => I18N.C08ExpireIntervalTooLarge(maxExpireIntervalDays.GetValueOrDefault()));
        }
        /// <summary>
        /// The M8 part counts only when the M8 controls are visible and a patient is loaded.
        /// </summary>
        public bool IsPermissionDirty { get { return HasPermissionToQueryRfChanged || HasPermissionToReceiveM8Changed; } }

        /// <summary>
        /// Save skips every server call and reports true when this is false.
        /// </summary>
        public bool IsDirty { get { return IsPermissionDirty || HasConsentGivenByChanged; } }

        /// <summary>
        /// The lower bound uses the current time and the upper bound uses today plus the maximum
        /// days. Example: with 30 days, today plus 30 passes and today plus 31 fails.
        /// </summary>
        private bool IsExpireDateValid()
        {
            bool result;
            if (ExpireDate.HasValue)
            {
                result = ExpireDate.Value > clock.Now;
                if (result && maxExpireIntervalDays.HasValue)
                {
                    result &= ExpireDate.Value <= clock.Today.AddDays(maxExpireIntervalDays.Value);
                }
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Reacts only to date changes that do not come from an interval: a typed date is marked
        /// explicit, and a cleared date deselects every interval.
        /// </summary>
        private void ExpireDateChanged()
        {
            //If we are not setting the expired date based on the interval
            if (!isSettingExpireInterval)
            {
                //If the given exprie date has a value
                if (ExpireDate.HasValue)
                {
                    //We check if it is an extra value.
                    IsExpireDateExplicit = true;
                }
                else
                //Else the expire date is not explicit and all expire intervals are unselected
                {
                    IsExpireDateExplicit = false;
                    foreach (var expireInterval in ExpireIntervals) expireInterval.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Throws an ArgumentException naming the first missing item, checked in the order context,
        /// patient, institution.
        /// </summary>
        public void Load(IContext context)
        {
            var missing =
            (
                context == null ? "Context"
                : context.Patient == null ? "Patient"
                : context.ResponsibleInstitution == null ? "Institution"
                : null
            );
            if (!string.IsNullOrWhiteSpace(missing))
            {
                throw new ArgumentException(string.Format("{0} is missing", missing));
            }

            this.context = context;

            InitM8ConsentInfo();

            RfGroupboxHeaderText = context.LocalOrganizationIsHospital ? I18N.C08RfHospitalHeader : I18N.C08RfFastlegeHeader;
            //Checks if we are using a timelimited consent.
            UseTimeLimitedRegistration = configurationService.UseTimeLimitedRfLookupConsent();
            var institutionId = context.ResponsibleInstitution.InstitutionId;

            // Intervals and given-by codes must exist before LoadCurrentRfConsent, which selects
            // among them.
            LoadRfConsentPeriodsConfiguration(institutionId);
            LoadConsentGivenByCodes(institutionId);
            LoadCurrentRfConsent(context.Patient, institutionId);
   
        }

        // Do not touch!
        private void InitM8ConsentInfo()
        {
            // M8 controls show only when Rf is available, the patient has a FastlegeHprId equal to
            // the user's HprId, and the patient is not flagged HasNoFnrAndDnr.
            var patient = context.Patient;
            IsPermissionToReceiveM8Visible = context.IsRfAvailable
                                             && context.Patient.FastlegeHprId != null
                                             && context.Patient.FastlegeHprId == context.User.HprId
                                             && !context.Patient.Patient.HasNoFnrAndDnr;

            CanChangePermissionToReceiveM8 = context.IsRfAvailable && context.UserIsGpForPatient;

            // Load M8 consent info
            if (patient != null && context.User != null)
            {
                // Permission counts as held only when the flag is true and a date is recorded, so
                // a true flag with no date loads as false.
                originalPermissionToReceiveM8 = patient.PermissionToReceiveM8 == true && patient.PermissionToReceiveM8Date != null;
                PermissionToReceiveM8 = originalPermissionToReceiveM8;

                // Last M8 consent: {0}, PermissionToReceiveM8Date
                LastM8ConsentText = !PermissionToReceiveM8 || patient.PermissionToReceiveM8 == null ? null
                    : I18N.C08LastM8ConsentText(patient.PermissionToReceiveM8Date.HasValue ? patient.PermissionToReceiveM8Date.Value.ToShortDateString() : "");
            }
        }
        // Do not touch this code!
        private void LoadCurrentRfConsent(PatientItem patient, Guid institutionId)
        {
            // With no stored consent, everything resets to an undecided state; otherwise the two
            // consent flags are set as opposites, so IsConsentGivenOrRejected starts true.
            var consentInfo = m95PeriodsService.GetLatestPatientConsentInfo(patient.Id, institutionId, false);

            if (consentInfo == null)
            {
                originalRfConsentGiven = null;
                originalExpireDate = null;
                RfConsentGiven = false;
                RfConsentRejected = false;
                ExpireDate = null;
                IsExpireDateExplicit = false;
                LastRfConsentText = "";
            }
            else
            {
                originalRfConsentGiven = consentInfo.IsConsentGiven;
                originalExpireDate = consentInfo.ExpireDate;
                originalConsentGivenBy = consentInfo.GivenBy;
                RfConsentGiven = consentInfo.IsConsentGiven;
                RfConsentRejected = !consentInfo.IsConsentGiven;
                ExpireDate = consentInfo.ExpireDate;
                // Explicit ExpireDate being false would indicate that the ExpireDate belongs to one specific expire interval
                // This will be handled at the form,
                IsExpireDateExplicit = true;
                LastRfConsentText = GetLastRfConsentText(consentInfo);

                // Selects the given-by entry whose code matches the stored one, falling back to
                // the placeholder when none is stored or none matches.
                SelectedConsentGivenBy = originalConsentGivenBy == null ? ConsentGivenBy.First() :
                    ConsentGivenBy.FirstOrDefault(c => c.Code == originalConsentGivenBy.Code) ?? ConsentGivenBy.First();

                // Select the appropriate expireinterval
                if (consentInfo.IsConsentGiven)
                {
                    // Marks the interval whose expiry, calculated from the registration date,
                    // equals the stored expiry date; when nothing matches, no interval is
                    // selected.
                    ExpireInterval checkExpireInterval = ExpireIntervals.FirstOrDefault(i => consentInfo.DateRegistered.HasValue && i.CalculateExpireDate(consentInfo.DateRegistered.Value) == consentInfo.ExpireDate);
                    if (checkExpireInterval != null)
                    {
                        checkExpireInterval.IsSelected = true;
                    }
                }
            }
        }
        /// <summary>
        /// Only applies to time-limited registration. A configured default interval is selected,
        /// which fills ExpireDate; without a default, the date is marked explicit so the user must
        /// enter it.
        /// </summary>
        private void SetDefaultExpireInterval()
        {
            //Checks if we should use the time limited settings.
            if (UseTimeLimitedRegistration)
            {
                var interval = ExpireIntervals.FirstOrDefault(interval1 => interval1.IsDefault);
                if (interval != null)
                {
                    interval.IsSelected = true;
                }
                //Else we mark the expire date as explicit
                else if (!isSettingExpireInterval)
                {
                    isSettingExpireInterval = true;
                    try
                    {
                        IsExpireDateExplicit = true;
                    }
                    finally
                    {
                        isSettingExpireInterval = false;
                    }
                }
            }
        }
        //Do not touch this code
        private string GetLastRfConsentText(PatientConsentInfo consentInfo)
        {
            string text;
            if (consentInfo.IsConsentGiven)
            {
                if (consentInfo.DateRegistered.HasValue)
                {
                    text = consentInfo.ExpireDate.HasValue
                        ? I18N.C08LastRfConsentTextWithTime(consentInfo.DateRegistered.Value.ToShortDateString(), consentInfo.ExpireDate.Value.ToShortDateString())
                        : I18N.C08LastRfConsentTextNoExpireTime(consentInfo.DateRegistered.Value.ToShortDateString());
                }
                else
                {
                    text = I18N.C08LastRfConsentTextNoDates;
                }
            }
            else
            {
                var dateRegistered = consentInfo.DateRegistered.HasValue ? consentInfo.DateRegistered.Value.ToShortDateString() : "";
                text = I18N.C08LastRejectedText(dateRegistered);
                if (consentInfo.GivenBy != null && !string.IsNullOrEmpty(consentInfo.GivenBy.Description))
                {
                    text += "\n" + I18N.C08LastRejectedByText(consentInfo.GivenBy.Description.ToLower());
                }
            }
            return text;
        }

        /// <summary>
        /// Maps the service codes, inserts the placeholder at index 0 and selects it, so no real
        /// code is chosen until load or the user sets one.
        /// </summary>
        private void LoadConsentGivenByCodes(Guid institutionId)
        {
            var given = m95PeriodsService.LoadAllCodesForConsentGivenBy(institutionId);

            ConsentGivenBy = given.Select(x => new ConsentGivenByCode(x.Code, x.Description, x.IsDefault)).ToList();
            ConsentGivenBy.Insert(0, new ConsentGivenByCode(-1, null, false));
            SelectedConsentGivenBy = ConsentGivenBy.First();
        }

        //Loads the configuration
        private void LoadRfConsentPeriodsConfiguration(Guid institutionId)
        {
            // Marks the interval whose Id matches the configured default period and hooks every
            // interval's change events before publishing the list and the maximum days.
            var configuration = m95PeriodsService.LoadConfiguration(institutionId);

            //Here we make the interval
            var intervals = new List<ExpireInterval>();

            foreach (var item in configuration.Items)
            {
                var isSelectedDefault = configuration.DefaultPeriod != null && item.Id == configuration.DefaultPeriod.Id;
                var interval = new ExpireInterval(item.Id, item.Text, item.Count, item.PeriodType, isSelectedDefault);
                interval.PropertyChanged += ExpireIntervalOnPropertyChanged;
                intervals.Add(interval);
            }
            ExpireIntervals = intervals;
            maxExpireIntervalDays = configuration.MaxLengthOfM95Period;
        }

        /// <summary>
        /// Acts only when an interval's IsSelected becomes true and then sets ExpireDate from
        /// today; deselection leaves the date alone. The guard also keeps ExpireDateChanged from
        /// treating the date as explicit.
        /// </summary>
        private void ExpireIntervalOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (!isSettingExpireInterval)
            {
                isSettingExpireInterval = true;
                try
                {
                    if (sender is ExpireInterval && propertyChangedEventArgs.PropertyName == "IsSelected")
                    {
                        var expireInterval = sender as ExpireInterval;
                        if (expireInterval.IsSelected)
                        {
                            ExpireDate = expireInterval.CalculateExpireDate(clock.Today);
                        }
                    }
                }
                finally
                {
                    isSettingExpireInterval = false;
                }
            }
        }

        /// <summary>
        /// The callback is stored rather than passed along because the save runs as a chain of
        /// asynchronous callbacks that ends in SignMessage, SendMessage or
        /// DoneRegisteringPermissionToReceiveM8.
        /// </summary>
        public void Save(Action<bool> callback)
        {
            if (IsDirty)
            {
                saveCallbackAction = callback;
                GetUnsignedMessage();
            }
            else
            {
                callback(true);
            }
        }

        /// <summary>
        /// Signs the message with the smart card off the calling thread and hands the same element
        /// to the callback, wrapped in a result.
        /// </summary>
        private void DoBackgroundSign(MsgHead element, Action<IResult<MsgHead>> callback)
        {
            ExecuteInBackground(() =>
            {
                SmartCardDocumentSigner.Sign(element, true);
                return element;
            }, callback, true);
        }

        /// <summary>
        /// A change to the Rf permission or the given-by code creates a new consent stamped now,
        /// with an expiry only under time-limited registration. A change to M8 alone reuses the
        /// consent already in the context.
        /// </summary>
        private void GetUnsignedMessage()
        {
            PatientConsentInfo consentInfo;
            if (HasPermissionToQueryRfChanged || HasConsentGivenByChanged)
            {
                consentInfo = new PatientConsentInfo
                {
                    DateRegistered = clock.Now,
                    ExpireDate = UseTimeLimitedRegistration ? ExpireDate : null,
                    GivenBy = new ConsentGivenBy(SelectedConsentGivenBy.Code, SelectedConsentGivenBy.Description, false),
                    InstitutionId = context.ResponsibleInstitution.InstitutionId,
                    IsConsentGiven = RfConsentGiven,
                    RegisteredBy = context.User.Id
                };
            }
            else
            {
                consentInfo = context.PatientConsentToQueryRf;
            }
            ConsentInfo = consentInfo;
            // The code is formatted with the current culture; for example, code 3 is sent as the
            // value "3" with the entry's description.
            var givenByCode = new CodedString
            {
                V = SelectedConsentGivenBy.Code.ToString(CultureInfo.CurrentCulture),
                DN = SelectedConsentGivenBy.Description
            };
            patientService.UpdatePatientQueryRfPermissionAndGetM241(context.Patient.Id, ConsentInfo, context.ResponsibleWard, HasPermissionToReceiveM8Changed, PermissionToReceiveM8, givenByCode, SignMessage);
        }       
        /// <summary>
        /// On success the returned patient and the new consent replace the context's copies. A
        /// returned message still has to be signed and sent, while no message finishes the save as
        /// successful. A failed or empty result reports false.
        /// </summary>
        private void SignMessage(IResult<Tuple<PatientItem, XElement>> result)
        {
            if (result.Successful && result.Value != null)
            {
                var patient = result.Value.Item1;
                var element = result.Value.Item2 != null ? ((MsgHead) result.Value.Item2) : null;
                if (patient != null)
                {
                    context.Patient = patient;
                    context.PatientConsentToQueryRf = ConsentInfo;
                }
                if (element != null)
                {
                    DoBackgroundSign(element, SendMessage);
                }
                else
                {
                    context.PatientConsentToQueryRf = ConsentInfo;
                    saveCallbackAction(true);
                }
            }
            else
            {
                saveCallbackAction(false);
            }
        }


        /// <summary>
        /// A failure while signing ends the save with false and nothing is sent.
        /// </summary>
        private void SendMessage(IResult<MsgHead> result)
        {
            if (result.Successful)
            {
                rfService.SendPatientPermissionRegistration(result.Value, DoneRegisteringPermissionToReceiveM8);
            }
            else
            {
                saveCallbackAction(false);
            }
        }

        /// <summary>
        /// The returned patient replaces the context's patient. A SvarSamtykke answer of Rejected
        /// shows the reason's DN text, or an empty one, and reports false. A null patient reports
        /// false, and a failed call shows the Rf error message and reports false.
        /// </summary>
        private void DoneRegisteringPermissionToReceiveM8(IResult<PatientItem> result)
        {
            if (result.Successful)
            {
                if (result.Value != null)
                {
                    context.Patient = result.Value;
                    context.PatientConsentToQueryRf = ConsentInfo;
                    if (result.Value.SvarSamtykke.Svar == SvarSamtykkeSvar.Rejected)
                    {
                        var text = string.Empty;
                        if (result.Value.SvarSamtykke.Begrunnelse != null
                            && result.Value.SvarSamtykke.Begrunnelse.DN != null)
                        {
                            text = result.Value.SvarSamtykke.Begrunnelse.DN;
                        }
                        M8Message = I18N.C08PermissionRejected(text);
                        saveCallbackAction(false);
                    }
                    else
                    {
                        saveCallbackAction(true);
                    }
                }
                else
                {
                    saveCallbackAction(false);
                }
            }
            else
            {
                M8Message = I18N.C08RfErrorMessage;
                saveCallbackAction(false);
            }
        }

        /// <summary>
        /// Compares codes only when both the original and the selection exist, so a null original
        /// with a selected code counts as unchanged.
        /// </summary>
        private bool HasConsentGivenByChanged
        {
            get { return (originalConsentGivenBy != null && SelectedConsentGivenBy != null && originalConsentGivenBy.Code != SelectedConsentGivenBy.Code
                || originalConsentGivenBy == null && SelectedConsentGivenBy == null); }
        }

        /// <summary>
        /// Also used by GetUnsignedMessage to tell the patient service whether to register the M8
        /// permission.
        /// </summary>
        private bool HasPermissionToReceiveM8Changed
        {
            get { return IsPermissionToReceiveM8Visible && context != null && context.Patient != null && PermissionToReceiveM8 != originalPermissionToReceiveM8; }
        }

        /// <summary>
        /// Example: no stored consent and neither box ticked gives false, while a stored consent
        /// that is now rejected gives true. Any expiry difference also counts, with a null date
        /// compared as the default DateTime.
        /// </summary>
        private bool HasPermissionToQueryRfChanged
        {
            get { return
                ((originalRfConsentGiven != null || (RfConsentGiven || RfConsentRejected))
                 && (originalRfConsentGiven == null || originalRfConsentGiven.Value != RfConsentGiven))
                 || ExpireDate.GetValueOrDefault() != originalExpireDate.GetValueOrDefault(); }
        }
    }
}
