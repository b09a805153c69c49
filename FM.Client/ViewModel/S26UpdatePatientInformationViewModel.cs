/*
 * Shows and edits one patient's record in a popup: identities, addresses, telecom entries,
 * fastlege, foreigner and EEA data, PLO settings and multidose details. A context change or
 * InitializePatient asks IPatientService for the patient. The LoadPatient callback fills in nulls,
 * sets IsIntializing, builds the display collections and texts, then syncs the PLO and multidose
 * checkboxes from PatientItem. Checkbox callbacks write back into the shared PatientItem, but skip
 * prompts and service calls while IsIntializing is set. Save hides the popup, copies editable
 * addresses back, and closes or reshows it from the save callback.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Utilities;
using VALMEBEX.Client.Framework;

#endregion

namespace FM.Client.ViewModel
{
    #region

    // A context-aware popup view model that also answers context change requests. Context must
    // hold the user and patient before a load starts, and S00 must be set before
    // RegisterMultidoseDoctor runs, because both are read without null checks on those paths.
    [HelpContext(HelpContexts.ScreenS26)]
    #endregion

    public class S26UpdatePatientInformationViewModel : ContextAwareViewModelBase<S26UpdatePatientInformationViewModel>, IPopupViewModel, IContextChangeParticipant
    {
        #region Constructor

        /// <summary>
        /// Hides, shows and closes this popup around saves and multidose registration, and opens
        /// the message log screen.
        /// </summary>
        private readonly IViewNavigator navigator;
        /// <summary>
        /// Loads the patient with its deleted-VIB-item flag, pushes PLO info at once when a PLO
        /// checkbox changes, and saves the whole PatientItem.
        /// </summary>
        private readonly IPatientService patientService;
        /// <summary>
        /// Handed to PatientItem.GetMultidoseDoctor so the current multidose doctor is worked out
        /// against this clock.
        /// </summary>
        private readonly IClock clock;
        private readonly IUserService userService;
        /// <summary>
        /// Opens the PLO unit search used by ChoosePloUnit; a null result means nothing was picked.
        /// </summary>
        private readonly IS17SearchInHerPresenter s17Presenter;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        /// <summary>
        /// Does the actual multidose doctor registration or unregistration once the user has
        /// confirmed in RegisterMultidoseDoctor.
        /// </summary>
        private readonly IRegisterMultidoseDoctor registerMultidoseDoctor;
        /// <summary>
        /// Decides both whether registration is allowed at load time and whether the register
        /// button is visible.
        /// </summary>
        private readonly ICheckUserPrivilege checkUserPrivilege;
        /// <summary>
        /// Supplies the S39 view model instance that ShowMessageLog navigates to.
        /// </summary>
        private readonly IViewAndModelProvider provider;

        /// <summary>
        /// configurationService is read only here and is not kept, so the tab and checkbox
        /// visibilities below are fixed for the life of the instance.
        /// </summary>
        public S26UpdatePatientInformationViewModel(IViewNavigator navigator, IUserService userService, IS17SearchInHerPresenter s17Presenter,
                                                    IPatientService patientService, IClock clock, IConfigurationService configurationService, 
                                                    IMessageBoxPresenter messageBoxPresenter, IRegisterMultidoseDoctor registerMultidoseDoctor, 
                                                    ICheckUserPrivilege checkUserPrivilege, IViewAndModelProvider provider)
        {
            this.navigator = navigator;
            this.patientService = patientService;
            this.clock = clock;
            this.userService = userService;
            this.s17Presenter = s17Presenter;
            this.messageBoxPresenter = messageBoxPresenter;
            this.registerMultidoseDoctor = registerMultidoseDoctor;
            this.checkUserPrivilege = checkUserPrivilege;
            this.provider = provider;

            Title = I18N.S26Title;
            // The PLO tab is hidden when the local organization is itself PLO. OnContextChanged
            // relies on this value to pick the default tab index.
            PloTabVisibility = configurationService.LocalOrganizationIsPlo() ? Visibility.Collapsed : Visibility.Visible;
            PloEditingEnabled = configurationService.PatientPloEditingEnabled;
            // The exclude-from-medication-review box is shown only for a Fastlege organization.
            ExcludeFromMedicationVisibility = configurationService.LocalOrganizationIsFastlege() ? Visibility.Visible : Visibility.Collapsed;
            // Starts Hidden, and LoadPatient later sets it to Visible or Collapsed from the second
            // item of the load result.
            PatientHasDeletedVibItemVisibility = Visibility.Hidden;
            // Starts false, and only InitializePatient sets it true. That turns on the validation
            // rule registered at the end of the constructor.
            OpenedFromReportModule = false;

            // Municipal codes are sorted by DN, and a new empty CS is put at index 0 so the list
            // opens with a blank entry.
            MunicipalCodes = CodingSystems.MunicipalCodes.All.OrderBy(code => code.DN).ToList();
            MunicipalCodes.Insert(0, new FM.Common.DataModel.MsgHead.V2006_05_24.CS());

            // Country codes are sorted by DN. Then the entry with V "NO" is inserted at index 0,
            // and a blank CS is inserted ahead of it. For codes sorted as A, NO, S the result is
            // blank, NO, A, NO, S, so that entry appears twice. If no such code exists,
            // FirstOrDefault yields null and a null sits at index 1.
            CountryCodes = CodingSystems.CountryCodes.All.OrderBy(code => code.DN).ToList();
            CountryCodes.Insert(0, CountryCodes.Where(norway => norway.V == "NO").FirstOrDefault());
            CountryCodes.Insert(0, new FM.Common.DataModel.MsgHead.V2006_05_24.CS());

            // Ties each checkbox property to its handler. The handlers read IsIntializing, so the
            // values LoadPatient and RefreshPloDisplay assign do not cause prompts or service
            // calls.
            this.CallbackFor(x => x.IsCheckedPloManaged).Is(PloManagedUpdated);
            this.CallbackFor(x => x.IsCheckedPloManagedOther).Is(PloManagedOtherUpdated);
            // All three agreement radio properties share one handler, which works out which of
            // them is currently true.
            this.CallbackFor(x => x.IsCheckedMultidoseAgreementNo).Is(AgreementLevelUpdated);
            this.CallbackFor(x => x.IsCheckedMultidoseAgreementPlo).Is(AgreementLevelUpdated);
            this.CallbackFor(x => x.IsCheckedMultidoseAgreementPrivate).Is(AgreementLevelUpdated);
            this.CallbackFor(x => x.IsCheckedMultidoseAgreementPrivate).Is(AgreementLevelUpdated);
            // Copies the checkbox into PatientItem only after loading. LoadPatient sets this box
            // while IsIntializing is true and before PatientItem is assigned, so the stored value
            // is not written back during the load.
            this.CallbackFor(x => x.IsCheckedExcludeFromMedicationReview).Is(() =>
                                                                        {
                                                                            if (!IsIntializing && PatientItem != null)
                                                                            {
                                                                                PatientItem.ExcludeFromMedicationReview = IsCheckedExcludeFromMedicationReview;
                                                                            }
                                                                        });
            // When opened from the report module, the exclude-from-medication-review box must stay
            // checked; otherwise the rule reports S26ExcludeFormMedicationReviewInfo. The
            // predicate ignores its argument and reads the property directly.
            this.RuleFor(x => x.IsCheckedExcludeFromMedicationReview)
                .When(x => x.OpenedFromReportModule)
                .Must(x => IsCheckedExcludeFromMedicationReview)
                .WithMessage(I18N.S26ExcludeFormMedicationReviewInfo);
        }

        #endregion
        
        #region I25 DataBinding methodes.

        /// <summary>
        /// Handles a change of the PLO-managed checkbox. It acts only when PloInfo exists with a
        /// non-empty Id. Otherwise the change stays on the checkbox alone and RefreshPloDisplay is
        /// not run.
        /// </summary>
        private void PloManagedUpdated()
        {
            if (PatientItem.PloInfo != null && PatientItem.PloInfo.Id != Guid.Empty)
            {
                // Item1 tells whether the PLO unit is gone, either because it was already null or
                // because the user agreed to drop it. Item2 is true only when both PLO boxes are
                // now clear.
                var removPloInfoResult = RemovePloUnitIfNeeded();

                // Reverts the click when both boxes are clear and the user refused to remove the
                // existing unit. Example: the user unticks PLO-managed while Other is already
                // unticked and a unit is set, then answers No, which gives (false, true) and the
                // box is ticked again.
                if (!removPloInfoResult.Item1 && removPloInfoResult.Item2)
                {
                    IsCheckedPloManaged = !IsCheckedPloManaged;

                    return;
                }

                // This runs during initialization too, because RemovePloUnitIfNeeded then returns
                // (false, false). The model therefore always matches the checkbox after this
                // point.
                PatientItem.PloInfo.PloManaged = IsCheckedPloManaged;

                if (!IsIntializing)
                {
                    // PLO info is sent to the server right away, separately from Save, so
                    // cancelling the popup later does not undo it.
                    patientService.UpdatePloInfo(PatientItem);
                }

                // The negated first argument lets the alert go ahead only when PLO-managed has
                // just been ticked, Other is unticked and no unit is chosen.
                AlertUserToSelectAvdeling(!IsCheckedPloManaged, IsCheckedPloManagedOther);
                RefreshPloDisplay();
                // Only ticking PLO-managed, not unticking it, can lead to the multidose
                // registration prompt.
                if (IsCheckedPloManaged)
                {
                    OfferMultidoseRegistration();
                }
            }
        }

        /// <summary>
        /// Mirror of PloManagedUpdated for the with-another-contract checkbox. It writes
        /// WithAnotherContract instead of PloManaged and never offers multidose registration.
        /// </summary>
        private void PloManagedOtherUpdated()
        {
            if (PatientItem.PloInfo != null && PatientItem.PloInfo.Id != Guid.Empty)
            {
                var removPloInfoResult = RemovePloUnitIfNeeded();

                if (!removPloInfoResult.Item1 && removPloInfoResult.Item2)
                {
                    IsCheckedPloManagedOther = !IsCheckedPloManagedOther;

                    return;
                }

                PatientItem.PloInfo.WithAnotherContract = IsCheckedPloManagedOther;

                if (!IsIntializing)
                {
                    patientService.UpdatePloInfo(PatientItem);
                }

                // The negated second argument lets the alert go ahead only when Other has just
                // been ticked, PLO-managed is unticked and no unit is chosen.
                AlertUserToSelectAvdeling(IsCheckedPloManaged, !IsCheckedPloManagedOther);
                RefreshPloDisplay();
            }
        }

        /// <summary>
        /// Works out whether clearing the PLO boxes may go ahead, asking the user only when both
        /// boxes are clear and a unit is still set. A Yes answer clears PloUnit on the model at
        /// once. During initialization it returns (false, false) without asking. Callers have
        /// already checked that PloInfo is not null.
        /// </summary>
        private Tuple<bool, bool> RemovePloUnitIfNeeded()
        {
            if (IsIntializing)
            {
                return new Tuple<bool, bool>(false, false);
            }
            
            var ploUnitRemoved = PatientItem.PloInfo.PloUnit == null;
            var removePloInfo = false;
            
            // Example: PLO-managed is cleared and Other is still ticked. This branch is skipped
            // and the result is (unit is null, false), so the caller continues.
            if (!IsCheckedPloManaged && !IsCheckedPloManagedOther)
            {
                removePloInfo = true;

                if (!ploUnitRemoved)
                {
                    var userResponse = messageBoxPresenter.ShowQuestion(I18N.S26RemovePloUnitTitle, I18N.S26RemovePloUnitQuestion,
                                                                    MessageBoxButtons.Create(I18N.S26YesButton, I18N.S26NoButton));

                    // Button1 is the Yes button created just above. Any other answer leaves
                    // ploUnitRemoved false, so the caller reverts the checkbox.
                    if (userResponse == MessageBoxAction.Button1)
                    {
                        ploUnitRemoved = true;

                        if (PatientItem.PloInfo != null)
                        {
                            PatientItem.PloInfo.PloUnit = null;
                        }
                    }
                }
            }

            return new Tuple<bool, bool>(ploUnitRemoved, removePloInfo);
        }

        /// <summary>
        /// Prompts the user to pick a PLO unit (avdeling) when exactly one PLO box is ticked and no
        /// unit is set. It stays silent during initialization. Because &amp;&amp; binds tighter
        /// than ||, the last early-return clause reads as "PloInfo and its PloUnit are both
        /// present".
        /// </summary>
        private void AlertUserToSelectAvdeling(bool checkedPloManaged, bool checkedWithAnotherContract)
        {
            if (IsIntializing || checkedPloManaged || checkedWithAnotherContract || PatientItem.PloInfo != null && PatientItem.PloInfo.PloUnit != null)
            {
                return;
            }

            // After the early return this is true exactly when one of the two boxes is ticked.
            if ((IsCheckedPloManaged && !IsCheckedPloManagedOther) || (!IsCheckedPloManaged && IsCheckedPloManagedOther))
            {
                messageBoxPresenter.ShowNotification(I18N.S26AlertPloAvdelingShouldBeSelected);
            };
        }
        
        /// <summary>
        /// Sets the multidose agreement level from the first radio found true, checked in the order
        /// No, PLO, Private. No and Private clear PloManaged. PLO sets PloManaged true, creating
        /// PloInfo if needed, unless the patient is already PLO-managed or has another contract. If
        /// no radio is true, the level is left as it was. RefreshPloDisplay then copies the new
        /// PloManaged into IsCheckedPloManaged, whose registered handler is PloManagedUpdated.
        /// </summary>
        private void AgreementLevelUpdated()
        {
            if (IsIntializing)
            {
                return;
            }

            if (IsCheckedMultidoseAgreementNo)
            {
                PatientItem.MultidoseAgreementLevel = CodingSystems.MultidoseAgreement.Nei;

                if (PatientItem.PloInfo != null)
                {
                    PatientItem.PloInfo.PloManaged = false;
                }
            }
            else if (IsCheckedMultidoseAgreementPlo)
            {
                PatientItem.MultidoseAgreementLevel = CodingSystems.MultidoseAgreement.PLO;

                // Example: PloInfo exists with PloManaged false and WithAnotherContract null, so
                // PloManaged becomes true. With WithAnotherContract true, nothing changes.
                if (PatientItem.PloInfo == null || (!PatientItem.PloInfo.PloManaged && (!PatientItem.PloInfo.WithAnotherContract.HasValue || !PatientItem.PloInfo.WithAnotherContract.Value)))
                {
                    if (PatientItem.PloInfo == null)
                    {
                        PatientItem.PloInfo = new PloInfo();
                    }

                    PatientItem.PloInfo.PloManaged = true;
                }
            }
            else if (IsCheckedMultidoseAgreementPrivate)
            {
                PatientItem.MultidoseAgreementLevel = CodingSystems.MultidoseAgreement.Private;

                if (PatientItem.PloInfo != null)
                {
                    PatientItem.PloInfo.PloManaged = false;
                }
            }

            RefreshPloDisplay();
        }

        /// <summary>
        /// Starts the multidose registration prompt when there is a context, the patient is
        /// PLO-managed or has another contract, the user is the patient's GP, and the patient's
        /// current multidose doctor is missing, has no LocalUser, or has a different HprId from the
        /// user. PloInfo is not null-checked here; the only caller has already checked it.
        /// </summary>
        private void OfferMultidoseRegistration()
        {
            if (IsIntializing)
            {
                return;
            }
            
            var mustRegisterAsMultiDoseDoctor = Context != null && 
                                                (PatientItem.PloInfo.WithAnotherContract.HasValue && PatientItem.PloInfo.WithAnotherContract.Value ||
                                                PatientItem.PloInfo.PloManaged ) && 
                                                Context.UserIsGpForPatient && 
                                                (Context.Patient.CurrentMultidoseDoctor == null || Context.Patient.CurrentMultidoseDoctor.LocalUser == null || Context.Patient.CurrentMultidoseDoctor.LocalUser.HprId != Context.User.HprId);
            
            // RegisterMultidoseDoctor asks for confirmation itself, so this does not register
            // anyone on its own.
            if (mustRegisterAsMultiDoseDoctor)
            {
                RegisterMultidoseDoctor();
            }
        }
        #endregion

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
          //Is this user a GP for the patient set default Tab selection to Patient Card?
            PatientAutoConsentVisibility = Context.UserIsGpForPatient ? Visibility.Visible : Visibility.Collapsed;
            if (Context.UserIsGpForPatient)
            {
                SelectedTabIndex = 0;
            }
            else
            {
                // Non-GP users open on tab 1 when the PLO tab is visible, and on tab 2 when it is
                // collapsed.
                SelectedTabIndex = PloTabVisibility == Visibility.Visible?1:2;
            }
            
            if (newValue != null && newValue.IsInPatientContext)
            {
                // IsViewBusy is cleared by LoadPatient on failure or bad data, and otherwise by
                // the InitializeFastlege callback after its lookup returns.
                IsViewBusy = true;
                patientService.GetPatientWithVibItemDeletedStatus(newValue.Patient.Id, LoadPatient);
                // Runs before the patient has loaded; it depends only on Context and the consent
                // component.
                UpdateCanSave();

                AutomaticPatientConsent.Load(Context);
                // Save and Cancel remove this handler. Each context change into a patient adds it
                // again.
                AutomaticPatientConsent.CanSaveChanged += RegisterPatientConsentOnCanSaveChanged;
                
            }
        }

        /// <summary>
        /// Entry point from the report module. It sets OpenedFromReportModule before anything else
        /// so the exclude-from-review rule applies. Unlike OnContextChanged, it does not set
        /// IsViewBusy or change the selected tab.
        /// </summary>
        public void InitializePatient(IContext patientContext)
        {
            OpenedFromReportModule = true;
            Context = patientContext;
            patientService.GetPatientWithVibItemDeletedStatus(patientContext.Patient.Id, this.LoadPatient);
            UpdateCanSave();
            AutomaticPatientConsent.Load(Context);
            AutomaticPatientConsent.CanSaveChanged += RegisterPatientConsentOnCanSaveChanged;
        }

        /// <summary>
        /// Saving is allowed only when the context is not read-only and the consent component
        /// reports it can save. The consent component triggers this again through CanSaveChanged.
        /// </summary>
        void UpdateCanSave()
        {
            CanSave = !Context.IsReadOnly && AutomaticPatientConsent.CanSave;
        }

        void RegisterPatientConsentOnCanSaveChanged(object sender, EventArgs eventArgs)
        {
            UpdateCanSave();
        }

        /// <summary>
        /// Callback for the patient request. Item1 is the patient and Item2 drives the
        /// deleted-VIB-item notice. The collections the Initialize methods enumerate are replaced
        /// with empty ones when null, so those methods can loop without null checks. A failed
        /// result only gets an error message, and the previous display stays as it was.
        /// </summary>
        private void LoadPatient(IResult<Tuple<PatientItem,bool>> patientLoadResult)
        {
            if (!patientLoadResult.Successful)
            {
                IsViewBusy = false;
                patientLoadResult.ErrorMessage = I18N.S26UnableToLoadPatient;
                return;
            }
            

            var patient = patientLoadResult.Value.Item1;
            if (patient == null)
            {
                IsViewBusy = false;
                // A successful result with a null patient or a null inner Patient is treated as a
                // programming error and throws after releasing the busy state.
                throw new ArgumentException("patientLoadResult.Value");
            }

            if (patient.Patient == null)
            {
                IsViewBusy = false;
                throw new ArgumentException("patientLoadResult.Value.Patient");
            }

            if (patient.PatientAddress == null)
            {
                patient.PatientAddress = new List<Address>();
            }

            if (patient.Patient.Ident == null)
            {
                patient.Patient.Ident = new List<Ident>();
            }
            
            if (patient.PloInfo == null)
            {
                patient.PloInfo = new PloInfo();
            }

            // Set from here to the end so that the property assignments below, which trigger the
            // checkbox handlers, do not prompt the user or call services.
            IsIntializing = true;

            InitializePatientIdentities(patient);
            InitializePatientAddresses(patient);
            InitializePatientTelecom(patient);
            InitializeFastlege(patient);
            InitializeForeignerBlock(patient);
            
            // A null Frikort counts as no frikort.
            FrikortText = patient.Frikort.GetValueOrDefault(false) ? I18N.S26PatientHasFrikort : I18N.S26PatientHasNoFrikort;
            
            IsCheckedExcludeFromMedicationReview = patient.ExcludeFromMedicationReview;
            
            // Assigned after the exclude checkbox, so that checkbox's handler sees a null
            // PatientItem or IsIntializing and writes nothing.
            PatientItem = patient;
            PatientDateOfBirth = patient.Patient.DateOfBirthExtended.HasValue ? I18N.ShortDate(patient.Patient.DateOfBirthExtended.Value) : I18N.S26Unknown;
            // Looks up the nationality's V in the full country list. An unknown code gives a null
            // PatientNationality, not S26Unknown.
            PatientNationality = patient.Patient.Nationality == null ? I18N.S26Unknown : 
                                CodingSystems.CountryCodes.All.Where(country => country.V == patient.Patient.Nationality.V).
                                Select(country => country.DN).FirstOrDefault();

            // Syncs the PLO checkboxes from PloInfo. Their handlers run while IsIntializing is
            // still true, so they skip prompts and service calls.
            RefreshPloDisplay();

            PatientHasDeletedVibItemVisibility = patientLoadResult.Value.Item2 ? Visibility.Visible : Visibility.Collapsed;

            var s00PatientContactViewModel = S00 as S00PatientContactViewModel;
            // Registration needs the privilege for this user and organization type, an empty
            // signing queue, and, when S00 is a patient contact view model, no M911 or M95 being
            // sent and no prescription in draft, draft recall or draft import state. Any other
            // kind of S00, or a null S00, skips that last group of checks.
            CanRegisterMultidoseDoctor = Context != null && checkUserPrivilege.CanRegisterAsMultidoseAnsvarlig(Context.User,Context.LocalOrganizationIsDentist)
                                         && !Context.SigningQueueHasPendingItems && (s00PatientContactViewModel == null || (!(s00PatientContactViewModel.M911IsBeingSent || s00PatientContactViewModel.M95IsBeingSent)
                                         && !s00PatientContactViewModel.Prescriptions.Any(x => x.VibItemState == VibItemStates.Draft || x.IsDraftRecall || x.IsDraftImport || x.IsDraftImportFromLinking)));
            // This sets the agreement radios while IsIntializing is still true, so
            // AgreementLevelUpdated returns without changing PatientItem.
            RefreshMultidoseDisplay();
            IsIntializing = false;
        }

        /// <summary>
        /// Can only narrow CanRegisterMultidoseDoctor. The result is true only if it was already
        /// true, S00 is a patient contact view model, and that view model has no draft
        /// prescriptions. Unlike LoadPatient, a null or other kind of S00 turns it off.
        /// </summary>
        public void CanRegisterAsMultiDoseDoctor()
        {
            var s00PatientContactViewModel = S00 as S00PatientContactViewModel;
            CanRegisterMultidoseDoctor = CanRegisterMultidoseDoctor && s00PatientContactViewModel != null 
                && !s00PatientContactViewModel.Prescriptions.Any(x => x.VibItemState == VibItemStates.Draft || x.IsDraftRecall || x.IsDraftImport || x.IsDraftImportFromLinking);
            RefreshMultidoseDisplay();
        }

        /// <summary>
        /// Resolves the fastlege name asynchronously by HPR id. A found user gives FullName.
        /// Otherwise the first responsible doctor with the Fastlege role supplies the name, or
        /// S26Unknown, and its HprId. FastlegeHpr is set only in that fallback, and nothing is set
        /// when the lookup fails.
        /// </summary>
        private void InitializeFastlege(PatientItem patientLoadResult)
        {
            userService.GetUserByHprId(patientLoadResult.FastlegeHprId, result =>
            {
                // This callback is the normal place where the busy state set in OnContextChanged
                // ends, whether or not the lookup succeeded.
                IsViewBusy = false;
                if (result.Successful)
                {
                    var fastlege = result.Value;
                    if (fastlege != null)
                    {
                        FastlegeText = fastlege.FullName;
                    }
                    else
                    {
                        var fastlegeOrgName = patientLoadResult.ResponsibleDoctors.FirstOrDefault(x => x.Role == CodingSystems.RoleToPatientM25.Fastlege);
                        FastlegeText = fastlegeOrgName != null && !string.IsNullOrEmpty(fastlegeOrgName.FullName) ? fastlegeOrgName.FullName : I18N.S26Unknown;
                        FastlegeHpr = fastlegeOrgName?.HprId;
                    }
                }
            });
        }

        /// <summary>
        /// Fills each telecom type's DN from the TeleCom coding system by matching V. An unknown V
        /// gives a null DN.
        /// </summary>
        private void InitializePatientTelecom(PatientItem patient)
        {
            Telecoms = new ObservableCollection<TeleCom>(patient.Patient.TeleCom);

            foreach (var telecom in Telecoms)
            {
                telecom.TypeTelecom.DN = CodingSystems.TeleCom.All.Where(telecomType => telecomType.V == telecom.TypeTelecom.V).Select(telecomType => telecomType.DN).FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds the address rows. Stored addresses become editable rows, the registered
        /// Patient.Address becomes a read-only row when it is present and not empty, and each
        /// address type from the coding system that no row has yet gets a blank editable row.
        /// Example: a stored type A, a registered type B and types {A, B, C} give three rows, one
        /// of them a blank C.
        /// </summary>
        private void InitializePatientAddresses(PatientItem patient)
        {
            var registeredAddresses = new List<PatientAddress>(patient.PatientAddress.Select(address => new PatientAddress(address, false)));
            if (patient.Patient.Address != null && !AddressIsEmpty(patient.Patient.Address))
            {
                registeredAddresses.Add(new PatientAddress(patient.Patient.Address, true));
            }

            // Address types are compared after casting each row's Type to CodedString, so whether
            // a type counts as present depends on CodedString equality.
            registeredAddresses.AddRange(CodingSystems.AddressType.All
                                                       .Where(addressType => !registeredAddresses.Select(address => (CodedString)address.Address.Type).Contains(addressType))
                                                       .Select(addressType => new PatientAddress(new Address {Type = addressType}, false)).ToList());


            // Rows are sorted by type DN; a row with no type sorts as an empty string, so it comes
            // first.
            PatientAddresses = new ObservableCollection<PatientAddress>(registeredAddresses.OrderBy(address => address.Address.Type != null ? address.Address.Type.DN : string.Empty));

            // Fills in missing DN values for country, county and type from the coding systems by
            // V. A DN that is already set is kept.
            foreach (var address in PatientAddresses)
            {
                if (address.Address.Country != null && string.IsNullOrWhiteSpace(address.Address.Country.DN))
                {
                    address.Address.Country.DN = CodingSystems.CountryCodes.All.Where(country => country.V == address.Address.Country.V).Select(country => country.DN).FirstOrDefault();
                }
                
                if (address.Address.County != null && string.IsNullOrWhiteSpace(address.Address.County.DN))
                {
                    address.Address.County.DN = CodingSystems.MunicipalCodes.All.Where(county => county.V == address.Address.County.V).Select(county => county.DN).FirstOrDefault();
                }
                
                if (address.Address.Type != null && string.IsNullOrWhiteSpace(address.Address.Type.DN))
                {
                    address.Address.Type.DN = CodingSystems.AddressType.All.Where(addressType => addressType.V == address.Address.Type.V).Select(addressType => addressType.DN).FirstOrDefault();
                }
            }

            // Preselects the read-only registered address when there is one, otherwise the first
            // row, or null when there are no rows.
            SelectedPatientAddress = PatientAddresses.Where(address => address.ReadOnly).FirstOrDefault() ?? PatientAddresses.FirstOrDefault();
        }

        /// <summary>
        /// Lists every identity except those of type Xxx, fills each type's DN from AllIdentities,
        /// and relabels Fnr entries whose number IdentHelper classifies as Dnr or Hnr. Only the DN
        /// is changed; TypeId.V stays Fnr.
        /// </summary>
        private void InitializePatientIdentities(PatientItem patient)
        {
            PatientIdentities = new ObservableCollection<Ident>(patient.Patient.Ident.Where(ident => ident.TypeId.V != CodingSystems.Identity.Xxx.V));

            foreach (var identity in PatientIdentities)
            {
                identity.TypeId.DN = CodingSystems.Identity.AllIdentities.Where(identityType => identityType.V == identity.TypeId.V).Select(identityType => identityType.DN).FirstOrDefault();

                if (identity.TypeId.DN == CodingSystems.Identity.Fnr.DN)
                {
                    if (IdentHelper.ValidateActualIdType(identity.Id).Equals(CodingSystems.Identity.Dnr.V))
                    {
                        identity.TypeId.DN = CodingSystems.Identity.Dnr.DN;
                    }

                    else if (IdentHelper.ValidateActualIdType(identity.Id).Equals(CodingSystems.Identity.Hnr.V))
                    {
                        identity.TypeId.DN = CodingSystems.Identity.Hnr.DN;
                    }
                }
            }
        }

        /// <summary>
        /// The foreigner block is shown only when Utlending is present. Every EEA field starts at
        /// S26NoData and is overwritten only by the values present, so a patient without EEA data
        /// shows S26NoData throughout.
        /// </summary>
        private void InitializeForeignerBlock(PatientItem patient)
        {
            ForeignerVisibility = patient.Utlending != null ? Visibility.Visible : Visibility.Collapsed;

            if (patient.Utlending != null)
            {
                // A null ArbeidstakerNorge counts as not working in Norway.
                var workingState = patient.Utlending.ArbeidstakerNorge.GetValueOrDefault(false) ? I18N.S26ForeignerWorksInNorway : I18N.S26PatientIsForeignerButDoesNotWorkInNorway;
                ForeignerGroupHeader = string.Format("{0} - {1}", I18N.S26ForeignerGroupHeader, workingState);

                CountryOfOrigin = patient.Utlending.Konvensjonsland != null ? patient.Utlending.Konvensjonsland.DN : I18N.S26NoData;

                EecDocumentation = EeaId = EeaCardId = EeaValidFrom = EeaValidTo = SocialSecurityOffice = SocialSecurityOfficeNumber = I18N.S26NoData;

                if (patient.Utlending.EEA != null)
                {
                    var eea = patient.Utlending.EEA;
                    EecDocumentation = eea.EEADok != null && !string.IsNullOrWhiteSpace(eea.EEADok.DN) ? eea.EEADok.DN : I18N.S26NoData;
                    EeaId = string.IsNullOrWhiteSpace(eea.EEAId) ? I18N.S26NoData : eea.EEAId;
                    EeaCardId = string.IsNullOrWhiteSpace(eea.EEACardId) ? I18N.S26NoData : eea.EEACardId;
                    EeaValidFrom = eea.EEAGyldighetFra.HasValue ? I18N.ShortDate(eea.EEAGyldighetFra.Value) : I18N.S26NoData;
                    EeaValidTo = eea.EEAGyldighet.HasValue ? I18N.ShortDate(eea.EEAGyldighet.Value) : I18N.S26NoData;
                    SocialSecurityOffice = string.IsNullOrWhiteSpace(eea.EEATrygdekontorNavn) ? I18N.S26NoData : eea.EEATrygdekontorNavn;
                    SocialSecurityOfficeNumber = string.IsNullOrWhiteSpace(eea.EEATrygdekontorNr) ? I18N.S26NoData : eea.EEATrygdekontorNr;
                }
            }
        }

        /// <summary>
        /// Every context change request is rejected while this popup is open.
        /// </summary>
        public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
        {
            return CanContextChangeResponse.Reject;
        }
        
        /// <summary>
        /// Copies the unit picked in the PLO search into PloInfo.PloUnit, mapping each physical and
        /// electronic address and turning the postal code into a string. Cancelling the search
        /// leaves the current unit in place. The change stays on PatientItem until Save; it is not
        /// sent through UpdatePloInfo.
        /// </summary>
        public void ChoosePloUnit()
        {
            var ploUnitArItem = s17Presenter.SearchForPlo();
            
            if (ploUnitArItem == null)
            {
                return;
            }

            PatientItem.PloInfo.PloUnit = new PloUnit
                                          {
                                              HerId = ploUnitArItem.HerId,
                                              Name = ploUnitArItem.Name,
                                              Municipality = ploUnitArItem.Municipality,
                                              PhysicalAddress = ploUnitArItem.Addresses.Select(address => new PhysicalAddress
                                                                                                          {
                                                                                                              City = address.City,
                                                                                                              PostalCode = address.PostalCode.ToString(),
                                                                                                              Postbox = address.Postbox,
                                                                                                              StreetAddress = address.StreetAddress,
                                                                                                              Type = address.Type
                                                                                                          }).ToList(),
                                              ElectronicAddress = ploUnitArItem.ElectronicAddresses.Select(address => new ElectronicAddress
                                                                                                                      {
                                                                                                                          Address = address.Address,
                                                                                                                          Type = address.Type
                                                                                                                      }).ToList()
                                          };

            RefreshPloDisplay();
        }

        /// <summary>
        /// Clears the unit on the model only. Like ChoosePloUnit, it is saved with PatientItem on
        /// Save.
        /// </summary>
        public void ClearPloUnit()
        {
            PatientItem.PloInfo.PloUnit = null;
            RefreshPloDisplay();
        }

        /// <summary>
        /// Brings the PLO checkboxes and unit texts in line with PloInfo, one step per call. A
        /// mismatched PLO-managed box is fixed first, then a mismatched Other box, and only when
        /// both match are the unit fields rebuilt. The checkbox handlers call this again after
        /// writing back, but only when PloInfo has a non-empty Id.
        /// </summary>
        private void RefreshPloDisplay()
        {
            if (PatientItem.PloInfo == null)
            {
                return;
            }

            // Computed from the checkbox values before they are synced below, so it reflects the
            // state on entry to this call.
            PloOrWithOtherContractChecked = (IsCheckedPloManagedOther || IsCheckedPloManaged);

            // Example: the model has PloManaged true and WithAnotherContract null while both boxes
            // are false. The first call ticks PLO-managed. The next call finds both in agreement
            // and sets CanChoosePloUnit true, with CanClearPloUnit true only if a unit is set.
            if (IsCheckedPloManaged != PatientItem.PloInfo.PloManaged)
            {
                IsCheckedPloManaged = PatientItem.PloInfo.PloManaged;
            }
            else if (IsCheckedPloManagedOther != PatientItem.PloInfo.WithAnotherContract.GetValueOrDefault(false))
            {
                // A null WithAnotherContract is treated as false, the same as in the comparison
                // above.
                IsCheckedPloManagedOther = PatientItem.PloInfo.WithAnotherContract.HasValue && PatientItem.PloInfo.WithAnotherContract.Value;
            }
            else
            {
                CanChoosePloUnit = PatientItem.PloInfo.PloManaged || PatientItem.PloInfo.WithAnotherContract.HasValue && PatientItem.PloInfo.WithAnotherContract.Value;
                CanClearPloUnit = CanChoosePloUnit && PatientItem.PloInfo.PloUnit != null;

                // All six unit texts are reset first, so clearing the unit, or a blank field,
                // shows S26NoData rather than stale text.
                PloUnitName = PloUnitHerId = PloUnitVisitingAddress = PloUnitPostAddress = PloUnitTelephone = PloUnitEmail = I18N.S26NoData;

                if (PatientItem.PloInfo.PloUnit != null)
                {
                    var ploUnit = PatientItem.PloInfo.PloUnit;

                    PloUnitName              = string.IsNullOrWhiteSpace(ploUnit.ExtendedName)        ? I18N.S26NoData : ploUnit.ExtendedName;
                    PloUnitHerId             = string.IsNullOrWhiteSpace(ploUnit.HerId)               ? I18N.S26NoData : ploUnit.HerId;
                    PloUnitVisitingAddress   = string.IsNullOrWhiteSpace(ploUnit.VisitingAddressText) ? I18N.S26NoData : ploUnit.VisitingAddressText;
                    PloUnitPostAddress       = string.IsNullOrWhiteSpace(ploUnit.PostAddressText)     ? I18N.S26NoData : ploUnit.PostAddressText;
                    PloUnitTelephone         = string.IsNullOrWhiteSpace(ploUnit.TelephoneText)       ? I18N.S26NoData : ploUnit.TelephoneText;
                    PloUnitEmail             = string.IsNullOrWhiteSpace(ploUnit.EmailText)           ? I18N.S26NoData : ploUnit.EmailText;
                }
            }
        }
        
        /// <summary>
        /// Opens the message overview screen using an instance from the provider.
        /// </summary>
        public void ShowMessageLog()
        {
            navigator.NavigateTo<S39MessageOverviewViewModel>(provider.For<S39MessageOverviewViewModel>());
        }

        /// <summary>
        /// Copies editable addresses into PatientItem, then starts an asynchronous save. The popup
        /// is hidden first and is closed or shown again from UpdatePatientItemPermissions.
        /// </summary>
        public void Save()
        {
            // Hide the view before initiating the save operation
            navigator.Hide(this);

            UpdatePatientItemAddresses();

            // Check to see if someone changed the patient subscription on the M8 subscription list
            if (Context.Patient.IsSubscribingToReceiveM8 != PatientItem.IsSubscribingToReceiveM8)
            {
                // The M8 subscription flag from Context.Patient wins over the one on the edited
                // item.
                PatientItem.IsSubscribingToReceiveM8 = Context.Patient.IsSubscribingToReceiveM8;
                
            }

            // Initiate the save operation
            patientService.SavePatient(PatientItem, UpdatePatientItemPermissions);
            // Removed as soon as the save has started, before its result arrives.
            AutomaticPatientConsent.CanSaveChanged -= RegisterPatientConsentOnCanSaveChanged;
        }
        /// <summary>
        /// On success the saved patient replaces Context.Patient and the popup closes. On failure
        /// it is shown again with the edits still in place, and no message is raised here.
        /// </summary>
        private void UpdatePatientItemPermissions(IResult<PatientItem> result)
        {
            if (result.Successful)
            {
                Context.Patient = result.Value;
                navigator.Close(this);
            }
            else
            {
                // Show the view again since the save operation did not succeed
                navigator.Show(this);
            }
        }

        private void UpdatePatientItemAddresses()
        {
            // Keeps only editable, non-empty rows. The read-only registered address and untouched
            // blank placeholders are not saved. Example: rows for a read-only B, an edited A and a
            // blank C save only A.
            PatientItem.PatientAddress = PatientAddresses.Where(address => !address.ReadOnly && !address.AddressIsEmpty).Select(address => address.Address).ToList();
        }

        /// <summary>
        /// Closes without saving. PLO checkbox changes already sent through UpdatePloInfo stay in
        /// effect.
        /// </summary>
        public void Cancel()
        {
            AutomaticPatientConsent.CanSaveChanged -= RegisterPatientConsentOnCanSaveChanged;
            navigator.Close(this);
        }

        /// <summary>
        /// An address counts as empty when all four text fields are blank and County and Country
        /// are each null or have a blank V. For example, an address with only City set is not
        /// empty.
        /// </summary>
        private static bool AddressIsEmpty(Address address)
        {
            return string.IsNullOrWhiteSpace(address.StreetAdr) &&
                   string.IsNullOrWhiteSpace(address.Postbox) &&
                   string.IsNullOrWhiteSpace(address.PostalCode) &&
                   string.IsNullOrWhiteSpace(address.City) &&
                   (address.County == null || string.IsNullOrWhiteSpace(address.County.V)) &&
                   (address.Country == null || string.IsNullOrWhiteSpace(address.Country.V));
        }


        #region Properties

        #region Main


        public string Title
        {
            get => title;
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }
        /// <summary>
        /// The shared model object. The checkbox handlers, ChoosePloUnit, ClearPloUnit and the
        /// address rows change it directly, and RegisterMultidoseDoctor replaces it with
        /// Context.Patient.
        /// </summary>
        public PatientItem PatientItem
        {
            get => patientitem;
            set
            {
                patientitem = value;
                RaisePropertyChanged("PatientItem");
            }
        }

        public ObservableCollection<Ident> PatientIdentities
        {
            get => patientidentities;
            set
            {
                patientidentities = value;
                RaisePropertyChanged("PatientIdentities");
            }
        }

        public ObservableCollection<PatientAddress> PatientAddresses
        {
            get => patientaddresses;
            set
            {
                patientaddresses = value;
                RaisePropertyChanged("PatientAddresses");
            }
        }

        public PatientAddress SelectedPatientAddress
        {
            get => selectedpatientaddress;
            set
            {
                selectedpatientaddress = value;
                RaisePropertyChanged("SelectedPatientAddress");
            }
        }

        public List<CodedString> MunicipalCodes
        {
            get => municipalcodes;
            set
            {
                municipalcodes = value;
                RaisePropertyChanged("MunicipalCodes");
            }
        }

        public List<CodedString> CountryCodes
        {
            get => countrycodes;
            set
            {
                countrycodes = value;
                RaisePropertyChanged("CountryCodes");
            }
        }

        public ObservableCollection<TeleCom> Telecoms
        {
            get { return telecoms; }

            set
            {
                telecoms = value;
                RaisePropertyChanged("Telecoms");
            }
        }

        #region S06
        public string FastlegeText
        {
            get => fastlegetext;
            set
            {
                fastlegetext = value;
                RaisePropertyChanged("FastlegeText");
            }
        }
        public string FastlegeHpr
        {
            get => fastlegehpr;
            set
            {
                fastlegehpr = value;
                RaisePropertyChanged("FastlegeHpr");
            }
        }
        #endregion

        public Visibility ForeignerVisibility
        {
            get => foreignervisibility;
            set
            {
                foreignervisibility = value;
                RaisePropertyChanged("ForeignerVisibility");
            }
        }

        public string PatientDateOfBirth
        {
            get => patientdateofbirth;
            set
            {
                patientdateofbirth = value;
                RaisePropertyChanged("PatientDateOfBirth");
            }
        }

        public string PatientNationality
        {
            get => patientnationality;
            set
            {
                patientnationality = value;
                RaisePropertyChanged("PatientNationality");
            }
        }

        #endregion

        #region PLO

        public bool CanChoosePloUnit
        {
            get => canchooseplounit;
            set
            {
                canchooseplounit = value;
                RaisePropertyChanged("CanChoosePloUnit");
            }
        }

        public bool CanClearPloUnit
        {
            get => canclearplounit;
            set
            {
                canclearplounit = value;
                RaisePropertyChanged("CanClearPloUnit");
            }
        }

        /// <summary>
        /// Every assignment raises PropertyChanged even when the value is unchanged; the registered
        /// callback is PloManagedUpdated.
        /// </summary>
        public bool IsCheckedPloManaged
        {
            get => ischeckedplomanaged;
            set
            {
                ischeckedplomanaged = value;
                RaisePropertyChanged("IsCheckedPloManaged");
            }
        }

        /// <summary>
        /// Its registered callback is PloManagedOtherUpdated; RefreshPloDisplay assigns it from
        /// WithAnotherContract.
        /// </summary>
        public bool IsCheckedPloManagedOther
        {
            get => ischeckedplomanagedother;
            set
            {
                ischeckedplomanagedother = value;
                RaisePropertyChanged("IsCheckedPloManagedOther");
            }
        }

        public Visibility PloTabVisibility
        {
            get => plotabvisibility;
            set
            {
                plotabvisibility = value;
                RaisePropertyChanged("PloTabVisibility");
            }
        }

        public bool PloEditingEnabled
        {
            get => ploeditingenabled;
            set
            {
                ploeditingenabled = value;
                RaisePropertyChanged("PloEditingEnabled");
            }
        }

        public string PloUnitName
        {
            get => plounitname;
            set
            {
                plounitname = value;
                RaisePropertyChanged("PloUnitName");
            }
        }

        public string PloUnitHerId
        {
            get => plounitherid;
            set
            {
                plounitherid = value;
                RaisePropertyChanged("PloUnitHerId");
            }
        }

        public string PloUnitVisitingAddress
        {
            get => plounitvisitingaddress;
            set
            {
                plounitvisitingaddress = value;
                RaisePropertyChanged("PloUnitVisitingAddress");
            }
        }

        public string PloUnitPostAddress
        {
            get => plounitpostaddress;
            set
            {
                plounitpostaddress = value;
                RaisePropertyChanged("PloUnitPostAddress");
            }
        }

        public string PloUnitTelephone
        {
            get => plounittelephone;
            set
            {
                plounittelephone = value;
                RaisePropertyChanged("PloUnitTelephone");
            }
        }

        public string PloUnitEmail
        {
            get => plounitemail;
            set
            {
                plounitemail = value;
                RaisePropertyChanged("PloUnitEmail");
            }
        }

        public string FrikortText
        {
            get => frikorttext;
            set
            {
                frikorttext = value;
                RaisePropertyChanged("FrikortText");
            }
        }

        #endregion

        #region VIB

        public string ForeignerGroupHeader
        {
            get => foreignergroupheader;
            set
            {
                foreignergroupheader = value;
                RaisePropertyChanged("ForeignerGroupHeader");
            }
        }

        public string CountryOfOrigin
        {
            get => countryoforigin;
            set
            {
                countryoforigin = value;
                RaisePropertyChanged("CountryOfOrigin");
            }
        }

        public string EecDocumentation
        {
            get => eecdocumentation;
            set
            {
                eecdocumentation = value;
                RaisePropertyChanged("EecDocumentation");
            }
        }

        public string EeaId
        {
            get => eeaid;
            set
            {
                eeaid = value;
                RaisePropertyChanged("EeaId");
            }
        }

        public string EeaCardId
        {
            get => eeacardid;
            set
            {
                eeacardid = value;
                RaisePropertyChanged("EeaCardId");
            }
        }

        public string EeaValidFrom
        {
            get => eeavalidfrom;
            set
            {
                eeavalidfrom = value;
                RaisePropertyChanged("EeaValidFrom");
            }
        }

        public string EeaValidTo
        {
            get => eeavalidto;
            set
            {
                eeavalidto = value;
                RaisePropertyChanged("EeaValidTo");
            }
        }

        public string SocialSecurityOffice
        {
            get => socialsecurityoffice;
            set
            {
                socialsecurityoffice = value;
                RaisePropertyChanged("SocialSecurityOffice");
            }
        }

        public string SocialSecurityOfficeNumber
        {
            get => socialsecurityofficenumber;
            set
            {
                socialsecurityofficenumber = value;
                RaisePropertyChanged("SocialSecurityOfficeNumber");
            }
        }

        #endregion

        #region Men


        /// <summary>
        /// Set from UpdateCanSave, and also turned off and restored by RegisterMultidoseDoctor
        /// while a registration runs.
        /// </summary>
        public bool CanSave
        {
            get => cansave;
            set
            {
                cansave = value;
                RaisePropertyChanged("CanSave");
            }
        }
        /// <summary>
        /// True only after InitializePatient; it turns on the exclude-from-medication-review rule.
        /// </summary>
        public bool OpenedFromReportModule
        {
            get => openedfromreportmodule;
            set
            {
                openedfromreportmodule = value;
                RaisePropertyChanged("OpenedFromReportModule");
            }
        }

        public Visibility PatientHasDeletedVibItemVisibility
        {
            get => patienthasdeletedvibitemvisibility;
            set
            {
                patienthasdeletedvibitemvisibility = value;
                RaisePropertyChanged("PatientHasDeletedVibItemVisibility");
            }
        }

        /// <summary>
        /// Consent component loaded with Context. Its CanSaveChanged event feeds UpdateCanSave, and
        /// its CanSave value is part of CanSave.
        /// </summary>
        public IRegisterDeliveryForM8 AutomaticPatientConsent
        {
            get => automaticpatientconsent;
            set
            {
                automaticpatientconsent = value;
                RaisePropertyChanged("AutomaticPatientConsent");
            }
        }

        public Visibility PatientAutoConsentVisibility
        {
            get => patientautoconsentvisibility;
            set
            {
                patientautoconsentvisibility = value;
                RaisePropertyChanged("PatientAutoConsentVisibility");
            }
        }
        /// <summary>
        /// 0 for a GP of the patient; otherwise 1 or 2 depending on whether the PLO tab is visible.
        /// </summary>
        public int SelectedTabIndex
        {
            get => selectedtabindex;
            set
            {
                selectedtabindex = value;
                RaisePropertyChanged("SelectedTabIndex");
            }
        }

        public Visibility RegisterMultidoseDoctorVisibility
        {
            get => registermultidosedoctorvisibility;
            set
            {
                registermultidosedoctorvisibility = value;
                RaisePropertyChanged("RegisterMultidoseDoctorVisibility");
            }
        }

        public string RegisterMultidoseText
        {
            get => registermultidosetext;
            set
            {
                registermultidosetext = value;
                RaisePropertyChanged("RegisterMultidoseText");
            }
        }

        /// <summary>
        /// Worked out in LoadPatient, narrowed by CanRegisterAsMultiDoseDoctor, and toggled off and
        /// on by RegisterMultidoseDoctor.
        /// </summary>
        public bool CanRegisterMultidoseDoctor
        {
            get => canregistermultidosedoctor;
            set
            {
                canregistermultidosedoctor = value;
                RaisePropertyChanged("CanRegisterMultidoseDoctor");
            }
        }

        public string CurrentMultidoseDoctorName
        {
            get => currentmultidosedoctorname;
            set
            {
                currentmultidosedoctorname = value;
                RaisePropertyChanged("CurrentMultidoseDoctorName");
            }
        }

        public string CurrentMultidoseDoctorOrg
        {
            get => currentmultidosedoctororg;
            set
            {
                currentmultidosedoctororg = value;
                RaisePropertyChanged("CurrentMultidoseDoctorOrg");
            }
        }

        public string PreviousMultidoseDoctorName
        {
            get => previousmultidosedoctorname;
            set
            {
                previousmultidosedoctorname = value;
                RaisePropertyChanged("PreviousMultidoseDoctorName");
            }
        }

        public string PreviousMultidoseDoctorOrg
        {
            get => previousmultidosedoctororg;
            set
            {
                previousmultidosedoctororg = value;
                RaisePropertyChanged("PreviousMultidoseDoctorOrg");
            }
        }

        public string MultidosePharmacyName
        {
            get => multidosepharmacyname;
            set
            {
                multidosepharmacyname = value;
                RaisePropertyChanged("MultidosePharmacyName");
            }
        }

        public string MultidosePharmacyAddress
        {
            get => multidosepharmacyaddress;
            set
            {
                multidosepharmacyaddress = value;
                RaisePropertyChanged("MultidosePharmacyAddress");
            }
        }

        public string MultidosePharmacyTelephone
        {
            get => multidosepharmacytelephone;
            set
            {
                multidosepharmacytelephone = value;
                RaisePropertyChanged("MultidosePharmacyTelephone");
            }
        }

        public string MultidosePharmacyActiveUntil
        {
            get => multidosepharmacyactiveuntil;
            set
            {
                multidosepharmacyactiveuntil = value;
                RaisePropertyChanged("MultidosePharmacyActiveUntil");
            }
        }

        public string Bestillingsfrist
        {
            get => bestillingsfrist;
            set
            {
                bestillingsfrist = value;
                RaisePropertyChanged("Bestillingsfrist");
            }
        }

        public string SistUtlevert
        {
            get => sistutlevert;
            set
            {
                sistutlevert = value;
                RaisePropertyChanged("SistUtlevert");
            }
        }

        public string FirstDose
        {
            get => firstdose;
            set
            {
                firstdose = value;
                RaisePropertyChanged("FirstDose");
            }
        }

        public string LastDose
        {
            get => lastdose;
            set
            {
                lastdose = value;
                RaisePropertyChanged("LastDose");
            }
        }

        /// <summary>
        /// Set by RefreshMultidoseDisplay from MultidoseAgreementLevel. All three agreement radios
        /// share the AgreementLevelUpdated callback.
        /// </summary>
        public bool IsCheckedMultidoseAgreementNo
        {
            get => ischeckedmultidoseagreementno;
            set
            {
                ischeckedmultidoseagreementno = value;
                RaisePropertyChanged("IsCheckedMultidoseAgreementNo");
            }
        }

        public bool IsCheckedMultidoseAgreementPlo
        {
            get => ischeckedmultidoseagreementplo;
            set
            {
                ischeckedmultidoseagreementplo = value;
                RaisePropertyChanged("IsCheckedMultidoseAgreementPlo");
            }
        }

        public bool IsCheckedMultidoseAgreementPrivate
        {
            get => ischeckedmultidoseagreementprivate;
            set
            {
                ischeckedmultidoseagreementprivate = value;
                RaisePropertyChanged("IsCheckedMultidoseAgreementPrivate");
            }
        }

        /// <summary>
        /// True when either PLO box was ticked at the start of the last RefreshPloDisplay run that
        /// found PloInfo present.
        /// </summary>
        public bool PloOrWithOtherContractChecked
        {
            get => ploorwithothercontractchecked;
            set
            {
                ploorwithothercontractchecked = value;
                RaisePropertyChanged("PloOrWithOtherContractChecked");
            }
        }

        public string RegisterMultidoseTooltip
        {
            get => registermultidosetooltip;
            set
            {
                registermultidosetooltip = value;
                RaisePropertyChanged("RegisterMultidoseTooltip");
            }
        }

        public bool HasPermissionToEditM8
        {
            get => haspermissiontoeditm8;
            set
            {
                haspermissiontoeditm8 = value;
                RaisePropertyChanged("HasPermissionToEditM8");
            }
        }
        public bool IsCheckedExcludeFromMedicationReview
        {
            get => ischeckedexcludefrommedicationreview;
            set
            {
                ischeckedexcludefrommedicationreview = value;
                RaisePropertyChanged("IsCheckedExcludeFromMedicationReview");
            }
        }
        public Visibility ExcludeFromMedicationVisibility
        {
            get => excludefrommedicationvisibility;
            set
            {
                excludefrommedicationvisibility = value;
                RaisePropertyChanged("ExcludeFromMedicationVisibility");
            }
        }
        #endregion

        /// <summary>
        /// Holds the same value as RegisterMultidoseOperation; it also picks the
        /// S26MultidoseNoLongerSupportedInFM tooltip.
        /// </summary>
        public bool IsNotMultidose
        {
            get => isnotmultidose;
            set
            {
                isnotmultidose = value;
                RaisePropertyChanged("IsNotMultidose");
            }
        }

        /// <summary>
        /// True when the next multidose action registers the current user, false when it
        /// unregisters. Set in RefreshMultidoseDisplay.
        /// </summary>
        private bool RegisterMultidoseOperation { get; set; }

        /// <summary>
        /// Guard read by every checkbox handler. LoadPatient sets it for the whole time it fills
        /// properties, so those handlers do not prompt or call services during that time.
        /// </summary>
        private bool IsIntializing { get; set; }

        /// <summary>
        /// Source of the prescription list, the signing callback and the signing queue counters
        /// used by the multidose code.
        /// </summary>
        public IContainListOfPrescriptions S00 { get; set; }

        #endregion

        private string title;

        private PatientItem patientitem;

        private ObservableCollection<Ident> patientidentities;

        private ObservableCollection<PatientAddress> patientaddresses;

        private PatientAddress selectedpatientaddress;

        private List<CodedString> municipalcodes;

        private List<CodedString> countrycodes;

        private ObservableCollection<TeleCom> telecoms;

        private string fastlegetext;

        private string fastlegehpr;

        private Visibility foreignervisibility;

        private string patientdateofbirth;

        private string patientnationality;

        private bool canchooseplounit;

        private bool canclearplounit;

        private bool ischeckedplomanaged;

        private bool ischeckedplomanagedother;

        private Visibility plotabvisibility;

        private bool ploeditingenabled;

        private string plounitname;

        private string plounitherid;

        private string plounitvisitingaddress;

        private string plounitpostaddress;

        private string plounittelephone;

        private string plounitemail;

        private string frikorttext;

        private string foreignergroupheader;

        private string countryoforigin;

        private string eecdocumentation;

        private string eeaid;

        private string eeacardid;

        private string eeavalidfrom;

        private string eeavalidto;

        private string socialsecurityoffice;

        private string socialsecurityofficenumber;

        private bool cansave;

        private bool openedfromreportmodule;

        private Visibility patienthasdeletedvibitemvisibility;

        private IRegisterDeliveryForM8 automaticpatientconsent;

        private Visibility patientautoconsentvisibility;

        private int selectedtabindex;

        private Visibility registermultidosedoctorvisibility;

        private string registermultidosetext;

        private bool canregistermultidosedoctor;

        private string currentmultidosedoctorname;

        private string currentmultidosedoctororg;

        private string previousmultidosedoctorname;

        private string previousmultidosedoctororg;

        private string multidosepharmacyname;

        private string multidosepharmacyaddress;

        private string multidosepharmacytelephone;

        private string multidosepharmacyactiveuntil;

        private string bestillingsfrist;

        private string sistutlevert;

        private string firstdose;

        private string lastdose;

        private bool ischeckedmultidoseagreementno;

        private bool ischeckedmultidoseagreementplo;

        private bool ischeckedmultidoseagreementprivate;

        private bool ploorwithothercontractchecked;

        private string registermultidosetooltip;

        private bool haspermissiontoeditm8;
        private bool ischeckedexcludefrommedicationreview;
        private Visibility excludefrommedicationvisibility;

        private bool isnotmultidose;

        /// <summary>
        /// Wraps one Address for editing. Each setter writes through to the wrapped Address and
        /// recomputes AddressIsEmpty, which UpdatePatientItemAddresses uses to drop blank rows.
        /// </summary>
        public class PatientAddress : ViewModelBase<PatientAddress>
        {
            public bool AddressIsEmpty { get => addressIsEmpty;
                private set
                {
                    addressIsEmpty = value;
                    this.RaisePropertyChanged(x => x.AddressIsEmpty);
                }
            }

            private bool addressIsEmpty;
        
            public string StreetAdr
            {
                get {
                    return Address.StreetAdr;
                }
                set {
                    Address.StreetAdr = value;
                    this.RaisePropertyChanged(x => x.StreetAdr);
                    UpdateAddressIsEmpty();
                }
            }
            
            public string Postbox
            {
                get {
                    return Address.Postbox;
                }
                set {
                    Address.Postbox = value;
                    this.RaisePropertyChanged(x => x.Postbox);
                    UpdateAddressIsEmpty();
                }
            }
            
            public string PostalCode
            {
                get {
                    return Address.PostalCode;
                }
                set {
                    Address.PostalCode = value;
                    this.RaisePropertyChanged(x => x.PostalCode);
                    UpdateAddressIsEmpty();
                }
            }
            
            public string City
            {
                get {
                    return Address.City;
                }
                set {
                    Address.City = value;
                    this.RaisePropertyChanged(x => x.City);
                    UpdateAddressIsEmpty();
                }
            }
            
            public CodedString County
            {
                get
                {
                    // Each read returns a new CodedString copy, so changing the returned object
                    // does not change the address.
                    return Address.County == null ? null : new CodedString {V = Address.County.V, DN = Address.County.DN};
                }
                set
                {
                    // Stores a new CS built from the value's V and DN; null clears the county.
                    Address.County = value == null ? null : new FM.Common.DataModel.MsgHead.V2006_05_24.CS {V = value.V, DN = value.DN};
                    this.RaisePropertyChanged(x => x.County);
                    UpdateAddressIsEmpty();
                }
            }
            
            public CodedString Country
            {
                get
                {
                    return Address.Country == null ? null : new CodedString {V = Address.Country.V, DN = Address.Country.DN};
                }
                set
                {
                    // Same copy-on-set as County, for the country code.
                    Address.Country = value == null ? null : new FM.Common.DataModel.MsgHead.V2006_05_24.CS {V = value.V, DN = value.DN};
                    this.RaisePropertyChanged(x => x.Country);
                    UpdateAddressIsEmpty();
                }
            }

            /// <summary>
            /// True only for the registered Patient.Address row. Such rows are preselected in the
            /// list and left out on save.
            /// </summary>
            public bool ReadOnly { get; private set;}

            public Address Address { get; private set; }

            /// <summary>
            /// A null address is replaced with a new empty one, so the property accessors never see
            /// a null Address.
            /// </summary>
            public PatientAddress(Address address, bool readOnly)
            {
                Address = address ?? new Address();
                ReadOnly = readOnly;
                UpdateAddressIsEmpty();
            }

            private void UpdateAddressIsEmpty()
            {
                AddressIsEmpty = S26UpdatePatientInformationViewModel.AddressIsEmpty(Address);
            }
        }        
        
        /// <summary>
        /// Asks the user to confirm registering or unregistering, depending on
        /// RegisterMultidoseOperation. On Yes, it disables saving and registration, saves
        /// PatientItem with its result ignored, and runs the registration with S00's sign-and-send
        /// method. PatientItem is then taken from Context.Patient. Registering closes the popup and
        /// leaves the buttons off. Unregistering shows it again, refreshes the display and
        /// counters, and restores the buttons.
        /// </summary>
        public void RegisterMultidoseDoctor()
        {
            if (messageBoxPresenter.ShowQuestion(RegisterMultidoseOperation ? I18N.S26RegisterMultidoseDoctor : I18N.S26UnregisterMultidoseDoctor,
                                                 RegisterMultidoseOperation ? I18N.S26MultidoseRegistrationAlert : I18N.S26MultidoseUnRegistrationAlert,
                                                 MessageBoxButtons.Create(I18N.S26YesButton, I18N.S26NoButton)) == MessageBoxAction.Button1)
            {
                var previousCanSaveValue = CanSave;
                CanSave = false;
                CanRegisterMultidoseDoctor = false;
                try
                {
                    UpdatePatientItemAddresses();
                    // The save result callback is empty, so a failed save here does not stop the
                    // registration call that follows.
                    patientService.SavePatient(PatientItem, result => {});
                    registerMultidoseDoctor.RegisterMultidoseDoctor(Context, RegisterMultidoseOperation, S00.SignAndSendM95AndM911);
                    
                    PatientItem = Context.Patient;

                    if (!RegisterMultidoseOperation)
                    {
                        navigator.Show(this);
                    }
                    else
                    {
                        navigator.Close(this);
                    }
                }
                catch (Exception)
                {
                    CanSave = previousCanSaveValue;
                    CanRegisterMultidoseDoctor = true;
                    navigator.Show(this);
                    throw;
                }

                if (!RegisterMultidoseOperation)
                {
                    RefreshMultidoseDisplay();
                    S00.UpdateSigningQueueCounters(true);
                    CanSave = previousCanSaveValue;
                    CanRegisterMultidoseDoctor = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the multidose pane from PatientItem and Context; it does nothing while
        /// PatientItem is null. Missing dates show "-", while a missing doctor or pharmacy shows
        /// S26NotRegistered with empty detail fields.
        /// </summary>
        private void RefreshMultidoseDisplay()
        {
            var s00PatientContactViewModel = S00 as S00PatientContactViewModel;
            if (PatientItem != null)
            {
                var currentMultidoseDoctor = PatientItem.GetMultidoseDoctor(clock);
                // The next action is registration unless the current doctor matches both the
                // user's HprId and the responsible institution's HerId. Example: the Hpr matches
                // but the HerId differs, which gives true, so the button offers registration.
                RegisterMultidoseOperation = IsNotMultidose = currentMultidoseDoctor == null || (!(currentMultidoseDoctor.Hpr == Context.User.HprId) || !(currentMultidoseDoctor.HerId == Context.ResponsibleInstitution.HerId));
                RegisterMultidoseText = RegisterMultidoseOperation ? I18N.S26RegisterMultidoseDoctor : I18N.S26UnregisterMultidoseDoctor;
                // Hidden rather than Collapsed, so in WPF the button keeps its layout space when
                // the user lacks the privilege.
                RegisterMultidoseDoctorVisibility = checkUserPrivilege.CanRegisterAsMultidoseAnsvarlig(Context.User,Context.LocalOrganizationIsDentist) ? Visibility.Visible : Visibility.Hidden;
                RegisterMultidoseTooltip = IsNotMultidose ? I18N.S26MultidoseNoLongerSupportedInFM : RegisterMultidoseText;
                CurrentMultidoseDoctorName = currentMultidoseDoctor != null ? currentMultidoseDoctor.Name : I18N.S26NotRegistered;
                CurrentMultidoseDoctorOrg = currentMultidoseDoctor != null ? currentMultidoseDoctor.OrganizationName : string.Empty;
                // A previous doctor is shown only when one exists and its Hpr differs from the
                // current doctor's.
                if (PatientItem.PreviousMultidoseDoctor != null && (currentMultidoseDoctor == null || PatientItem.PreviousMultidoseDoctor.Hpr != currentMultidoseDoctor.Hpr))
                {
                    PreviousMultidoseDoctorName = PatientItem.PreviousMultidoseDoctor.Name;
                    PreviousMultidoseDoctorOrg = PatientItem.PreviousMultidoseDoctor.OrganizationName;
                }
                else                   
                {
                    PreviousMultidoseDoctorName = I18N.S26NotRegistered;
                    PreviousMultidoseDoctorOrg = string.Empty;
                }
                if (PatientItem.MultidosePharmacy != null)
                {
                    MultidosePharmacyName = PatientItem.MultidosePharmacy.Name;
                    MultidosePharmacyTelephone = PatientItem.MultidosePharmacy.Telephone;
                    // Formats the pharmacy address as "street postal code, city", or an empty
                    // string when there is no address.
                    MultidosePharmacyAddress = PatientItem.MultidosePharmacy.Address != null ? string.Format("{0} {1}, {2}", PatientItem.MultidosePharmacy.Address.StreetAddress, PatientItem.MultidosePharmacy.Address.PostalCode, PatientItem.MultidosePharmacy.Address.City ): string.Empty;
                    MultidosePharmacyActiveUntil = PatientItem.MultidosePharmacy.ActiveUntil.HasValue ? I18N.S26MultidosePharmacyActiveUntil(PatientItem.MultidosePharmacy.ActiveUntil.Value.ToShortDateString()) : string.Empty;
                }
                else
                {
                    MultidosePharmacyName = I18N.S26NotRegistered;
                    MultidosePharmacyTelephone =string.Empty;
                    MultidosePharmacyAddress =string.Empty;
                    MultidosePharmacyActiveUntil =string.Empty;
                }
                // Dates use the short date format of the current culture.
                Bestillingsfrist = PatientItem.Bestillingsfrist.HasValue ? PatientItem.Bestillingsfrist.Value.ToShortDateString() : "-";
                SistUtlevert = PatientItem.LastReceivedM253.HasValue ? PatientItem.LastReceivedM253.Value.ToShortDateString() : "-";
                FirstDose = PatientItem.FirstDose.HasValue ? PatientItem.FirstDose.Value.ToShortDateString() : "-";
                LastDose = PatientItem.LastDose.HasValue ? PatientItem.LastDose.Value.ToShortDateString() : "-";

                // The radios are left as they were when no agreement level is stored. Because
                // LoadPatient calls this while IsIntializing is set, these assignments do not
                // write back through AgreementLevelUpdated.
                if (PatientItem.MultidoseAgreementLevel != null)
                {
                    IsCheckedMultidoseAgreementNo = PatientItem.MultidoseAgreementLevel == CodingSystems.MultidoseAgreement.Nei;
                    IsCheckedMultidoseAgreementPlo = PatientItem.MultidoseAgreementLevel == CodingSystems.MultidoseAgreement.PLO;
                    IsCheckedMultidoseAgreementPrivate = PatientItem.MultidoseAgreementLevel == CodingSystems.MultidoseAgreement.Private;
                }
            }
        }
    }
}
