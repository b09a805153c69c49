/*
 * Edits institutions, each held as an OrganizationHierarchy node with an attached Institution
 * record. Choosing a node copies its Institution into flat, bindable edit properties, and Save
 * copies them back and persists the node. Switching nodes or closing first compares the edits
 * against a stored Clone of the node and offers to save them. A browsable flat view of the node's
 * children tracks structure edits, and a one-second DispatcherTimer polls a server-side structure
 * update until it ends. Certificates, logos, hyperlinks with macro tokens and HelseId client
 * registration are handled too, and most recalculation runs through change callbacks registered in
 * the constructor.
 */
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using FM.Common.Framework.OpenIdConnect;
using FM.Common.Utilities;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Components;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Serves as a popup through Title and Close. The institution being edited is held in the flat
    /// properties below, and those values reach SelectedInstitution only in DoSave or in the copy
    /// that WarnAndOfferSave builds for comparison, so a property added to the form must be added
    /// in both places to be saved and detected as changed.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS82)]
    public class S82EditInstitutionInfoViewModel : ContextAwareViewModelBase<S82EditInstitutionInfoViewModel>, IPopupViewModel
    {
        #region Constructors

        /// <summary>
        /// Stores the services, sets up progress polling, validation rules and change callbacks,
        /// then loads institutions, certificates and logos before selecting the first institution.
        /// The order of the last block matters: selecting an institution fires the selection
        /// callbacks, which read Institutions, AllLogos, AllKurveVariants and LocalOrgCertificates,
        /// so those must be filled before ResetHierarchyComboSelection runs.
        /// </summary>
        public S82EditInstitutionInfoViewModel(IConfigurationService configurationService, IViewNavigator navigator, IOrganizationHierachyService organizationHierarchyService,
            IGenericAdminService adminService, IMessageBoxPresenter messageBoxPresenter, IStartWebBrowser browser, IOrganizationUpdateService organizationUpdateService,
            IInstitutionService institutionService, IS60ProgressPresenter is60ProgressPresenter, IViewAndModelProvider provider, ICertificateService certificateService,
            IS103HelseIdLoginPresenter s103HelseIdLoginPresenter, IWcfInboxService wcfInboxService, IWcfInstitutionService wcfInstitutionService, IWcfUserService wcfUserService)
        {
            // Injected services are kept in readonly fields and used throughout; none of them is
            // checked for null here.
            this.configurationService = configurationService;
            this.organizationHierarchyService = organizationHierarchyService;
            this.navigator = navigator;
            this.messageBoxPresenter = messageBoxPresenter;
            this.browser = browser;
            this.organizationUpdateService = organizationUpdateService;
            this.institutionService = institutionService;
            this.adminService = adminService;
            this.is60ProgressPresenter = is60ProgressPresenter;
            this.provider = provider;
            this.certificateService = certificateService;
            this.s103HelseIdLoginPresenter = s103HelseIdLoginPresenter;
            this.wcfInboxService = wcfInboxService;
            this.wcfInstitutionService = wcfInstitutionService;
            this.wcfUserService = wcfUserService;

            // Both progress states start as Ok, so no loading indicator shows until a structure
            // update or a load changes them.
            StructureDataProgressState = DataProgressState.Ok;
            UpdateProgressState = DataProgressState.Ok;

            // The Install certificate button is shown only when the current Windows user is in the
            // Administrators role, checked once when the screen is built; see IsAdmin.
            InstallCertificateVisibility = IsAdmin() ? Visibility.Visible : Visibility.Collapsed;
            // Configuration starts enabled; UpdateStructure and the polling callback switch it off
            // while a structure update runs on the service.
            CanConfigureInstitution = true;

            // The timer is created stopped. It is started below when an update is already running
            // and by UpdateStructure, each tick asks the service for progress, and
            // GetCurrentUpdateProgressCallback stops it when the update ends or the request fails.
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += DispatcherTimerTick;
            dispatcherTimer.Interval = new TimeSpan(0, 0, 1);

            // Asks once whether a structure update is already running on the service, for example
            // one started before this screen opened. When the result succeeds and Item2 is true,
            // polling resumes so the screen locks and reloads when the update finishes; a failed
            // or empty result leaves the timer stopped.
            organizationUpdateService.GetCurrentUpdateProgress(res =>
                {
                    if (res.Successful && res.Value != null && res.Value.Item2)
                    {
                        dispatcherTimer.Start();
                    }
                });

            #region Validation rules

            // Each rule shows its message while its predicate is false. The predicates read the
            // view model's own properties rather than the lambda argument, so they always check
            // the current values.
            RuleFor(x => x.SelectedOrganizationHierarchy).Must(x => SelectedOrganizationHierarchy != null).WithMessage(I18N.S82MustHaveHierarchyNode);
            RuleFor((x => x.InstitutionName)).Must(x => !String.IsNullOrEmpty(InstitutionName)).WithMessage(I18N.S82MustHaveName);
            // IsRshUnique is set in UpdateCanSave, so this rule reports the result of the last
            // uniqueness check rather than checking InstitutionRshId itself.
            RuleFor((x => x.IsRshUnique)).Must(x => IsRshUnique).WithMessage(I18N.S82MustHaveRsh);
            // The two DCR inputs are required only while they are enabled, which
            // UpdateCanUpdateHelseIdConfiguration turns on in DCR mode when the institution has an
            // EnhId.
            RuleFor((x => x.HelseIdClientId)).When(x => x.IsEnabledHelseIdClientId).Must(x => !String.IsNullOrEmpty(HelseIdClientId)).WithMessage(I18N.S82HelseIdClientIdRequiredMessage);
            RuleFor((x => x.HelseIdRedirectUrl)).When(x => x.IsEnabledHelseIdRedirectUrl).Must(x => !String.IsNullOrEmpty(HelseIdRedirectUrl)).WithMessage(I18N.S82HelseIdRedirectUrlRequiredMessage);
            // The manual client id and secret are required whenever DCR mode is off, which
            // InitHelseIdConfiguration makes the starting state after every load.
            RuleFor((x => x.HelseIdManualClientId)).When(x => !x.IsEnabledHelseIdDcrConfig).Must(x => !String.IsNullOrEmpty(HelseIdManualClientId)).WithMessage(I18N.S82HelseIdManualClientIdRequiredMessage);
            RuleFor((x => x.HelseIdManualClientSecret)).When(x => !x.IsEnabledHelseIdDcrConfig).Must(x => !String.IsNullOrEmpty(HelseIdManualClientSecret)).WithMessage(I18N.S82HelseIdManualSecretRequiredMessage);

            #endregion

            #region Callbacks

            // Editing the name or RSH id, or starting or ending a connection test, recomputes
            // CanSave and the RSH uniqueness check.
            CallbackFor(x => x.InstitutionName).Is(UpdateCanSave);
            CallbackFor(x => x.InstitutionRshId).Is(UpdateCanSave);
            CallbackFor(x => x.IsTestingConnection).Is(UpdateCanSave);

            // An empty or missing child list switches the structure panel to the no-data state
            // instead of showing an empty grid.
            CallbackFor(x => x.CurrentStructure).Is(() => { StructureDataProgressState = CurrentStructure != null && CurrentStructure.Count > 0 ? DataProgressState.Ok : DataProgressState.OkNoData; });

            // A new institution reloads the certificate, logo and Kurve selections from its stored
            // values and then recomputes CanSave; choosing either certificate refreshes the TestRf
            // state.
            CallbackFor(x => x.SelectedInstitution).Is(UpdateCertificateAndRfState);
            CallbackFor(x => x.SelectedEncryptionCertificate).Is(UpdateCanTestRf);
            CallbackFor(x => x.SelectedSigningCertificate).Is(UpdateCanTestRf);

            // The institution combo is locked while a new institution is being inserted and
            // unlocked again when IsInserting is cleared.
            CallbackFor(x => x.IsInserting).Is(() => { InstitutionComboboxEnabled = !IsInserting; });

            // ExecuteNow runs the status refresh at once. SelectedHyperlink is null at that point,
            // so the null checks in RefreshHyperlinkListButtonStatus keep it from reading
            // Hyperlinks, which has not been set yet.
            CallbackFor((x => x.SelectedHyperlink)).Is(RefreshHyperlinkListButtonStatus).ExecuteNow();

            // The quick-part and test buttons follow CanAddQuickPart; ExecuteNow gives them their
            // initial state from its current value.
            CallbackFor((x => x.CanAddQuickPart)).Is(RefreshQuickPartButtonStatus).ExecuteNow();

            // Toggling read-from-service recomputes CanUpdateOrganization and CanSave, then
            // reassigns InstitutionRshId to itself. Its setter raises the change notification on
            // every assignment, so whatever is registered on InstitutionRshId, such as
            // UpdateCanSave and its validation, runs again with the new checkbox state.
            CallbackFor((x => x.IsCheckedReadStructureFromService)).Is(ReadStructureFromServiceChanged).Is(UpdateCanSave).Is(() =>
            {
                var tmp = InstitutionRshId;
                InstitutionRshId = tmp;
            });

            // Picking a flat structure node copies its node type into the tree; picking a
            // hierarchy node drives the full reload in UpdateSelectedInstitution.
            CallbackFor((x => x.SelectedStructure)).Is(UpdateSelectedStructure);
            CallbackFor((x => x.SelectedOrganizationHierarchy)).Is(UpdateSelectedInstitution);

            // Delete logo is enabled only while a logo is selected.
            CallbackFor(x => x.SelectedLogo).Is(() => CanDeleteLogo = SelectedLogo != null);

            // The certificate lists are computed properties with no setter, so their change
            // notifications are raised by hand whenever the backing collection is replaced.
            CallbackFor(x => x.LocalOrgCertificates).Is(() =>
                {
                    RaisePropertyChanged(x => x.EncryptionCertificates);
                    RaisePropertyChanged(x => x.SigningCertificates);
                });

            // Turning the VIB confirmation master switch off clears the four specific
            // confirmations; turning it on leaves them false until the user ticks them.
            CallbackFor(x => x.IsVibConfirmationEnabled).Is(() =>
                {
                    if (!IsVibConfirmationEnabled)
                    {
                        HasAdmissionVibConfirmation = false;
                        HasPreliminaryAdmissionVibConfirmation = false;
                        HasDischargeVibConfirmation = false;
                        HasOtherChangesVibConfirmation = false;
                    }
                });
            // Any change to a HelseId input or to the DCR/manual mode recomputes whether the
            // register button is enabled, its explanatory text and its tooltip.
            CallbackFor(x => x.HelseIdClientId).Is(UpdateCanUpdateHelseIdConfiguration);
            CallbackFor(x => x.HelseIdRedirectUrl).Is(UpdateCanUpdateHelseIdConfiguration);
            CallbackFor(x => x.HelseIdManualClientId).Is(UpdateCanUpdateHelseIdConfiguration);
            CallbackFor(x => x.HelseIdManualClientSecret).Is(UpdateCanUpdateHelseIdConfiguration);
            CallbackFor(x => x.IsEnabledHelseIdDcrConfig).Is(UpdateCanUpdateHelseIdConfiguration);
            // The discharge timeout takes part only by triggering UpdateCanSave; its value itself
            // is not checked there.
            CallbackFor(x => x.PatientDischargeValue).Is(UpdateCanSave);

            // Switching between all certificates and the default set queries the admin service
            // again.
            CallbackFor(x => x.ShowAllCertificates).Is(PrepareCertificates);

            #endregion

            // Loads the data the selection callbacks need. CanSave is forced false here so nothing
            // can be saved until an institution is selected below and the callbacks recompute it.
            GetInstitutions();
            PrepareCertificates();
            CanSave = false;
            LoadInstitutionLogos();
            // Kurve printout choices as value and label pairs, with a null value and empty label
            // for no variant. Sorting by label with the default string comparer puts the empty
            // label first, so the blank choice heads the list.
            var lst = new List<Tuple<KurvePrintoutVariants?, string>>
            {
                new Tuple<KurvePrintoutVariants?, string>(null, ""),
                new Tuple<KurvePrintoutVariants?, string>(KurvePrintoutVariants.Solvivan, I18N.S82KurveSolvivan),
                new Tuple<KurvePrintoutVariants?, string>(KurvePrintoutVariants.Bergen, I18N.S82KurveBergen),
                new Tuple<KurvePrintoutVariants?, string>(KurvePrintoutVariants.Galvivan, I18N.S82KurveGalvivan),
                new Tuple<KurvePrintoutVariants?, string>(KurvePrintoutVariants.MoreRomsdal, I18N.S82KurveMoreRomsdal),
                new Tuple<KurvePrintoutVariants?, string>(KurvePrintoutVariants.NordTrondelag, I18N.S82KurveNordTrondelag),
                new Tuple<KurvePrintoutVariants?, string>(KurvePrintoutVariants.Quarinix, I18N.S82KurveQuarinix),
                new Tuple<KurvePrintoutVariants?, string>(KurvePrintoutVariants.DraleTia, I18N.S82KurveDraleTia)
            };
            AllKurveVariants = lst.OrderBy(a => a.Item2).ToList();
            // Runs after the loads above because selecting the first institution fires
            // UpdateSelectedInstitution and UpdateCertificateAndRfState, which look up logos,
            // Kurve variants and certificates.
            ResetHierarchyComboSelection();
            TestConnectionResultTxtVisible = Visibility.Collapsed;
            // The discharge timeout is shown only when the local organization is a hospital;
            // UpdateSelectedInstitution loads its value under the same condition.
            PatientDischargeVisibility = configurationService.LocalOrganizationIsHospital() ? Visibility.Visible : Visibility.Collapsed;
            InstitutionPllAllText = I18N.S82InstitutionPllAll;
            // The inbox wording is appended only when IsInboxAvailable holds, which reads
            // Institutions and so needs GetInstitutions to have run.
            if (IsInboxAvailable())
            {
                InstitutionPllAllText += I18N.S82InstitutionPllAllInbox;
            }
        }

        #endregion

        #region Eventhandlers

        /// <summary>
        /// When the context changes, TestRf is initialised again for the new context and the
        /// current institution, and then its enable state is recomputed.
        /// </summary>
        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            TestRf.Init(newValue, SelectedInstitution, true);
            UpdateCanTestRf();
        }

        /// <summary>
        /// Tells TestRf whether an encryption certificate is chosen and lets it recompute whether a
        /// test can run; both calls are skipped while TestRf is null.
        /// </summary>
        private void UpdateCanTestRf()
        {
            TestRf?.UpdateHasEncryptionCertificate(SelectedEncryptionCertificate != null);
            TestRf?.UpdateCanTestRf();
        }

        /// <summary>
        /// Passes the checkbox value through the CanUpdateOrganization setter, which also requires
        /// a selected institution and sets UpdateMessage.
        /// </summary>
        private void ReadStructureFromServiceChanged()
        {
            CanUpdateOrganization = IsCheckedReadStructureFromService;
        }

        /// <summary>
        /// Checks whether the current Windows identity belongs to the built-in Administrators role.
        /// With User Account Control a process that is not elevated usually reports false even for
        /// an administrator account.
        /// </summary>
        private static bool IsAdmin()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Fetches every stored logo and converts its bytes to a bitmap for display. A null result
        /// gives an empty collection, so the later Add, Remove and FirstOrDefault calls have a list
        /// to work on.
        /// </summary>
        private void LoadInstitutionLogos()
        {
            var imageData = institutionService.GetAllInstitutionLogos();
            AllLogos = imageData != null
                            ? new ObservableCollection<LogoImage>(imageData.Select(x =>
                                new LogoImage(x.Id, BitmapConverter.ConvertDataToBitmap(x.ImageData))))
                            : new ObservableCollection<LogoImage>();
        }

        /// <summary>
        /// Recomputes CanSave. It needs a selected institution, no connection test running, a
        /// non-empty name and configuration enabled; a non-empty RSH id must also be unused by
        /// every other institution in Institutions. Example: institution 1 has RshId 4001 and
        /// institution 2 is edited; typing 4001 finds one other match, so IsRshUnique and CanSave
        /// become false. A blank RSH id skips the check. CanUpdateOrganization is then derived from
        /// CanSave.
        /// </summary>
        private void UpdateCanSave()
        {
            CanSave = false;
            if (SelectedInstitution != null)
            {
                // Assumed unique until the check below finds a clash; with no institution selected
                // IsRshUnique keeps whatever value it had.
                IsRshUnique = true;
                CanSave = !IsTestingConnection && !string.IsNullOrEmpty(InstitutionName) && CanConfigureInstitution;
                // The combo is locked during connection tests, inserts and running structure
                // updates.
                InstitutionComboboxEnabled = !IsTestingConnection && !IsInserting && CanConfigureInstitution;
                if (CanSave && !String.IsNullOrEmpty(InstitutionRshId) && Institutions != null && SelectedInstitution != null)
                {
                    IsRshUnique = CanSave = Institutions.Count(
                                                                    x => x.Institution != null &&
                                                                         x.Institution.RshId == InstitutionRshId &&
                                                                         x.Institution.InstitutionId != SelectedInstitution.InstitutionId) == 0;
                }
            }

            // Goes through the CanUpdateOrganization setter, which can still force false when the
            // structure is not read from the service.
            CanUpdateOrganization = CanSave && IsCheckedReadStructureFromService;
        }

        /// <summary>
        /// Runs when the hierarchy selection changes. Pending edits for the previous institution
        /// are offered for saving first, while the edit fields still hold them, because the rest of
        /// this method overwrites every field from the new selection.
        /// </summary>
        private void UpdateSelectedInstitution()
        {
            WarnAndOfferSave();

            // Default hyperlinks are used while inserting or when no node is selected; an existing
            // node replaces them with its own links just below.
            Hyperlinks = new ObservableCollection<Hyperlink>(DefaultHyperlinks);

            // While inserting, SelectedInstitution has already been set to the new blank record,
            // so it is kept and the fields load from it.
            if (!IsInserting)
            {
                SelectedInstitution = SelectedOrganizationHierarchy?.Institution;
                if (SelectedOrganizationHierarchy != null)
                {
                    // The node's links go into a new collection, so adding, removing or reordering
                    // in the form does not change the node's list until it is saved.
                    Hyperlinks = new ObservableCollection<Hyperlink>(SelectedOrganizationHierarchy.Hyperlinks);
                    UpdateCurrentStructure(SelectedOrganizationHierarchy);

                    // A node without an institution gets a new one with a sequential GUID and the
                    // node's id and name. It is attached to the node at once, so the node and the
                    // form refer to the same record.
                    if (SelectedInstitution == null)
                    {
                        SelectedInstitution = new Institution
                        {
                            InstitutionId = SequentialGuid.NewGuid(),
                            OrganizationHierarchyId = SelectedOrganizationHierarchy.Id,
                            Name = SelectedOrganizationHierarchy.Name
                        };
                        SelectedOrganizationHierarchy.Institution = SelectedInstitution;
                    }

                    // Asks for the latest structure update info; the reply is handled in
                    // PopulateStructureUpdateInfo.
                    organizationUpdateService.GetLatestUpdatesInfo(SelectedInstitution.InstitutionId, PopulateStructureUpdateInfo);

                    // Setting the checkbox from the stored flag fires the read-from-service
                    // callbacks, which update CanUpdateOrganization and CanSave.
                    IsCheckedReadStructureFromService = SelectedInstitution.ReadStructureFromService;
                }
            }

            // Each edit field is copied from the institution, with an empty string or false when
            // none is selected.
            InstitutionName = SelectedInstitution == null ? string.Empty : SelectedInstitution.Name;
            InstitutionName = SelectedInstitution == null ? string.Empty : SelectedInstitution.Name;
            InstitutionRshId = SelectedInstitution == null ? string.Empty : SelectedInstitution.RshId;
            InstitutionPhoneNumber = SelectedInstitution != null ? SelectedInstitution.PhoneNumber : string.Empty;
            InstitutionEMailAddress = SelectedInstitution != null ? SelectedInstitution.EMailAddress : string.Empty;
            InstitutionStreetAddress = SelectedInstitution != null ? SelectedInstitution.StreetAddress : string.Empty;
            InstitutionPostalCode = SelectedInstitution != null ? SelectedInstitution.PostalCode : string.Empty;
            InstitutionCity = SelectedInstitution != null ? SelectedInstitution.City : string.Empty;
            InstitutionEnhId = SelectedInstitution != null ? SelectedInstitution.EnhId : string.Empty;
            InstitutionHerId = SelectedInstitution != null ? SelectedInstitution.HerId : string.Empty;
            InstitutionRfEnabled = SelectedInstitution != null && SelectedInstitution.RfEnabled;
            IsKurvePrintModeDuplex = SelectedInstitution?.IsKurvePrintModeDuplex ?? false;
            UseFENBENORVariantOfLibVib = SelectedInstitution?.UseFENBENORVariantOfLibVib ?? false;
            UseFENBENORVariantOfLibHistorikk = SelectedInstitution?.UseFENBENORVariantOfLibHistorikk ?? false;
            IsReasonMandatoryWhenStopping = SelectedInstitution?.IsReasonMandatoryWhenStopping ?? false;
            IsVibConfirmationEnabled = SelectedInstitution?.IsVibConfirmationEnabled ?? false;
            HasPreliminaryAdmissionVibConfirmation = SelectedInstitution?.HasPreliminaryAdmissionVibConfirmation ?? false;
            HasAdmissionVibConfirmation = SelectedInstitution?.HasAdmissionVibConfirmation ?? false;
            HasDischargeVibConfirmation = SelectedInstitution?.HasDischargeVibConfirmation ?? false;
            HasOtherChangesVibConfirmation = SelectedInstitution?.HasOtherChangesVibConfirmation ?? false;
            // Only hospitals load the discharge timeout; when there is no institution or it has no
            // timeout, the configured default is used.
            if (configurationService.LocalOrganizationIsHospital())
            {
                PatientDischargeValue = SelectedInstitution?.PatientDischargeTimeout ?? configurationService.PatientDischargeTimeout;
            }
            // PLL choices: an institution with availability None leaves both User and All false.
            InstitutionPllDisabled = true;
            InstitutionPllUser = SelectedInstitution != null && SelectedInstitution.PllAvailability == PllAvailability.User;
            InstitutionPllAll = SelectedInstitution != null && SelectedInstitution.PllAvailability == PllAvailability.All;
            // Paper prescription is shown as the opposite of the RF flag.
            IsPapirResept = !InstitutionRfEnabled;
            // The RSH id as loaded; Save compares against it to decide whether to ask before
            // changing the id.
            OriginalReshid = SelectedInstitution != null ? SelectedInstitution.RshId : "";
            InitHelseIdConfiguration();

            // Existing institutions get a baseline, a Clone of the node, that WarnAndOfferSave
            // compares the edit fields against; CanCalculateChanges then allows that comparison.
            // New institutions get no baseline while inserting.
            if (!IsInserting)
            {
                PreviousSelectedOrganizationHierarchy = SelectedOrganizationHierarchy?.Clone();
                CanCalculateChanges = true;
            }
        }

        /// <summary>
        /// Matches by substring on the intended-purpose text, so a certificate that lists both an
        /// encipherment usage and non-repudiation counts as both kinds.
        /// </summary>
        private bool IsEncryptionCertificate(CertificateDataWrapper cert)
        {
            return cert.IntendedPurpose.Contains("DataEncipherment") || cert.IntendedPurpose.Contains("KeyEncipherment");
        }

        private bool IsSigningCertificate(CertificateDataWrapper cert)
        {
            return cert.IntendedPurpose.Contains("NonRepudiation");
        }

        /// <summary>
        /// Clears the certificate, logo and Kurve selections and then restores them from the stored
        /// values of the new institution. A stored value with no loaded counterpart leaves that
        /// selection null. TestRf is set up for the institution, and the method ends with
        /// UpdateCanSave so the save state reflects the new selection.
        /// </summary>
        private void UpdateCertificateAndRfState()
        {
            SelectedEncryptionCertificate = null;
            SelectedSigningCertificate = null;
            SelectedLogo = null;
            SelectedKurveVariant = null;
            TestConnectionResultTxtVisible = Visibility.Collapsed;

            if (SelectedInstitution != null)
            {
                // Thumbprints are compared with the invariant culture ignoring case, so upper-case
                // and lower-case hex strings match.
                Func<CertificateDataWrapper, string, bool> ThumbprintEquals = (cert, thumb) => cert.CertificateData.Thumbprint.Equals(thumb, StringComparison.InvariantCultureIgnoreCase);

                // The Any check needs at least one certificate of the right kind to be loaded, but
                // FirstOrDefault then searches all loaded certificates for the stored thumbprint.
                if (!string.IsNullOrEmpty(SelectedInstitution.EncryptionCertificateThumbprint) && LocalOrgCertificates?.Any(IsEncryptionCertificate) == true)
                {
                    SelectedEncryptionCertificate = LocalOrgCertificates.FirstOrDefault(x => ThumbprintEquals(x, SelectedInstitution.EncryptionCertificateThumbprint));
                }
                
                if (!string.IsNullOrEmpty(SelectedInstitution.SigningCertificateThumbprint) && LocalOrgCertificates?.Any(IsSigningCertificate) == true)
                {
                    SelectedSigningCertificate = LocalOrgCertificates.FirstOrDefault(x => ThumbprintEquals(x, SelectedInstitution.SigningCertificateThumbprint));
                }
                
                IsPapirResept = !SelectedInstitution.RfEnabled;
                // TestRf is initialised for the new institution with the current context before
                // its enable state is recomputed.
                TestRf?.Init(Context, SelectedInstitution, true);
                UpdateCanTestRf();
                if (SelectedInstitution.Logo != null)
                {
                    // The logo is matched by id among the loaded logos; an id that is not loaded
                    // leaves no logo selected.
                    SelectedLogo = AllLogos.FirstOrDefault(x => x.Id == SelectedInstitution.Logo.Id);
                }

                if (AllKurveVariants != null && (SelectedInstitution.KurvePrintoutVariant.HasValue))
                {
                    // The stored enum value is matched against the list; a value without an entry
                    // leaves no variant selected.
                    SelectedKurveVariant = AllKurveVariants.FirstOrDefault(x => x.Item1 == SelectedInstitution.KurvePrintoutVariant);
                }
            }
            else
            {
                // With no institution, paper prescription is assumed and TestRf is told that no
                // encryption certificate is chosen.
                IsPapirResept = true;
                UpdateCanTestRf();
            }

            UpdateCanSave();
        }

        /// <summary>
        /// Offers to save pending edits before the selection changes or the screen closes. It runs
        /// only when saving is possible and a baseline exists. CanCalculateChanges is cleared
        /// first, so the reloads and selection changes this method causes cannot prompt again;
        /// UpdateSelectedInstitution sets it again after loading the next institution. Structure
        /// edits are handled first, then field and hyperlink edits.
        /// </summary>
        private void WarnAndOfferSave()
        {
            if (CanSave && CanCalculateChanges)
            {
                var shouldUpdateCurrentStructure = false;

                CanCalculateChanges = false;

                // Structure edits are either already recorded in StructureHasChanges from earlier
                // browsing or still sitting on the flat nodes in view.
                if (StructureHasChanges || (CurrentStructure != null && CurrentStructure.Any(s => s.HasChanges)))
                {
                    // Both the save and the reload act on the root of the browsed tree, so edits
                    // on any level of it are covered.
                    var reloadRootNode = CurrentStructureParent.Node.GetRootNode();

                    // Button index 0 is Yes, which saves the whole tree. Any other answer reloads
                    // the tree from the service and puts its children back on the matching entry
                    // in Institutions, dropping the edits.
                    if (messageBoxPresenter.ShowQuestion(
                        I18N.S82StructureHasChangesTitle,
                        I18N.S82StructureHasChangesQuestion,
                        MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(0)) == 0)
                    {
                        is60ProgressPresenter.ShowProgressDialogAndRunSync(I18N.S82SavingStructureMessage, true, () => organizationHierarchyService.SaveOrganizationHierarchyAndDefaultPrescriptionTypes(reloadRootNode));
                    }
                    else
                    {
                        is60ProgressPresenter.ShowProgressDialogAndRunSync(I18N.S82ReloadingInstitution(reloadRootNode.Name), true, () =>
                            {
                                var institution = organizationHierarchyService.Get(reloadRootNode.Id);
                                if (institution != null)
                                {
                                    var originalInstitution = Institutions.FirstOrDefault(o => o.Id == reloadRootNode.Id);
                                    var index = Institutions.IndexOf(originalInstitution);

                                    // The matching entry is found by the root's Id and keeps its
                                    // identity; only its Children are replaced with the reloaded
                                    // ones.
                                    Institutions[index].Children = institution.Children;
                                }
                            });
                    }

                    // Whichever answer was given, the structure view is rebuilt at the end and the
                    // change flag is cleared.
                    shouldUpdateCurrentStructure = true;
                    StructureHasChanges = false;
                }

                // Builds a copy of the baseline with the current edit values written into it, so
                // the Equals comparisons below can tell which groups of settings differ from what
                // was loaded.
                if (PreviousSelectedOrganizationHierarchy != null)
                {
                    var updatedInstitution = PreviousSelectedOrganizationHierarchy.Clone();

                    if (updatedInstitution != null)
                    {
                        if (updatedInstitution.Institution != null)
                        {
                            updatedInstitution.Institution.Name = InstitutionName;
                            updatedInstitution.Institution.RshId = InstitutionRshId;
                            updatedInstitution.Institution.PhoneNumber = InstitutionPhoneNumber;
                            updatedInstitution.Institution.EMailAddress = InstitutionEMailAddress;
                            updatedInstitution.Institution.StreetAddress = InstitutionStreetAddress;
                            updatedInstitution.Institution.PostalCode = InstitutionPostalCode;
                            updatedInstitution.Institution.City = InstitutionCity;
                            updatedInstitution.Institution.EnhId = InstitutionEnhId;
                            updatedInstitution.Institution.HerId = InstitutionHerId;
                            updatedInstitution.Institution.RfEnabled = InstitutionRfEnabled;
                            updatedInstitution.Institution.EncryptionCertificateThumbprint = SelectedEncryptionCertificate?.CertificateData?.Thumbprint;
                            updatedInstitution.Institution.SigningCertificateThumbprint = SelectedSigningCertificate?.CertificateData?.Thumbprint;
                            updatedInstitution.Institution.KurvePrintoutVariant = SelectedKurveVariant?.Item1;
                            updatedInstitution.Institution.Logo = SelectedLogo == null ? null : new InstitutionLogo(SelectedLogo.Id, null);
                            updatedInstitution.Institution.ReadStructureFromService = IsCheckedReadStructureFromService;
                            updatedInstitution.Institution.IsVibConfirmationEnabled = IsVibConfirmationEnabled;
                            updatedInstitution.Institution.HasPreliminaryAdmissionVibConfirmation = HasPreliminaryAdmissionVibConfirmation;
                            updatedInstitution.Institution.HasAdmissionVibConfirmation = HasAdmissionVibConfirmation;
                            updatedInstitution.Institution.HasDischargeVibConfirmation = HasDischargeVibConfirmation;
                            updatedInstitution.Institution.HasOtherChangesVibConfirmation = HasOtherChangesVibConfirmation;
                            updatedInstitution.Institution.PatientDischargeTimeout = PatientDischargeValue;
                            // The PLL radio states map back to one value: All wins, then User,
                            // else None. Example: All false and User true gives User.
                            updatedInstitution.Institution.PllAvailability = InstitutionPllAll ? PllAvailability.All : (InstitutionPllUser ? PllAvailability.User : PllAvailability.None);

                            updatedInstitution.Institution.KurvePrintoutVariant = SelectedKurveVariant?.Item1;
                            updatedInstitution.Institution.IsKurvePrintModeDuplex = IsKurvePrintModeDuplex;
                            updatedInstitution.Institution.UseFENBENORVariantOfLibVib = UseFENBENORVariantOfLibVib;
                            updatedInstitution.Institution.UseFENBENORVariantOfLibHistorikk = UseFENBENORVariantOfLibHistorikk;
                            updatedInstitution.Institution.IsReasonMandatoryWhenStopping = IsReasonMandatoryWhenStopping;
                            updatedInstitution.Institution.IsVibConfirmationEnabled = IsVibConfirmationEnabled;
                            updatedInstitution.Institution.HasPreliminaryAdmissionVibConfirmation = HasPreliminaryAdmissionVibConfirmation;
                            updatedInstitution.Institution.HasAdmissionVibConfirmation = HasAdmissionVibConfirmation;
                            updatedInstitution.Institution.HasDischargeVibConfirmation = HasDischargeVibConfirmation;
                            updatedInstitution.Institution.HasOtherChangesVibConfirmation = HasOtherChangesVibConfirmation;
                        }

                        // The current hyperlink list is copied into the comparison node.
                        updatedInstitution.Hyperlinks = new List<Hyperlink>(Hyperlinks);
                        // The node's ReshId follows a non-empty RSH id; a blank one keeps the
                        // node's value.
                        if (!string.IsNullOrEmpty(InstitutionRshId) && InstitutionRshId != updatedInstitution.ReshId)
                        {
                            updatedInstitution.ReshId = InstitutionRshId;
                        }

                        // An answer of 1 means no save, and it stays 1 when nothing differs, so no
                        // question appears. Differences in hierarchy, printing or VIB settings
                        // share one question; a difference in hyperlinks alone gets its own
                        // question.
                        var saveInstitutionAndHyperlinksAnswer = 1;
                        if (!updatedInstitution.EqualsHierarchies(PreviousSelectedOrganizationHierarchy) || !updatedInstitution.EqualsPrinting(PreviousSelectedOrganizationHierarchy)
                            || !updatedInstitution.EqualsVibConfirmation(PreviousSelectedOrganizationHierarchy))
                        {
                            saveInstitutionAndHyperlinksAnswer = messageBoxPresenter.ShowQuestion(
                                I18N.S82ConfigurationHasChangesTitle,
                                I18N.S82ConfigurationHasChangesQuestion,
                                MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(0));
                        }
                        else if (!PreviousSelectedOrganizationHierarchy.EqualsHyperlinks(updatedInstitution))
                        {
                            saveInstitutionAndHyperlinksAnswer = messageBoxPresenter.ShowQuestion(
                                I18N.S82LinkHasChangesTitle,
                                I18N.S82LinkHasChangesQuestion,
                                MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(0));
                        }

                        // On Yes the comparison copy itself is saved and replaces the entry with
                        // the same Id in Institutions, so the combo holds the saved version.
                        if (saveInstitutionAndHyperlinksAnswer == 0)
                        {
                            is60ProgressPresenter.ShowProgressDialogAndRunSync(I18N.S82ProgressDialogSavingInstitution, true, () =>
                                {
                                    organizationHierarchyService.SaveOrganizationHierarchyAndDefaultPrescriptionTypes(updatedInstitution);
                                    shouldUpdateCurrentStructure = true;
                                    for (var i = 0; i < Institutions.Count; i++)
                                    {
                                        if (Institutions[i].Id == updatedInstitution.Id)
                                        {
                                            Institutions[i] = updatedInstitution;
                                            break;
                                        }
                                    }
                                });
                        }
                    }
                }

                // Rebuilds the flat view from the current parent node after a save or reload so it
                // shows the stored state.
                if (shouldUpdateCurrentStructure)
                {
                    UpdateCurrentStructure(CurrentStructureParent.Node);
                }
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Editable list of the selected node's links; DoSave assigns it to the node.
        /// </summary>
        public ObservableCollection<Hyperlink> Hyperlinks
        {
            get { return hyperlinks; }
            set { this.hyperlinks = value; this.RaisePropertyChanged("Hyperlinks"); }
        }

        /// <summary>
        /// Selected entry of Hyperlinks; its callback recomputes the move and delete buttons.
        /// </summary>
        public Hyperlink SelectedHyperlink
        {
            get { return selectedhyperlink; }
            set { this.selectedhyperlink = value; this.RaisePropertyChanged("SelectedHyperlink"); }
        }

        public bool CanMoveHyperlinkUp
        {
            get { return canmovehyperlinkup; }
            set { this.canmovehyperlinkup = value; this.RaisePropertyChanged("CanMoveHyperlinkUp"); }
        }

        public bool CanMoveHyperlinkDown
        {
            get { return canmovehyperlinkdown; }
            set { this.canmovehyperlinkdown = value; this.RaisePropertyChanged("CanMoveHyperlinkDown"); }
        }

        public bool CanDeleteHyperlink
        {
            get { return candeletehyperlink; }
            set { this.candeletehyperlink = value; this.RaisePropertyChanged("CanDeleteHyperlink"); }
        }

        public bool CanAddNavnFormStyrkeQuickPart
        {
            get { return canaddnavnformstyrkequickpart; }
            set { this.canaddnavnformstyrkequickpart = value; this.RaisePropertyChanged("CanAddNavnFormStyrkeQuickPart"); }
        }

        public bool CanAddAtcQuickPart
        {
            get { return canaddatcquickpart; }
            set { this.canaddatcquickpart = value; this.RaisePropertyChanged("CanAddAtcQuickPart"); }
        }

        public bool CanAddVarenavnQuickPart
        {
            get { return canaddvarenavnquickpart; }
            set { this.canaddvarenavnquickpart = value; this.RaisePropertyChanged("CanAddVarenavnQuickPart"); }
        }

        /// <summary>
        /// Master flag for the quick-part buttons; its callback copies it to the three quick-part
        /// flags and CanTestHyperlink.
        /// </summary>
        public bool CanAddQuickPart
        {
            get { return canaddquickpart; }
            set { this.canaddquickpart = value; this.RaisePropertyChanged("CanAddQuickPart"); }
        }

        public bool CanTestHyperlink
        {
            get { return cantesthyperlink; }
            set { this.cantesthyperlink = value; this.RaisePropertyChanged("CanTestHyperlink"); }
        }

        /// <summary>
        /// Institution being edited. Usually the Institution of SelectedOrganizationHierarchy;
        /// during an insert it is the new blank record, set before its node is selected. Setting it
        /// fires UpdateCertificateAndRfState.
        /// </summary>
        public Institution SelectedInstitution
        {
            get { return this.selectedinstitution; }
            set { this.selectedinstitution = value; this.RaisePropertyChanged("SelectedInstitution"); }
        }

        /// <summary>
        /// Label text for the latest structure update, built in PopulateStructureUpdateInfo.
        /// </summary>
        public String LatestFestUpdateTime
        {
            get { return latestfestupdatetime; }
            set { this.latestfestupdatetime = value; this.RaisePropertyChanged("LatestFestUpdateTime"); }
        }

        /// <summary>
        /// Status text set by the CanUpdateOrganization setter.
        /// </summary>
        public String UpdateMessage
        {
            get { return updatemessage; }
            set { this.updatemessage = value; this.RaisePropertyChanged("UpdateMessage"); }
        }

        public String SecondLatestFestUpdateTime
        {
            get { return secondlatestfestupdatetime; }
            set { this.secondlatestfestupdatetime = value; this.RaisePropertyChanged("SecondLatestFestUpdateTime"); }
        }

        /// <summary>
        /// Selected node of the institution combo; assignments from code, such as in
        /// GetOrganizationWithInfo, run the same selection callback as a user pick.
        /// </summary>
        public OrganizationHierarchy SelectedOrganizationHierarchy
        {
            get { return selectedorganizationhierarchy; }
            set
            {
                this.selectedorganizationhierarchy = value;
                this.RaisePropertyChanged("SelectedOrganizationHierarchy");
            }
        }

        /// <summary>
        /// Baseline for change detection: a Clone of the node taken when it was loaded or last
        /// saved. WarnAndOfferSave compares against it, and SendPllInboxNotificationIfNeeded reads
        /// its pre-save PLL availability.
        /// </summary>
        public OrganizationHierarchy PreviousSelectedOrganizationHierarchy
        {
            get { return previousselectedorganizationhierarchy; }
            set
            {
                this.previousselectedorganizationhierarchy = value;
                this.RaisePropertyChanged("PreviousSelectedOrganizationHierarchy");
            }
        }

        /// <summary>
        /// Holds the node to return to while a new institution is inserted; null otherwise.
        /// </summary>
        public OrganizationHierarchy TempSelectedOrganizationHierarchy
        {
            get { return tempselectedorganizationhierarchy; }
            set { this.tempselectedorganizationhierarchy = value; this.RaisePropertyChanged("TempSelectedOrganizationHierarchy"); }
        }

        /// <summary>
        /// Institution nodes for the combo, sorted by name when loaded; nodes added later are
        /// appended at the end until the list is rebuilt.
        /// </summary>
        public ObservableCollection<OrganizationHierarchy> Institutions
        {
            get { return this.institutions; }
            set { this.institutions = value; this.RaisePropertyChanged("Institutions"); }
        }

        /// <summary>
        /// Certificates with private keys from the admin service; replacing the collection raises
        /// change notifications for the two filtered lists.
        /// </summary>
        public ObservableCollection<CertificateDataWrapper> LocalOrgCertificates
        {
            get { return this.localorgcertificates; }
            set { this.localorgcertificates = value; this.RaisePropertyChanged("LocalOrgCertificates"); }
        }

        /// <summary>
        /// Recomputed from LocalOrgCertificates on every read.
        /// </summary>
        public List<CertificateDataWrapper> EncryptionCertificates => LocalOrgCertificates.Where(IsEncryptionCertificate).ToList();

        public List<CertificateDataWrapper> SigningCertificates => LocalOrgCertificates.Where(IsSigningCertificate).ToList();

        public CertificateDataWrapper SelectedEncryptionCertificate
        {
            get { return this.selectedencryptioncertificate; }
            set
            {
                this.selectedencryptioncertificate = value;
                this.RaisePropertyChanged("SelectedEncryptionCertificate");
            }
        }

        public CertificateDataWrapper SelectedSigningCertificate
        {
            get { return this.selectedsigningcertificate; }
            set
            {
                this.selectedsigningcertificate = value;
                this.RaisePropertyChanged("SelectedSigningCertificate");
            }
        }

         /// <summary>
         /// Mirrors Institution.ReadStructureFromService and, through CanUpdateOrganization,
         /// controls whether a structure update can be started.
         /// </summary>
         public bool IsCheckedReadStructureFromService
        {
            get { return this.ischeckedreadstructurefromservice; }
            set { this.ischeckedreadstructurefromservice = value; this.RaisePropertyChanged("IsCheckedReadStructureFromService"); }
        }

        /// <summary>
        /// True from starting a new institution until it is saved or cancelled; changes how
        /// UpdateSelectedInstitution and DoSave treat the selection.
        /// </summary>
        public bool IsInserting
        {
            get { return this.isinserting; }
            set { this.isinserting = value; this.RaisePropertyChanged("IsInserting"); }
        }

        public bool InstitutionComboboxEnabled
        {
            get { return this.institutioncomboboxenabled; }
            set { this.institutioncomboboxenabled = value; this.RaisePropertyChanged("InstitutionComboboxEnabled"); }
        }


        /// <summary>
        /// Paper prescription state, kept as the opposite of the RF flag.
        /// </summary>
        public bool IsPapirResept
        {
            get { return this.ispapirresept; }
            set { this.ispapirresept = value; this.RaisePropertyChanged("IsPapirResept"); }
        }

        /// <summary>
        /// Enables saving; recomputed by UpdateCanSave and read by WarnAndOfferSave and Save.
        /// </summary>
        public bool CanSave
        {
            get { return this.cansave; }
            set { this.cansave = value; this.RaisePropertyChanged("CanSave"); }
        }

        public String InstitutionName
        {
            get { return this.institutionname; }
            set { this.institutionname = value; this.RaisePropertyChanged("InstitutionName"); }
        }

        /// <summary>
        /// RSH id being edited; UpdateCanSave checks it for clashes and DoSave copies it to the
        /// node.
        /// </summary>
        public String InstitutionRshId
        {
            get { return this.institutionrshid; }
            set { this.institutionrshid = value; this.RaisePropertyChanged("InstitutionRshId"); }
        }

        public Visibility InstallCertificateVisibility
        {
            get { return installcertificatevisibility; }
            set { this.installcertificatevisibility = value; this.RaisePropertyChanged("InstallCertificateVisibility"); }
        }

        /// <summary>
        /// False while a structure update runs; this blocks saving and the institution combo.
        /// </summary>
        public bool CanConfigureInstitution
        {
            get { return canconfigureinstitution; }
            set { this.canconfigureinstitution = value; this.RaisePropertyChanged("CanConfigureInstitution"); }
        }

        /// <summary>
        /// Set true on every selection; only PllUser and PllAll are read when saving.
        /// </summary>
        public bool InstitutionPllDisabled
        {
            get { return institutionplldisabled; }
            set { this.institutionplldisabled = value; this.RaisePropertyChanged("InstitutionPllDisabled"); }
        }

        public bool InstitutionPllUser
        {
            get { return institutionplluser; }
            set { this.institutionplluser = value; this.RaisePropertyChanged("InstitutionPllUser"); }
        }

        public bool InstitutionPllAll
        {
            get { return institutionpllall; }
            set { this.institutionpllall = value; this.RaisePropertyChanged("InstitutionPllAll"); }
        }

        public string InstitutionPllAllText
        {
            get { return institutionpllalltext; }
            set { this.institutionpllalltext = value; this.RaisePropertyChanged("InstitutionPllAllText"); }
        }

        /// <summary>
        /// Children of the node being browsed, as flat nodes. Their HasChanges flags are folded
        /// into StructureHasChanges before the collection is replaced.
        /// </summary>
        public ObservableCollection<OrganizationHierarchyFlatNode> CurrentStructure
        {
            get { return currentstructure; }
            set { this.currentstructure = value; this.RaisePropertyChanged("CurrentStructure"); }
        }

        /// <summary>
        /// Node whose children are listed in CurrentStructure; its IsRoot drives the breadcrumb and
        /// its Node is what navigation and saving start from.
        /// </summary>
        public OrganizationHierarchyFlatNode CurrentStructureParent
        {
            get { return currentstructureparent; }
            set { this.currentstructureparent = value; this.RaisePropertyChanged("CurrentStructureParent"); }
        }

        public OrganizationHierarchyFlatNode SelectedStructure
        {
            get { return selectedstructure; }
            set { this.selectedstructure = value; this.RaisePropertyChanged("SelectedStructure"); }
        }

        public String PreviousStructureParentName
        {
            get { return previousstructureparentname; }
            set { this.previousstructureparentname = value; this.RaisePropertyChanged("PreviousStructureParentName"); }
        }

        public String RootStructureParentName
        {
            get { return rootstructureparentname; }
            set { this.rootstructureparentname = value; this.RaisePropertyChanged("RootStructureParentName"); }
        }

        /// <summary>
        /// Breadcrumb visibility, set by UpdateCurrentStructure.
        /// </summary>
        public Visibility ShowTwoParentLinks
        {
            get { return showtwoparentlinks; }
            set { this.showtwoparentlinks = value; this.RaisePropertyChanged("ShowTwoParentLinks"); }
        }

        public Visibility ShowParentEllipsis
        {
            get { return showparentellipsis; }
            set { this.showparentellipsis = value; this.RaisePropertyChanged("ShowParentEllipsis"); }
        }

        public DataProgressState UpdateProgressState
        {
            get { return updateprogressstate; }
            set { this.updateprogressstate = value; this.RaisePropertyChanged("UpdateProgressState"); }
        }

        public DataProgressState StructureDataProgressState
        {
            get { return structuredataprogressstate; }
            set { this.structuredataprogressstate = value; this.RaisePropertyChanged("StructureDataProgressState"); }
        }

        /// <summary>
        /// Remembers structure edits on levels no longer in view, so WarnAndOfferSave can still
        /// offer to save them.
        /// </summary>
        public bool StructureHasChanges
        {
            get { return this.structurehaschanges; }
            set { this.structurehaschanges = value; this.RaisePropertyChanged("StructureHasChanges"); }
        }

        public String TestConnectionResultTxt
        {
            get { return testconnectionresulttxt; }
            set { this.testconnectionresulttxt = value; this.RaisePropertyChanged("TestConnectionResultTxt"); }
        }

        public Visibility TestConnectionResultTxtVisible
        {
            get { return testconnectionresulttxtvisible; }
            set { this.testconnectionresulttxtvisible = value; this.RaisePropertyChanged("TestConnectionResultTxtVisible"); }
        }

        public String TestConnectionResultMsg
        {
            get { return testconnectionresultmsg; }
            set { this.testconnectionresultmsg = value; this.RaisePropertyChanged("TestConnectionResultMsg"); }
        }

        public String TestConnectionErrorMsg
        {
            get { return testconnectionerrormsg; }
            set { this.testconnectionerrormsg = value; this.RaisePropertyChanged("TestConnectionErrorMsg"); }
        }

        public Boolean IsTestingConnection
        {
            get { return this.istestingconnection; }
            set { this.istestingconnection = value; this.RaisePropertyChanged("IsTestingConnection"); }
        }

        public Boolean canRFTest
        {
            get { return this.canrftest; }
            set { this.canrftest = value; this.RaisePropertyChanged("canRFTest"); }
        }

        public String RfWebServiceUrl
        {
            get { return rfwebserviceurl; }
            set { this.rfwebserviceurl = value; this.RaisePropertyChanged("RfWebServiceUrl"); }
        }

        public String RfDnsIdentity
        {
            get { return rfdnsidentity; }
            set { this.rfdnsidentity = value; this.RaisePropertyChanged("RfDnsIdentity"); }
        }

        public String RfCertificate
        {
            get { return rfcertificate; }
            set { this.rfcertificate = value; this.RaisePropertyChanged("RfCertificate"); }
        }

        /// <summary>
        /// Logos offered for choosing; AddLogo adds entries and DeleteLogo removes them.
        /// </summary>
        public ObservableCollection<LogoImage> AllLogos
        {
            get { return alllogos; }
            set { this.alllogos = value; this.RaisePropertyChanged("AllLogos"); }
        }

        public LogoImage SelectedLogo
        {
            get { return selectedlogo; }
            set
            {
                this.selectedlogo = value;
                this.RaisePropertyChanged("SelectedLogo");
            }
        }

        public bool CanDeleteLogo
        {
            get { return candeletelogo; }
            set { this.candeletelogo = value; this.RaisePropertyChanged("CanDeleteLogo"); }
        }

        /// <summary>
        /// Kurve printout choices, built and sorted in the constructor.
        /// </summary>
        public List<Tuple<KurvePrintoutVariants?, String>> AllKurveVariants
        {
            get { return allkurvevariants; }
            set { this.allkurvevariants = value; this.RaisePropertyChanged("AllKurveVariants"); }
        }

        public Tuple<KurvePrintoutVariants?, String> SelectedKurveVariant
        {
            get { return selectedkurvevariant; }
            set { this.selectedkurvevariant = value; this.RaisePropertyChanged("SelectedKurveVariant"); }
        }

         public bool IsReasonMandatoryWhenStopping
        {
            get { return isreasonmandatorywhenstopping; }
            set { this.isreasonmandatorywhenstopping = value; this.RaisePropertyChanged("IsReasonMandatoryWhenStopping"); }
        }

        public bool UseFENBENORVariantOfLibVib
        {
            get { return usehmnvariantoflibvib; }
            set { this.usehmnvariantoflibvib = value; this.RaisePropertyChanged("UseFENBENORVariantOfLibVib"); }
        }

        public bool UseFENBENORVariantOfLibHistorikk
        {
            get { return usehmnvariantoflibhistorikk; }
            set { this.usehmnvariantoflibhistorikk = value; this.RaisePropertyChanged("UseFENBENORVariantOfLibHistorikk"); }
        }

        public bool IsKurvePrintModeDuplex
        {
            get { return iskurveprintmodeduplex; }
            set { this.iskurveprintmodeduplex = value; this.RaisePropertyChanged("IsKurvePrintModeDuplex"); }
        }

        /// <summary>
        /// RSH id as loaded; Save compares against it and puts it back on the institution when a
        /// change is declined.
        /// </summary>
        public String OriginalReshid
        {
            get { return originalreshid; }
            set { this.originalreshid = value; this.RaisePropertyChanged("OriginalReshid"); }
        }

        /// <summary>
        /// Result of the clash check in UpdateCanSave; read by a validation rule.
        /// </summary>
        public Boolean IsRshUnique
        {
            get { return this.isrshunique; }
            set { this.isrshunique = value; this.RaisePropertyChanged("IsRshUnique"); }
        }

        public String InstitutionPhoneNumber
        {
            get { return institutionphonenumber; }
            set { this.institutionphonenumber = value; this.RaisePropertyChanged("InstitutionPhoneNumber"); }
        }

        public String InstitutionEMailAddress
        {
            get { return institutionemailaddress; }
            set { this.institutionemailaddress = value; this.RaisePropertyChanged("InstitutionEMailAddress"); }
        }

        public String InstitutionStreetAddress
        {
            get { return institutionstreetaddress; }
            set { this.institutionstreetaddress = value; this.RaisePropertyChanged("InstitutionStreetAddress"); }
        }

        public String InstitutionPostalCode
        {
            get { return institutionpostalcode; }
            set { this.institutionpostalcode = value; this.RaisePropertyChanged("InstitutionPostalCode"); }
        }

        public String InstitutionCity
        {
            get { return institutioncity; }
            set { this.institutioncity = value; this.RaisePropertyChanged("InstitutionCity"); }
        }

        public String InstitutionEnhId
        {
            get { return institutionenhid; }
            set { this.institutionenhid = value; this.RaisePropertyChanged("InstitutionEnhId"); }
        }

        public String InstitutionHerId
        {
            get { return institutionherid; }
            set { this.institutionherid = value; this.RaisePropertyChanged("InstitutionHerId"); }
        }

        public Boolean InstitutionRfEnabled
        {
            get { return institutionrfenabled; }
            set { this.institutionrfenabled = value; this.RaisePropertyChanged("InstitutionRfEnabled"); }
        }

        /// <summary>
        /// Gate for WarnAndOfferSave: true once a baseline exists, cleared while a prompt runs and
        /// when an insert starts.
        /// </summary>
        public Boolean CanCalculateChanges
        {
            get { return cancalculatechanges; }
            set
            {
                this.cancalculatechanges = value;
                this.RaisePropertyChanged("CanCalculateChanges");
            }
        }

        /// <summary>
        /// True when the combo has at least one institution.
        /// </summary>
        public Boolean HasInstitutions
        {
            get { return hasinstitutions; }
            set { this.hasinstitutions = value; this.RaisePropertyChanged("HasInstitutions"); }
        }

        /// <summary>
        /// Master VIB switch; turning it off clears the four confirmations through the constructor
        /// callback.
        /// </summary>
        public bool IsVibConfirmationEnabled 
        {
            get { return isvibconfirmationenabled; }
            set { this.isvibconfirmationenabled = value; this.RaisePropertyChanged("IsVibConfirmationEnabled"); }
        }

         public bool HasPreliminaryAdmissionVibConfirmation 
        {
            get { return haspreliminaryadmissionvibconfirmation; }
            set { this.haspreliminaryadmissionvibconfirmation = value; this.RaisePropertyChanged("HasPreliminaryAdmissionVibConfirmation"); }
        }

         public bool HasAdmissionVibConfirmation 
        {
            get { return hasadmissionvibconfirmation; }
            set { this.hasadmissionvibconfirmation = value; this.RaisePropertyChanged("HasAdmissionVibConfirmation"); }
        }

         public bool HasDischargeVibConfirmation 
        {
            get { return hasdischargevibconfirmation; }
            set { this.hasdischargevibconfirmation = value; this.RaisePropertyChanged("HasDischargeVibConfirmation"); }
        }

         public bool HasOtherChangesVibConfirmation 
        {
            get { return hasotherchangesvibconfirmation; }
            set { this.hasotherchangesvibconfirmation = value; this.RaisePropertyChanged("HasOtherChangesVibConfirmation"); }
        }
        
        public string HelseIdClientId
        {
            get { return helseidclientid; }
            set { this.helseidclientid = value; this.RaisePropertyChanged("HelseIdClientId"); }
        }

        public string HelseIdRedirectUrl
        {
            get { return helseidredirecturl; }
            set { this.helseidredirecturl = value; this.RaisePropertyChanged("HelseIdRedirectUrl"); }
        }

        /// <summary>
        /// Client id of an existing HelseId configuration, shown when one exists.
        /// </summary>
        public string HelseIdConfigurationClientId
        {
            get { return helseidconfigurationclientid; }
            set { this.helseidconfigurationclientid = value; this.RaisePropertyChanged("HelseIdConfigurationClientId"); }
        }
        /// <summary>
        /// Explanatory text for the HelseId section, set in UpdateCanUpdateHelseIdConfiguration.
        /// </summary>
        public string HelseIdConfigurationText
        {
            get { return helseidconfigurationtext; }
            set { this.helseidconfigurationtext = value; this.RaisePropertyChanged("HelseIdConfigurationText"); }
        }

        public Visibility HelseIdConfigurationClientIdVisibility
        {
            get { return helseidconfigurationclientidvisibility; }
            set { this.helseidconfigurationclientidvisibility = value; this.RaisePropertyChanged("HelseIdConfigurationClientIdVisibility"); }
        }
        
        /// <summary>
        /// Enables the HelseId register button; computed in UpdateCanUpdateHelseIdConfiguration.
        /// </summary>
        public bool CanUpdateHelseIdConfiguration
        {
            get { return canupdatehelseidconfiguration; }
            set { this.canupdatehelseidconfiguration = value; this.RaisePropertyChanged("CanUpdateHelseIdConfiguration"); }
        }
        public bool IsEnabledHelseIdClientId
        {
            get { return isenabledhelseidclientid; }
            set { this.isenabledhelseidclientid = value; this.RaisePropertyChanged("IsEnabledHelseIdClientId"); }
        }

        public bool IsEnabledHelseIdRedirectUrl
        {
            get { return isenabledhelseidredirecturl; }
            set { this.isenabledhelseidredirecturl = value; this.RaisePropertyChanged("IsEnabledHelseIdRedirectUrl"); }
        }

        /// <summary>
        /// Tooltip naming the missing DCR inputs, or null when both are filled.
        /// </summary>
        public string UpdateHelseIdConfigurationTootlip
        {
            get { return updatehelseidconfigurationtootlip; }
            set { this.updatehelseidconfigurationtootlip = value; this.RaisePropertyChanged("UpdateHelseIdConfigurationTootlip"); }
        }

        public Visibility PatientDischargeVisibility
        {
            get { return patientdischargevisibility; }
            set { this.patientdischargevisibility = value; RaisePropertyChanged("PatientDischargeVisibility"); }
        }

        /// <summary>
        /// Discharge timeout; a null value is saved as null.
        /// </summary>
        public int? PatientDischargeValue
        {
            get { return patientdischargevalue; }
            set { this.patientdischargevalue = value; this.RaisePropertyChanged("PatientDischargeValue"); }
        }

        /// <summary>
        /// Chooses between registering through DCR with an interactive login and entering a client
        /// id and secret by hand; InitHelseIdConfiguration resets it to manual.
        /// </summary>
        public bool IsEnabledHelseIdDcrConfig
        {
            get { return isenabledhelseiddcrconfig; }
            set { this.isenabledhelseiddcrconfig = value; this.RaisePropertyChanged("IsEnabledHelseIdDcrConfig"); }
        }

        public string HelseIdManualClientId
        {
            get { return helseidmanualclientid; }
            set { this.helseidmanualclientid = value; this.RaisePropertyChanged("HelseIdManualClientId"); }
        }

        public string HelseIdManualClientSecret
        {
            get { return helseidmanualclientsecret; }
            set { this.helseidmanualclientsecret = value; this.RaisePropertyChanged("HelseIdManualClientSecret"); }
        }

        /// <summary>
        /// RF test helper; may be null, which UpdateCanTestRf allows for.
        /// </summary>
        public ITestRf TestRf
        {
            get { return testrf; }
            set { testrf = value; RaisePropertyChanged(nameof(TestRf)); }
        }

        /// <summary>
        /// Passed to the admin service to widen the certificate query.
        /// </summary>
        public bool ShowAllCertificates
        {
            get { return showallcertificates; }
            set { this.showallcertificates = value; this.RaisePropertyChanged("ShowAllCertificates"); }
        }

        public string Title => I18N.S82InstitutionConfigurationTitle;

        #endregion

        #region Methods

        /// <summary>
        /// Lets the user pick an image file, stores it through the institution service under a new
        /// sequential GUID, then adds it to the list and selects it. Cancelling the dialog changes
        /// nothing. Selecting the logo does not change the institution until it is saved.
        /// </summary>
        public void AddLogo()
        {
            var dlg = new OpenFileDialog
            {
                Filter = string.Format("{0}|*.bmp;*.gif;*.ico;*.jpg;*.png;*.wdp;*.tiff", I18N.S82SupportedImageFormats)
            };

            // ShowDialog returns a nullable bool; only true means a file was chosen.
            var result = dlg.ShowDialog();

            if (result == true)
            {
                var imageData = File.ReadAllBytes(dlg.FileName);
                var addedLogo = new InstitutionLogo(SequentialGuid.NewGuid(), imageData);
                // The logo is stored before it is added to AllLogos, so an exception from the save
                // leaves the list unchanged.
                institutionService.SaveInstitutionLogo(addedLogo);
                var logoImage = new LogoImage(addedLogo.Id, BitmapConverter.ConvertDataToBitmap(imageData));
                AllLogos.Add(logoImage);
                SelectedLogo = logoImage;
            }
        }

        /// <summary>
        /// Deletes the selected logo after confirmation, with No as the default button. The list
        /// changes only when the service reports success; otherwise a notification is shown and the
        /// logo stays selected.
        /// </summary>
        public void DeleteLogo()
        {
            if (SelectedLogo != null)
            {
                var result = messageBoxPresenter.ShowQuestion(I18N.S82ConfirmDeleteLogoHeader, I18N.S82ConfirmDeleteLogoMessage,
                                                        MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(1));
                if (result == 0)
                {
                    var success = institutionService.DeleteInstitutionLogo(SelectedLogo.Id);
                    if (success)
                    {
                        AllLogos.Remove(SelectedLogo);
                        SelectedLogo = null;
                    }
                    else
                    {
                        messageBoxPresenter.ShowNotification(I18N.S82DeleteLogoFailedHeader, I18N.S82DeleteLogoFailedMessage, true);
                    }
                }
            }
        }

        /// <summary>
        /// Inbox items are offered only when notifications to doctors are on and exactly one
        /// institution is loaded; two or more institutions, or none, give false.
        /// </summary>
        private bool IsInboxAvailable()
        {
           return configurationService.SendNotificationsToDoctors && Institutions != null && Institutions.Count == 1;
        }

        /// <summary>
        /// Creates an inbox item when this save switched PLL availability to All. The baseline
        /// still holds the pre-save value at this point, because DoSave replaces it only after this
        /// call. Example: User in the baseline and All on the saved institution, with the inbox
        /// available, creates one item.
        /// </summary>
        private void SendPllInboxNotificationIfNeeded()
        {
            if (PreviousSelectedOrganizationHierarchy?.Institution != null && PreviousSelectedOrganizationHierarchy.Institution.PllAvailability != PllAvailability.All && SelectedInstitution.PllAvailability == PllAvailability.All && IsInboxAvailable())
            {
                wcfInboxService.CreatePllAvailableInboxItem();
            }
        }

        /// <summary>
        /// Opens the selected URL in an external browser with fixed literal arguments; a missing or
        /// blank URL does nothing.
        /// </summary>
        public void TestHyperlink()
        {
            if (String.IsNullOrWhiteSpace(SelectedHyperlink?.Url))
            {
                return;
            }
            browser.OpenExternalLink(SelectedHyperlink.Url, "Pinex Tab 500 mg", "N02BE01", "Pinex", "Paracetamol");
        }

        #region Hyperlink Macros

        /// <summary>
        /// All four flags take the value of CanAddQuickPart.
        /// </summary>
        private void RefreshQuickPartButtonStatus()
        {
            CanAddNavnFormStyrkeQuickPart = CanAddAtcQuickPart = CanAddVarenavnQuickPart = CanTestHyperlink = CanAddQuickPart;
        }

        /// <summary>
        /// Up is disabled for the first entry and down for the last, compared by reference.
        /// Example: with three links and the middle one selected, both are enabled. Delete needs
        /// only a selection.
        /// </summary>
        private void RefreshHyperlinkListButtonStatus()
        {
            CanMoveHyperlinkUp = SelectedHyperlink != null && !ReferenceEquals(SelectedHyperlink, Hyperlinks.First());
            CanMoveHyperlinkDown = SelectedHyperlink != null && !ReferenceEquals(SelectedHyperlink, Hyperlinks.Last());
            CanDeleteHyperlink = (SelectedHyperlink != null);
        }

        public event Action NewHyperlinkAdded;

        /// <summary>
        /// Appends a blank link, selects it and raises NewHyperlinkAdded for any subscriber.
        /// </summary>
        public void AddHyperlink()
        {
            Hyperlinks.Add(new Hyperlink());
            SelectedHyperlink = Hyperlinks.Last();
            if (NewHyperlinkAdded != null)
            {
                NewHyperlinkAdded();
            }
        }

        /// <summary>
        /// Removes the selected link, if any, and clears the selection, which refreshes the list
        /// buttons.
        /// </summary>
        public void DeleteHyperlink()
        {
            Hyperlinks.Remove(SelectedHyperlink);
            SelectedHyperlink = null;
        }

        /// <summary>
        /// Swaps the selected link with the one above it. Example: a link at index 2 moves to 1. No
        /// selection, a selection not in the list, or one already first does nothing; the buttons
        /// are refreshed after a move.
        /// </summary>
        public void MoveHyperlinkUp()
        {
            if (SelectedHyperlink == null) return;
            var idx = Hyperlinks.IndexOf(SelectedHyperlink);
            if (idx == -1) return;
            if (idx == 0) return;
            Hyperlinks.Move(idx, idx - 1);
            RefreshHyperlinkListButtonStatus();
        }

        /// <summary>
        /// Mirror of MoveHyperlinkUp; a link already last stays in place.
        /// </summary>
        public void MoveHyperlinkDown()
        {
            if (SelectedHyperlink == null) return;
            var idx = Hyperlinks.IndexOf(SelectedHyperlink);
            if (idx == -1) return;
            if (idx == Hyperlinks.Count - 1) return;
            Hyperlinks.Move(idx, idx + 1);
            RefreshHyperlinkListButtonStatus();
        }

        /// <summary>
        /// Raised with one of three fixed macro tokens; nothing happens when there is no
        /// subscriber.
        /// </summary>
        public event Action<String> AddHyperlinkMacro;

        public void AddNavnFormStyrkeQuickPart()
        {
            if (AddHyperlinkMacro != null)
            {
                AddHyperlinkMacro("$NavnFormStyrke$");
            }
        }

        public void AddAtcQuickPart()
        {
            if (AddHyperlinkMacro != null)
            {
                AddHyperlinkMacro("$ATC$");
            }
        }

        public void AddVarenavnQuickPart()
        {
            if (AddHyperlinkMacro != null)
            {
                AddHyperlinkMacro("$Varenavn$");
            }
        }

        #endregion

        /// <summary>
        /// Command bound to the add-institution link.
        /// </summary>
        public ICommand AddNewInstitutionHyperlinkClickedCommand
        {
            get
            {
                return Command.Is(AddNewInstitutionHyperlinkClicked);
            }
        }

        /// <summary>
        /// Starts inserting: remembers the current node, builds a blank Institution and a new node
        /// with sequential GUIDs pointing at each other, adds the node and selects it. IsInserting
        /// is set before the selection, so UpdateSelectedInstitution keeps the blank record and
        /// takes no baseline. CanCalculateChanges is cleared, so switching away does not ask about
        /// edits to the previous institution. CanSave stays false until a name is typed.
        /// </summary>
        private void AddNewInstitutionHyperlinkClicked()
        {
            IsInserting = true;
            CanCalculateChanges = false;
            // Remembered so that cancelling or saving can restore the selection.
            TempSelectedOrganizationHierarchy = SelectedOrganizationHierarchy;
            var orgGuid = SequentialGuid.NewGuid();
            var insGuid = SequentialGuid.NewGuid();
            SelectedInstitution = new Institution
            {
                InstitutionId = insGuid,
                OrganizationHierarchyId = orgGuid
            };

            // Node named with the localized new-institution text and no parent; its other
            // constructor arguments are fixed.
            var newOrg = new OrganizationHierarchy(
                I18N.S82NewInstitution, "", orgGuid, "1", NodeType.Virksomhet, null, false, null, null)
            {
                Institution = SelectedInstitution
            };
            // The new node is appended after the sorted entries.
            Institutions.Add(newOrg);
            TestConnectionResultTxtVisible = Visibility.Collapsed;
            // Selecting the node runs UpdateSelectedInstitution in inserting mode, which loads the
            // fields from the blank record.
            SelectedOrganizationHierarchy = newOrg;
            IsInserting = true;
            UpdateCanTestRf();

            HasInstitutions = true;
        }

        public ICommand CancelAddNewInstitutionHyperlinkClickedCommand
        {
            get
            {
                return Command.Is(CancelAddNewInstitutionHyperlinkClicked);
            }
        }

        /// <summary>
        /// Abandons an insert: removes the new node and returns to the remembered one. IsInserting
        /// is cleared before reselecting, so the remembered node loads its fields and a fresh
        /// baseline as for a normal pick.
        /// </summary>
        private void CancelAddNewInstitutionHyperlinkClicked()
        {
            Institutions.Remove(SelectedOrganizationHierarchy);
            IsInserting = false;
            SelectedOrganizationHierarchy = TempSelectedOrganizationHierarchy;
            TempSelectedOrganizationHierarchy = null;
            UpdateCanTestRf();
            // HasInstitutions becomes false again if the cancelled node was the only entry.
            HasInstitutions = Institutions != null && Institutions.Any();
        }

        /// <summary>
        /// Accepts the assigned value only when an institution is selected and its structure is
        /// read from the service, either stored or checked; otherwise it forces false.
        /// UpdateMessage shows the in-progress text when false is accepted, the
        /// not-read-from-service text when forced, and is empty when true is accepted. Example:
        /// with the checkbox on and CanSave false, false is accepted and the in-progress text
        /// appears.
        /// </summary>
        public bool CanUpdateOrganization
        {
            get { return canUpdateOrganization; }
            set
            {
                if (SelectedInstitution != null && (SelectedInstitution.ReadStructureFromService || IsCheckedReadStructureFromService))
                {
                    canUpdateOrganization = value;
                    UpdateMessage = !canUpdateOrganization ? I18N.S82UpdateInProgress : String.Empty;
                }
                else
                {
                    UpdateMessage = I18N.S82InstitutionsNotReadFromServiceMessage;
                    canUpdateOrganization = false;
                }
                // Raised on every assignment, whether or not the stored value changed.
                RaisePropertyChanged<bool>(x => x.CanUpdateOrganization);
            }
        }

        /// <summary>
        /// Starts a server-side structure update for the selected node. Buttons and configuration
        /// are locked and the loading state set before the request; the one-second timer then polls
        /// until the update ends.
        /// </summary>
        public void UpdateStructure()
        {
            if (SelectedOrganizationHierarchy != null)
            {
                // ReshId is read from the node, not from the edit field, so an RSH id that has not
                // been saved is not used.
                var reshId = SelectedOrganizationHierarchy.ReshId;
                CanUpdateOrganization = false;
                CanConfigureInstitution = false;
                dispatcherTimer.Start();
                UpdateProgressState = DataProgressState.Loading;
                organizationUpdateService.StartUpdate(reshId);
            }
        }

        /// <summary>
        /// Finds the tree node behind the selected flat node by id and writes the flat node's type
        /// into it, so a type changed in the grid ends up in the tree that gets saved. A node not
        /// found leaves the tree unchanged.
        /// </summary>
        private void UpdateSelectedStructure()
        {
            if (SelectedStructure != null)
            {
                var node = SelectedOrganizationHierarchy.FindSubNodeById(SelectedStructure.Id);
                if (node != null)
                {
                    node.NodeType = SelectedStructure.GetNodeType();
                }
            }
        }

        /// <summary>
        /// After an update ends, replaces the selected node with a fresh copy from the service.
        /// Assigning the new node runs the selection callback, Institutions is rebuilt sorted by
        /// name so the fresh node sits in order, and the update info and structure view are
        /// refreshed. A null reply only empties the structure view.
        /// </summary>
        private void GetOrganizationWithInfo()
        {
            if (SelectedOrganizationHierarchy != null)
            {
                var org = organizationHierarchyService.Get(SelectedOrganizationHierarchy.Id);

                if (org == null)
                {
                    CurrentStructure = new ObservableCollection<OrganizationHierarchyFlatNode>();
                }
                else
                {
                    // Removing and re-adding swaps the stale node for the fresh one; the new
                    // sorted collection then replaces the combo's items.
                    Institutions.Remove(SelectedOrganizationHierarchy);
                    SelectedOrganizationHierarchy = org;
                    Institutions.Add(SelectedOrganizationHierarchy);
                    Institutions = new ObservableCollection<OrganizationHierarchy>(Institutions.OrderBy(x => x.Name));


                    // SelectedInstitution here is the one the selection callback loaded from the
                    // fresh node.
                    organizationUpdateService.GetLatestUpdatesInfo(SelectedInstitution.InstitutionId, PopulateStructureUpdateInfo);
                    UpdateCurrentStructure(SelectedOrganizationHierarchy);
                }
            }
        }

        /// <summary>
        /// Shows the start time of the latest update in the current culture, but only when that log
        /// entry belongs to this institution's hierarchy; a missing entry or one for another
        /// hierarchy shows the no-date text. A failed result leaves the label as it was.
        /// </summary>
        private void PopulateStructureUpdateInfo(IResult<Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem>> result)
        {
            if (result.Successful)
            {
                var latest = result.Value.Item1;
                LatestFestUpdateTime = I18N.S82LastUpdatedLabel(latest != null && latest.OrganizationHierarchyId != null && latest.OrganizationHierarchyId.Equals(SelectedInstitution.OrganizationHierarchyId) ? latest.StartTime.ToString(CultureInfo.CurrentCulture) : I18N.S82NoUpdateDateFound);
            }
        }

        /// <summary>
        /// Lists the children of orgNode as flat nodes and sets the breadcrumb. Edits on the flat
        /// nodes being replaced are first folded into StructureHasChanges, so they are not lost
        /// when browsing. Example for root R &gt; A &gt; B &gt; C: at A the parent R has no parent,
        /// so both links hide; at B two links show without ellipsis; at C the ellipsis also shows,
        /// as R exists above A. A null orgNode does nothing.
        /// </summary>
        public void UpdateCurrentStructure(OrganizationHierarchy orgNode)
        {
            if (orgNode != null)
            {
                StructureHasChanges = StructureHasChanges || (CurrentStructure != null && CurrentStructure.Any(c => c.HasChanges));
                CurrentStructureParent = new OrganizationHierarchyFlatNode(orgNode);
                // A node without children shows an empty list, which the CurrentStructure callback
                // turns into the no-data state.
                CurrentStructure = orgNode.Children != null ? new ObservableCollection<OrganizationHierarchyFlatNode>(orgNode.Children.Select(child => new OrganizationHierarchyFlatNode(child))) : new ObservableCollection<OrganizationHierarchyFlatNode>();
                // At the root there is no parent to link to; only the root name is kept.
                if (CurrentStructureParent.IsRoot)
                {
                    RootStructureParentName = CurrentStructureParent.Name;
                    PreviousStructureParentName = null;
                    ShowTwoParentLinks = ShowParentEllipsis = Visibility.Collapsed;
                }
                else
                {
                    var parent = orgNode.Parent;
                    PreviousStructureParentName = parent.Name;
                    if (parent.Parent == null)
                    {
                        ShowTwoParentLinks = ShowParentEllipsis = Visibility.Collapsed;
                    }
                    else
                    {
                        ShowTwoParentLinks = Visibility.Visible;
                        ShowParentEllipsis = (parent.Parent.Parent == null) ? Visibility.Collapsed : Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Each tick asks for progress; the answer is handled in GetCurrentUpdateProgressCallback.
        /// </summary>
        private void DispatcherTimerTick(object sender, EventArgs e)
        {
            organizationUpdateService.GetCurrentUpdateProgress(GetCurrentUpdateProgressCallback);
        }

        /// <summary>
        /// Handles a progress answer. While Item2 reports a running update, the buttons stay locked
        /// and the loading state on; when it ends, the timer stops and the node is reloaded. A
        /// failed request also stops polling and unlocks everything. UpdateCanSave runs last and
        /// recomputes CanUpdateOrganization from CanSave, which is false while configuration is
        /// locked, so the setter shows the in-progress text.
        /// </summary>
        private void GetCurrentUpdateProgressCallback(IResult<Tuple<string, bool>> result)
        {
            if (result.Successful)
            {
                var updating = result.Value.Item2;
                if (!updating)
                {
                    // The update has ended: polling stops and the node is reloaded with its new
                    // structure.
                    dispatcherTimer.Stop();
                    GetOrganizationWithInfo();
                }
                CanUpdateOrganization = !updating;
                CanConfigureInstitution = !updating;
                UpdateProgressState = updating ? DataProgressState.Loading : DataProgressState.Ok;
            }
            else
            {
                // A failed progress request ends polling and gives control back to the user.
                dispatcherTimer.Stop();
                UpdateProgressState = DataProgressState.Ok;
                CanUpdateOrganization = true;
                CanConfigureInstitution = true;
            }
            UpdateCanSave();
        }

        /// <summary>
        /// Commands for drilling into a node, going up one level and going back to the root of the
        /// browsed tree.
        /// </summary>
        public ICommand Browse => Command.Is(BrowseStructure);

        public ICommand BrowseBack => Command.Is(BrowseParent);

        public ICommand BrowseHome => Command.Is(BrowseRoot);

        /// <summary>
        /// Moves the view up one level by finding the current parent in the selected tree and
        /// showing its parent; at the root it does nothing.
        /// </summary>
        public void BrowseParent()
        {
            if (CurrentStructureParent != null && !CurrentStructureParent.IsRoot)
            {
                var node = SelectedOrganizationHierarchy.FindSubNodeById(CurrentStructureParent.Id);
                UpdateCurrentStructure(node.Parent);
            }
        }

        /// <summary>
        /// Drills into the selected flat node, found by id in the selected tree.
        /// </summary>
        public void BrowseStructure()
        {
            if (SelectedStructure != null)
            {
                var node = SelectedOrganizationHierarchy.FindSubNodeById(SelectedStructure.Id);
                UpdateCurrentStructure(node);
            }
        }

        /// <summary>
        /// Returns the view to the top of the selected institution's tree.
        /// </summary>
        public void BrowseRoot()
        {
            if (SelectedOrganizationHierarchy != null)
            {
                UpdateCurrentStructure(SelectedOrganizationHierarchy);
            }
        }

        /// <summary>
        /// Registers or stores the HelseId client for the selected institution. In DCR mode the
        /// user signs in through the login presenter and the returned authorization goes to the
        /// institution service; in manual mode the typed client id and secret are saved and a
        /// notice shown. The configuration returned by the service is stored on the institution and
        /// the form reloaded. Any exception opens the error screen with details and no retry, and
        /// the button state is recomputed in every case.
        /// </summary>
        public void UpdateHelseIdClientConfiguration()
        {
            try
            {
                // The button is disabled while the call runs; the finally block recomputes it.
                CanUpdateHelseIdConfiguration = false;
                if (SelectedInstitution != null)
                {
                    if (IsEnabledHelseIdDcrConfig)
                    {
                        // Client id and redirect URL are written to the institution object before
                        // the login is attempted, so they stay on it whatever the login returns.
                        SelectedInstitution.HelseIdClientId = HelseIdClientId;
                        SelectedInstitution.HelseIdRedirectUri = HelseIdRedirectUrl;
                        // Login uses the authorization code flow with query response mode, the
                        // configured authority and scope, and the institution's EnhId.
                        var authorization = s103HelseIdLoginPresenter.GetAuthorization(
                            new HelseIdClientOptions
                            {
                                RedirectUri = HelseIdRedirectUrl,
                                ClientId = HelseIdClientId,
                                Authority = configurationService.HelseIdAuthority,
                                Scope = configurationService.HelseIdClientConfigurationScope,
                                Flow = HelseIdClientOptions.AuthenticationFlow.AuthorizationCode,
                                ResponseMode = HelseIdClientOptions.AuthorizeResponseMode.Query
                            }, SelectedInstitution.EnhId, false);
                        // A null authorization saves nothing and leaves the form as it is.
                        if (authorization != null)
                        {
                            // Item2 is sent as the code verifier and Item1 as the authorization
                            // data, together with the encryption certificate thumbprint and the
                            // institution's identifiers.
                            SelectedInstitution.HelseIdClientConfiguration = institutionService.SaveInstitutionHelseIdValues(new HelseIdLoginInfo
                            {
                                AccessCodeVerifier = authorization.Item2,
                                AuthorizationData = authorization.Item1,
                                CertificateThumbprint = SelectedInstitution.EncryptionCertificateThumbprint,
                                HelseIdClientId = HelseIdClientId,
                                HelseIdRedirectUrl = HelseIdRedirectUrl,
                                InstitutionId = SelectedInstitution.InstitutionId,
                                OrganizationName = SelectedInstitution.Name,
                                OrganizationEnhId = SelectedInstitution.EnhId,
                                OrganizationId = SelectedInstitution.OrganizationHierarchyId
                            });
                            InitHelseIdConfiguration();
                        }
                    }
                    else
                    {
                        // Manual registration sends only the client id, secret, EnhId and
                        // hierarchy id, flagged as manual.
                        SelectedInstitution.HelseIdClientConfiguration = institutionService.SaveInstitutionHelseIdValues(new HelseIdLoginInfo
                        {
                            IsManualConfig = true,
                            Secret = HelseIdManualClientSecret,
                            HelseIdClientId = HelseIdManualClientId,
                            OrganizationEnhId = SelectedInstitution.EnhId,
                            OrganizationId = SelectedInstitution.OrganizationHierarchyId
                        });
                        messageBoxPresenter.ShowNotification(I18N.S82HelseIdManualConfigurationCreated);
                        InitHelseIdConfiguration();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error screen gets the exception message and the full exception text.
                navigator.NavigateTo(provider.For<S43ErrorViewModel>(), s43 =>
                {
                    s43.CanRetry = false;
                    s43.CanShowDetails = true;
                    s43.ErrorTitle = I18N.S82HelseIdClientRegistrationError;
                    s43.ErrorMessage = ex.Message;
                    s43.ErrorDetails = ex.ToString();
                });
            }
            finally
            {
                UpdateCanUpdateHelseIdConfiguration();
            }
        }

        /// <summary>
        /// Computes the HelseId form state. In DCR mode the inputs are enabled when the institution
        /// has an EnhId, and the button needs an EnhId, both inputs and no existing configuration;
        /// the tooltip names what is missing. In manual mode the DCR inputs are disabled and the
        /// button needs an EnhId, a client id and a secret. Without an EnhId both modes show the
        /// cannot-create text.
        /// </summary>
        public void UpdateCanUpdateHelseIdConfiguration()
        {
            if (IsEnabledHelseIdDcrConfig)
            {
                if (!String.IsNullOrWhiteSpace(SelectedInstitution?.EnhId))
                {
                    HelseIdConfigurationText = I18N.S82HelseIdConfigurationText;
                    IsEnabledHelseIdClientId = IsEnabledHelseIdRedirectUrl = CanUpdateHelseIdConfiguration = true;
                }
                else
                {
                    HelseIdConfigurationText = I18N.S82HelseIdCannotCreateConfiguration;
                }

                CanUpdateHelseIdConfiguration = (SelectedInstitution?.HelseIdClientConfiguration == null && !String.IsNullOrWhiteSpace(SelectedInstitution?.EnhId) && !String.IsNullOrWhiteSpace(HelseIdClientId) && !String.IsNullOrWhiteSpace(HelseIdRedirectUrl));
                // Tooltip example: both inputs blank gives the client-id message, a newline, then
                // the redirect message; only the redirect blank gives just the redirect message,
                // since appending a string to null yields that string; both filled gives null.
                UpdateHelseIdConfigurationTootlip = String.IsNullOrWhiteSpace(HelseIdClientId) ? I18N.S82HelseIdClientIdRequiredMessage : null;
                if (UpdateHelseIdConfigurationTootlip != null && String.IsNullOrWhiteSpace(HelseIdRedirectUrl))
                {
                    UpdateHelseIdConfigurationTootlip += ("\n");
                }
                if (String.IsNullOrWhiteSpace(HelseIdRedirectUrl))
                {
                    UpdateHelseIdConfigurationTootlip += I18N.S82HelseIdRedirectUrlRequiredMessage;
                }
            }
            else
            {
                // Without an EnhId the cannot-create text shows; with one the text is cleared.
                HelseIdConfigurationText = String.IsNullOrWhiteSpace(SelectedInstitution?.EnhId) ? I18N.S82HelseIdCannotCreateConfiguration : null;
                IsEnabledHelseIdRedirectUrl = IsEnabledHelseIdClientId = false;
                // Example: EnhId present and both manual fields filled enables the button; any of
                // them blank disables it.
                CanUpdateHelseIdConfiguration = !String.IsNullOrWhiteSpace(SelectedInstitution?.EnhId) && !String.IsNullOrWhiteSpace(HelseIdManualClientSecret) && !String.IsNullOrWhiteSpace(HelseIdManualClientId);
            }
        }

        /// <summary>
        /// Resets the HelseId form to manual mode and loads it from the selected institution. With
        /// an existing configuration its client id is shown and also fills the manual id, and the
        /// secret is fetched from the institution service by EnhId. Without one, a blank redirect
        /// URL falls back to the configured default. Ends by recomputing the button state.
        /// </summary>
        public void InitHelseIdConfiguration()
        {
            // Clearing the DCR switch makes manual mode the starting state on every load.
            IsEnabledHelseIdRedirectUrl = IsEnabledHelseIdDcrConfig = IsEnabledHelseIdClientId = false;
            HelseIdConfigurationClientIdVisibility = Visibility.Hidden;
            HelseIdManualClientSecret = HelseIdManualClientId = HelseIdConfigurationText = HelseIdClientId = null;
            if (SelectedInstitution != null)
            {
                HelseIdRedirectUrl = SelectedInstitution.HelseIdRedirectUri;
                HelseIdClientId = SelectedInstitution.HelseIdClientId;
                if (SelectedInstitution.HelseIdClientConfiguration != null)
                {
                    HelseIdConfigurationClientIdVisibility = Visibility.Visible;
                    // The existing client id fills both the shown configuration id and the manual
                    // id field.
                    HelseIdManualClientId = HelseIdConfigurationClientId = SelectedInstitution.HelseIdClientConfiguration.ClientId;
                    HelseIdManualClientSecret = wcfInstitutionService.GetInstitutionKey(SelectedInstitution.EnhId);
                }
                else
                {
                    HelseIdRedirectUrl = (String.IsNullOrWhiteSpace(HelseIdRedirectUrl)) ? configurationService.HelseIdRedirectUrl : SelectedInstitution.HelseIdRedirectUri;
                }
            }

            UpdateCanUpdateHelseIdConfiguration();
        }

        /// <summary>
        /// Saves when allowed. Changing the RSH id of an existing institution whose structure view
        /// has entries needs confirmation, with No as the default; declining puts the loaded id
        /// back on the institution and skips the save. Afterwards, whatever the answer, if every
        /// institution on the service has PLL availability All, all doctors are switched to PLL; an
        /// empty list also passes, as Enumerable.All is true for no elements.
        /// </summary>
        public void Save()
        {
            if (CanSave && SelectedOrganizationHierarchy != null && !string.IsNullOrEmpty(InstitutionName))
            {
                // Starts at 0, so a save without an RSH change goes ahead without a question.
                var answer = 0;

                // CurrentStructure holds the children of the level currently shown, so the
                // question appears only when that level has entries.
                if (!IsInserting && InstitutionRshId != OriginalReshid && CurrentStructure.Any())
                {
                    answer = messageBoxPresenter.ShowQuestion(
                        I18N.S82UpdateInstitutionMessageBoxTitle,
                        I18N.S82UpdateInstitutionMessageBoxMessage,
                        MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(1));
                }

                if (answer == 0)
                {
                    is60ProgressPresenter.ShowProgressDialogAndRunSync(I18N.S82ProgressDialogSavingInstitution, true, DoSave);
                }
                else
                {
                    // Only the institution object is reset; InstitutionRshId keeps the typed value
                    // and CanSave is unchanged.
                    SelectedInstitution.RshId = OriginalReshid;
                }

                // Runs after either answer, so declining the RSH change still leads to this check.
                var insts = wcfInstitutionService.GetAllInstitutions();
                if (insts.All(x => x.PllAvailability == PllAvailability.All))
                {
                    wcfUserService.UpdateAllDoctorsToPll();
                }
            }
        }

        /// <summary>
        /// Copies every edit field into SelectedInstitution, saves the node with its hyperlinks,
        /// refreshes the view, finishes an insert, sends any PLL inbox item and takes a new
        /// baseline. Runs inside the progress dialog started by Save.
        /// </summary>
        private void DoSave()
        {
            // A new node takes the typed name; an existing node keeps its hierarchy name.
            if (IsInserting)
            {
                SelectedOrganizationHierarchy.Name = InstitutionName;
            }
            SelectedInstitution.Name = InstitutionName;
            SelectedInstitution.RshId = InstitutionRshId ?? string.Empty;
            // A missing certificate is stored as an empty thumbprint rather than null.
            SelectedInstitution.EncryptionCertificateThumbprint = SelectedEncryptionCertificate?.CertificateData != null ? SelectedEncryptionCertificate.CertificateData.Thumbprint : string.Empty;
            SelectedInstitution.SigningCertificateThumbprint = SelectedSigningCertificate?.CertificateData != null ? SelectedSigningCertificate.CertificateData.Thumbprint : string.Empty;
            SelectedInstitution.KurvePrintoutVariant = SelectedKurveVariant?.Item1;
            SelectedInstitution.IsKurvePrintModeDuplex = IsKurvePrintModeDuplex;
            SelectedInstitution.Logo = SelectedLogo == null ? null : new InstitutionLogo(SelectedLogo.Id, null);
            SelectedInstitution.ReadStructureFromService = IsCheckedReadStructureFromService;
            SelectedInstitution.PhoneNumber = InstitutionPhoneNumber;
            SelectedInstitution.EMailAddress = InstitutionEMailAddress;
            SelectedInstitution.StreetAddress = InstitutionStreetAddress;
            SelectedInstitution.PostalCode = InstitutionPostalCode;
            SelectedInstitution.City = InstitutionCity;
            SelectedInstitution.EnhId = InstitutionEnhId;
            SelectedInstitution.HerId = InstitutionHerId;
            SelectedInstitution.RfEnabled = InstitutionRfEnabled;
            SelectedInstitution.UseFENBENORVariantOfLibVib = UseFENBENORVariantOfLibVib;
            SelectedInstitution.UseFENBENORVariantOfLibHistorikk = UseFENBENORVariantOfLibHistorikk;
            SelectedInstitution.IsReasonMandatoryWhenStopping = IsReasonMandatoryWhenStopping;
            SelectedInstitution.HelseIdClientId = HelseIdClientId;
            SelectedInstitution.HelseIdRedirectUri = HelseIdRedirectUrl;
            SelectedInstitution.IsVibConfirmationEnabled = IsVibConfirmationEnabled;
            SelectedInstitution.HasPreliminaryAdmissionVibConfirmation = HasPreliminaryAdmissionVibConfirmation;
            SelectedInstitution.HasAdmissionVibConfirmation = HasAdmissionVibConfirmation;
            SelectedInstitution.HasDischargeVibConfirmation = HasDischargeVibConfirmation;
            SelectedInstitution.HasOtherChangesVibConfirmation = HasOtherChangesVibConfirmation;
            SelectedInstitution.PatientDischargeTimeout = PatientDischargeValue;
            // The PLL radio states map to one value: All wins, then User, else None.
            SelectedInstitution.PllAvailability = InstitutionPllAll ? PllAvailability.All : (InstitutionPllUser ? PllAvailability.User : PllAvailability.None);

            // Attaches the institution to the node; a new node already has it attached from
            // AddNewInstitutionHyperlinkClicked.
            SelectedOrganizationHierarchy.Institution = SelectedInstitution;
            // The node's ReshId follows the institution unless the id is blank while structure is
            // read from the service. Example: a blank id with the box checked keeps the node's
            // ReshId, which UpdateStructure sends to the service; a blank id with the box
            // unchecked clears it.
            if ((!string.IsNullOrEmpty(SelectedInstitution.RshId) || !IsCheckedReadStructureFromService) && SelectedInstitution.RshId != SelectedOrganizationHierarchy.ReshId)
            {
                SelectedOrganizationHierarchy.ReshId = SelectedInstitution.RshId;
            }
            // The editable list itself becomes the node's hyperlink list.
            SelectedOrganizationHierarchy.Hyperlinks = Hyperlinks;
            organizationHierarchyService.SaveOrganizationHierarchyAndDefaultPrescriptionTypes(SelectedOrganizationHierarchy);
            // Rebuilds the flat view from the saved node.
            if (CurrentStructureParent?.Node != null)
            {
                UpdateCurrentStructure(CurrentStructureParent.Node);
            }
            // The save covered every structure edit, so the flag is cleared.
            StructureHasChanges = false;
            // Finishing an insert: the node is removed and re-added at the end of Institutions,
            // IsInserting is cleared and the node is assigned as the selection again.
            if (IsInserting)
            {
                TempSelectedOrganizationHierarchy = SelectedOrganizationHierarchy;
                Institutions.Remove(SelectedOrganizationHierarchy);
                Institutions.Add(TempSelectedOrganizationHierarchy);
                IsInserting = false;
                SelectedOrganizationHierarchy = TempSelectedOrganizationHierarchy;
                TempSelectedOrganizationHierarchy = null;
                HasInstitutions = true;
            }
            // Must run before the baseline is replaced, since it compares against the pre-save PLL
            // availability.
            SendPllInboxNotificationIfNeeded();
            // The new baseline matches what was saved, so WarnAndOfferSave sees no pending change.
            PreviousSelectedOrganizationHierarchy = SelectedOrganizationHierarchy.Clone();
            InitHelseIdConfiguration();
        }

        /// <summary>
        /// Offers to save pending edits before closing the popup.
        /// </summary>
        public void Close()
        {
            WarnAndOfferSave();
            navigator.Close(this);
        }

        /// <summary>
        /// Installs a certificate on the local machine from a file the user picks, after a notice.
        /// Files ending in .p12 or .pfx are treated as private certificates and need a password;
        /// .cer and .crt as public ones. EndsWith is case-sensitive here, so other names, including
        /// upper-case extensions, keep the BadCertificate default and end in InvalidDataException.
        /// Success reloads the certificate list; failures throw with a localized message.
        /// </summary>
        public void InstallCertificate()
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = string.Format("{0} (*.p12, *.pfx)|*.p12;*.pfx|{1} (*.cer, *.crt)|*.cer;*.crt", I18N.S82CertDialog_Private, I18N.S82CertDialog_Public);
            dlg.Title = I18N.S82CertDialog_Title;
            // The notice about installing on the local machine is shown before the file dialog
            // opens.
            messageBoxPresenter.ShowNotification(I18N.S82InstallCertificateOnLocalMachineNotificationCaption, I18N.S82InstallCertificateOnLocalMachineNotificationMessage, true);

            var res = dlg.ShowDialog();

            if (res.HasValue && res.Value)
            {
                CertificateServiceResultType resultType = CertificateServiceResultType.BadCertificate;
                if (dlg.FileName.EndsWith(".p12") || dlg.FileName.EndsWith(".pfx"))
                {

                    // Asks for the password in a loop until the result is not InvalidPassword or
                    // the dialog is cancelled; after a wrong password the next dialog shows an
                    // error.
                    var askAgain = false;
                    do
                    {
                        // A nested DispatcherFrame keeps the UI running while waiting: PushFrame
                        // returns once the close callback has copied out the password and cancel
                        // state and set Continue to false.
                        var frame = new DispatcherFrame();
                        var s59Password = string.Empty;
                        var s59Cancel = false;
                        var s59 = provider.For<S59InputPasswordViewModel>();
                        navigator.NavigateTo(s59, vm =>
                            {
                                vm.Title = I18N.S59Title;
                                if (askAgain)
                                {
                                    vm.ShowErrorMessage();
                                }
                            }, vm =>
                            {
                                s59Password = vm.Password;
                                s59Cancel = vm.Cancelled;
                                frame.Continue = false; // Stops the frame
                            });

                        Dispatcher.PushFrame(frame); // Executes the Frame,

                        // Cancelling on the first try leaves resultType at BadCertificate, which
                        // reaches the default case; cancelling after a wrong password leaves
                        // InvalidPassword, which ends without a message.
                        if (!s59Cancel)
                        {
                            resultType = certificateService.InstallPrivateCertificate(dlg.FileName, s59Password).ResultType;
                            askAgain = resultType == CertificateServiceResultType.InvalidPassword;
                        }
                        else
                        {
                            askAgain = false;
                        }
                    } while (askAgain);
                }
                else if (dlg.FileName.EndsWith(".cer") || dlg.FileName.EndsWith(".crt"))
                {
                    resultType = certificateService.InstallPublicCertificate(dlg.FileName).ResultType;
                }

                switch (resultType)
                {
                    case CertificateServiceResultType.Success:
                        PrepareCertificates();
                        break;
                    // The certificate itself was installed, so the list is reloaded before the CA
                    // failure is reported.
                    case CertificateServiceResultType.FailedToInstallCaCertificate:
                        PrepareCertificates();
                        // Exceptions thrown here leave the method; nothing in it catches them.
                        throw new UnauthorizedAccessException(I18N.S82InstallRfCertificateSuccessButFailedToInstallCaCertificate);
                    case CertificateServiceResultType.NoAccess:
                        throw new UnauthorizedAccessException(I18N.S82NoAccessToInstallCertificate);
                    case CertificateServiceResultType.InvalidPassword:
                        break;
                    case CertificateServiceResultType.PermissionFailed:
                        throw new UnauthorizedAccessException(I18N.S82UnableToGiveReadAccessToPrivateKey);
                    default:
                        throw new InvalidDataException(I18N.S82InvalidCertificateFile);
                }
                
            }
        }

        /// <summary>
        /// Loads all nodes sorted by name and records whether there are any.
        /// </summary>
        private void GetInstitutions()
        {
            Institutions = new ObservableCollection<OrganizationHierarchy>(organizationHierarchyService.GetAll().OrderBy(x => x.Name));
            HasInstitutions = Institutions != null && Institutions.Any();
        }

        /// <summary>
        /// Reloads the certificates with private keys; ShowAllCertificates is passed on to widen
        /// the query.
        /// </summary>
        private void PrepareCertificates()
        {
            var configurationData = adminService.GetOnlyCertificatesConfig(ShowAllCertificates);
            // Each entry is wrapped; replacing the collection fires the LocalOrgCertificates
            // callback, which refreshes both filtered lists.
            LocalOrgCertificates = new ObservableCollection<CertificateDataWrapper>(configurationData.AllCertificatesWithPrivateKey.Select(data => new CertificateDataWrapper(data)));
        }

        /// <summary>
        /// Selects the first institution, or clears the selection when there are none; either way
        /// the selection callback runs.
        /// </summary>
        private void ResetHierarchyComboSelection()
        {
            SelectedOrganizationHierarchy = Institutions.Any() ? Institutions.FirstOrDefault() : null;
        }

        /// <summary>
        /// Asks the admin service on every read.
        /// </summary>
        private List<Hyperlink> DefaultHyperlinks => adminService.GetDefaultHyperlinks();

        #endregion
        #region Private fields

        /// <summary>
        /// Backing fields for the bindable properties above; each setter raises a change
        /// notification on every assignment, even when the value is unchanged.
        /// </summary>
        private ObservableCollection<Hyperlink> hyperlinks;
        private Hyperlink selectedhyperlink;
        private Boolean canmovehyperlinkup;
        private Boolean canmovehyperlinkdown;
        private Boolean candeletehyperlink;
        private Boolean canaddnavnformstyrkequickpart;
        private Boolean canaddatcquickpart;
        private Boolean canaddvarenavnquickpart;
        private Boolean canaddquickpart;
        private Boolean cantesthyperlink;
        private Institution selectedinstitution;
        private String latestfestupdatetime;
        private String updatemessage;
        private String secondlatestfestupdatetime;
        private OrganizationHierarchy selectedorganizationhierarchy;
        /// <summary>
        /// Baseline node used for change detection and the PLL inbox check.
        /// </summary>
        private OrganizationHierarchy previousselectedorganizationhierarchy;
        private OrganizationHierarchy tempselectedorganizationhierarchy;
        private ObservableCollection<OrganizationHierarchy> institutions;
        private ObservableCollection<CertificateDataWrapper> localorgcertificates;
        private CertificateDataWrapper selectedencryptioncertificate;
        private CertificateDataWrapper selectedsigningcertificate;
        private bool ischeckedreadstructurefromservice;
        private bool isinserting;
        private bool institutioncomboboxenabled;
        private bool ispapirresept;
        private bool cansave;
        private String institutionname;
        private String institutionrshid;
        private Visibility installcertificatevisibility;
        private bool canconfigureinstitution;
        private bool institutionplldisabled;
        private bool institutionplluser;
        private bool institutionpllall;
        private string institutionpllalltext;
        private ObservableCollection<OrganizationHierarchyFlatNode> currentstructure;
        private OrganizationHierarchyFlatNode currentstructureparent;
        private OrganizationHierarchyFlatNode selectedstructure;
        private String previousstructureparentname;
        private String rootstructureparentname;
        private Visibility showtwoparentlinks;
        private Visibility showparentellipsis;
        private DataProgressState updateprogressstate;
        private DataProgressState structuredataprogressstate;
        private Boolean structurehaschanges;
        private String testconnectionresulttxt;
        private Visibility testconnectionresulttxtvisible;
        private String testconnectionresultmsg;
        private String testconnectionerrormsg;
        private Boolean istestingconnection;
        private Boolean canrftest;
        private String rfwebserviceurl;
        private String rfdnsidentity;
        private String rfcertificate;
        private ObservableCollection<LogoImage> alllogos;
        private LogoImage selectedlogo;
        private bool candeletelogo;
        private List<Tuple<KurvePrintoutVariants?, String>> allkurvevariants;
        private Tuple<KurvePrintoutVariants?, String> selectedkurvevariant;
        private bool isreasonmandatorywhenstopping;
        private bool usehmnvariantoflibvib;
        private bool usehmnvariantoflibhistorikk;
        private bool iskurveprintmodeduplex;
        private String originalreshid;
        private Boolean isrshunique;
        private String institutionphonenumber;
        private String institutionemailaddress;
        private String institutionstreetaddress;
        private String institutionpostalcode;
        private String institutioncity;
        private String institutionenhid;
        private String institutionherid;
        private Boolean institutionrfenabled;
        private Boolean cancalculatechanges;
        private Boolean hasinstitutions;
        private bool isvibconfirmationenabled;
        private bool haspreliminaryadmissionvibconfirmation;
        private bool hasadmissionvibconfirmation;
        private bool hasdischargevibconfirmation;
        private bool hasotherchangesvibconfirmation;
        private string helseidclientid;
        private string helseidredirecturl;
        private string helseidconfigurationclientid;
        private string helseidconfigurationtext;
        private Visibility helseidconfigurationclientidvisibility;
        private bool canupdatehelseidconfiguration;
        private bool isenabledhelseidclientid;
        private bool isenabledhelseidredirecturl;
        private string updatehelseidconfigurationtootlip;
        private Visibility patientdischargevisibility;
        private int? patientdischargevalue;
        private bool isenabledhelseiddcrconfig;
        private string helseidmanualclientid;
        private string helseidmanualclientsecret;
        private ITestRf testrf;
        private bool showallcertificates;
        /// <summary>
        /// Services set once in the constructor.
        /// </summary>
        private readonly IConfigurationService configurationService;
        private readonly IOrganizationHierachyService organizationHierarchyService;
        private readonly IViewNavigator navigator;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IStartWebBrowser browser;
        private readonly IOrganizationUpdateService organizationUpdateService;
        private readonly IInstitutionService institutionService;
        /// <summary>
        /// Polls update progress every second while a structure update runs.
        /// </summary>
        private readonly DispatcherTimer dispatcherTimer;
        private readonly IGenericAdminService adminService;
        private readonly IS60ProgressPresenter is60ProgressPresenter;
        private readonly IViewAndModelProvider provider;
        private readonly ICertificateService certificateService;
        private readonly IS103HelseIdLoginPresenter s103HelseIdLoginPresenter;
        private readonly IWcfInboxService wcfInboxService;
        private readonly IWcfInstitutionService wcfInstitutionService;
        private readonly IWcfUserService wcfUserService;
        /// <summary>
        /// Backing field for CanUpdateOrganization, whose setter may store false instead of the
        /// assigned value.
        /// </summary>
        private bool canUpdateOrganization;

        #endregion
    }
}
