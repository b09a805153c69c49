/*
 * Backs a popup where a user reconciles local prescriptions (Resepts) and cave entries with their
 * remote counterparts, choosing per row whether to renew, link or undo before committing. Init
 * builds the full view; InitCaveOnly builds only the cave part and is also called from inside
 * Init, so Init has to re-apply its own settings afterwards. Row viewers call back into
 * HandleOperation, UndoOperation and UpdateLinkedItem, and PropertyChanged subscriptions on remote
 * rows keep RemoteCavesAreValid and RemotePrescriptionsAreValid current. Those two flags drive
 * both the validation rules and CanUpdate. Update then runs the cave-only or full harmonization
 * step inside a progress dialog, depending on which initialization ran last.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;
using FM.Client.ViewModel.HelperClasses.S83;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Popup view model whose state is filled by Init or InitCaveOnly after construction; the
    /// constructor only wires dependencies, defaults and validation rules.
    /// </summary>
    [HelpContext(183)]
    public class S83LibAndCaveUpdateViewModel : ContextAwareViewModelBase<S83LibAndCaveUpdateViewModel>, IPopupViewModel
    {
        #region Private variables
        private string title;
        private ObservableCollection<MultidoseVibItemViewer> resepts;
        private ObservableCollection<MultidoseCaveViewer> caves;
        private MultiDosePharmacy multidosepharmacy;
        private MultiDoseDoctor multidosedoctor;
        private PloInfo plo;
        private User rekvirent;
        private bool ischeckedviewdiscontinued;
        private bool nonmultidoselege;
        private bool canupdateploinformation;
        private string m25mergesourcestext;
        private Visibility cancelbuttonvisibility;
        private bool canupdate;
        private Visibility duplicatedlibidsvisibility;
        /// <summary>
        /// Starts as true in InitCaveOnly and becomes false as soon as any remote cave viewer
        /// reports IsValid false.
        /// </summary>
        private bool remotecavesarevalid;
        private Visibility libitemsvisibility;
        private int caveheight;
        /// <summary>
        /// False only while a multidose doctor is being registered and some remote Add row is still
        /// unanswered; see UpdateRemotePrescriptionsValidity.
        /// </summary>
        private bool remoteprescriptionsarevalid;
        private string fastlegefullname;
        private string fastlegehprid;

        private readonly IViewNavigator navigator;
        private readonly IPatientService patientService;
        private readonly IUserService userService;

        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IS85ShowPloInfoPresenter s85ShowPloInfoPresenter;
        private readonly IVibService vibService;
        private readonly IS60ProgressPresenter s60ProgressPresenter;
        private readonly IRenewVibItems renewer;
        private readonly IUndoVibItems undoer;
        private readonly IWantNotifcationOnCaveChanges caveNotifier;
        private readonly IS87SelectFromPrescriptionListPresenter s87SelectFromPrescriptionListPresenter;
        private readonly IClock clock;
        private readonly IRfStatusInformationProvider rfStatusInformationProvider;
        private readonly IStartWebBrowser startWebBrowser;
        private readonly IMedicationService medicationService;
        private readonly ICaveTooltipDecorator caveTooltipDecorator;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IAddressRegisterSearchService addressRegisterSearchService;
        private readonly IAkJournalService journalService;
        private readonly IS35PrescriptionAndDeliveryMsgPresenter prescriptionAndDeliveryMsgPresenter;
        private readonly IDraftChainTextProvider draftChainTextProvider;
        /// <summary>
        /// Chooses which step Update runs. InitCaveOnly sets it to true, and Init resets it to
        /// false after calling InitCaveOnly.
        /// </summary>
        private bool isCaveOnlySamstemming;
        private MultidoseComparerItem resultItem;
        private PatientItem patientItem;
        /// <summary>
        /// Filled as a side effect of the int.TryParse in InitCaveOnly and read by
        /// UpdatePLOInformation to look the unit up in the address register.
        /// </summary>
        private int externalPloHerId;

        #endregion
        #region Field methods
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public ObservableCollection<MultidoseVibItemViewer> Resepts
        {
            get { return resepts; }
            set
            {
                resepts = value;
                RaisePropertyChanged(() => Resepts);
            }
        }

        public ObservableCollection<MultidoseCaveViewer> Caves
        {
            get { return caves; }
            set
            {
                caves = value;
                RaisePropertyChanged(() => Caves);
            }
        }

        public MultiDosePharmacy MultidosePharmacy
        {
            get { return multidosepharmacy; }
            set
            {
                multidosepharmacy = value;
                RaisePropertyChanged(() => MultidosePharmacy);
            }
        }

        public MultiDoseDoctor MultidoseDoctor
        {
            get { return multidosedoctor; }
            set
            {
                multidosedoctor = value;
                RaisePropertyChanged(() => MultidoseDoctor);
            }
        }

        public PloInfo Plo
        {
            get { return plo; }
            set
            {
                plo = value;
                RaisePropertyChanged(() => Plo);
            }
        }

        public User Rekvirent
        {
            get { return rekvirent; }
            set
            {
                rekvirent = value;
                RaisePropertyChanged(() => Rekvirent);
            }
        }

        public bool IsCheckedViewDiscontinued
        {
            get { return ischeckedviewdiscontinued; }
            set
            {
                ischeckedviewdiscontinued = value;
                RaisePropertyChanged(() => IsCheckedViewDiscontinued);
            }
        }

        public bool NonMultidoseLege
        {
            get { return nonmultidoselege; }
            set
            {
                nonmultidoselege = value;
                RaisePropertyChanged(() => NonMultidoseLege);
            }
        }

        public bool CanUpdatePLOInformation
        {
            get { return canupdateploinformation; }
            set
            {
                canupdateploinformation = value;
                RaisePropertyChanged(() => CanUpdatePLOInformation);
            }
        }

        public string M25MergeSourcesText
        {
            get { return m25mergesourcestext; }
            set
            {
                m25mergesourcestext = value;
                RaisePropertyChanged(() => M25MergeSourcesText);
            }
        }

        public Visibility CancelButtonVisibility
        {
            get { return cancelbuttonvisibility; }
            set
            {
                cancelbuttonvisibility = value;
                RaisePropertyChanged(() => CancelButtonVisibility);
            }
        }

        public bool CanUpdate
        {
            get { return canupdate; }
            set
            {
                canupdate = value;
                RaisePropertyChanged(() => CanUpdate);
            }
        }

        public Visibility DuplicatedLibIdsVisibility
        {
            get { return duplicatedlibidsvisibility; }
            set
            {
                duplicatedlibidsvisibility = value;
                RaisePropertyChanged(() => DuplicatedLibIdsVisibility);
            }
        }

        public bool RemoteCavesAreValid
        {
            get { return remotecavesarevalid; }
            set
            {
                remotecavesarevalid = value;
                RaisePropertyChanged(() => RemoteCavesAreValid);
            }
        }

        public Visibility LibItemsVisibility
        {
            get { return libitemsvisibility; }
            set
            {
                libitemsvisibility = value;
                RaisePropertyChanged(() => LibItemsVisibility);
            }
        }

        public int CaveHeight
        {
            get { return caveheight; }
            set
            {
                caveheight = value;
                RaisePropertyChanged(() => CaveHeight);
            }
        }

        public bool RemotePrescriptionsAreValid
        {
            get { return remoteprescriptionsarevalid; }
            set
            {
                remoteprescriptionsarevalid = value;
                RaisePropertyChanged(() => RemotePrescriptionsAreValid);
            }
        }

        public string FastLegeFullName
        {
            get { return fastlegefullname; }
            set
            {
                fastlegefullname = value;
                RaisePropertyChanged(() => FastLegeFullName);
            }
        }

        public string FastLegeHprId
        {
            get { return fastlegehprid; }
            set
            {
                fastlegehprid = value;
                RaisePropertyChanged(() => FastLegeHprId);
            }
        }

        public IContainListOfPrescriptions S00 { get; set; } // set this property when bringing the view, and then done


        /// <summary>
        /// Must be set before Init: it is passed into every MultidoseVibItemViewer, controls the
        /// cancel button and decides whether unanswered remote Add rows block the update.
        /// </summary>
        public bool IsRegisteringMultidoseDoctor { get; set; } //enables special actions
        #endregion

        #region Constructor
        /// <summary>
        /// Dependencies are only stored here. The two rules and callbacks registered below make
        /// CanUpdate follow the two validity flags whenever either of them changes.
        /// </summary>
        public S83LibAndCaveUpdateViewModel(IViewNavigator navigator, IPatientService patientService, IUserService userService, IMessageBoxPresenter messageBoxPresenter, IS85ShowPloInfoPresenter s85ShowPloInfoPresenter, IVibService vibService, IS60ProgressPresenter s60ProgressPresenter, IRenewVibItems renewer, IUndoVibItems undoer, IWantNotifcationOnCaveChanges caveNotifier, IS87SelectFromPrescriptionListPresenter s87SelectFromPrescriptionListPresenter, IClock clock, IRfStatusInformationProvider rfStatusInformationProvider, IStartWebBrowser startWebBrowser, IMedicationService medicationService, ICaveTooltipDecorator caveTooltipDecorator, ICheckUserPrivilege checkUserPrivilege, IAddressRegisterSearchService addressRegisterSearchService, IAkJournalService journalService, IS35PrescriptionAndDeliveryMsgPresenter prescriptionAndDeliveryMsgPresenter, IDraftChainTextProvider draftChainTextProvider)
        {
            this.navigator = navigator;
            this.patientService = patientService;
            this.userService = userService;

            this.messageBoxPresenter = messageBoxPresenter;
            this.s85ShowPloInfoPresenter = s85ShowPloInfoPresenter;
            this.vibService = vibService;
            this.s60ProgressPresenter = s60ProgressPresenter;
            this.renewer = renewer;
            this.undoer = undoer;
            this.caveNotifier = caveNotifier;
            this.s87SelectFromPrescriptionListPresenter = s87SelectFromPrescriptionListPresenter;
            this.clock = clock;
            this.rfStatusInformationProvider = rfStatusInformationProvider;
            this.startWebBrowser = startWebBrowser;
            this.medicationService = medicationService;
            this.caveTooltipDecorator = caveTooltipDecorator;
            this.checkUserPrivilege = checkUserPrivilege;
            this.addressRegisterSearchService = addressRegisterSearchService;
            this.journalService = journalService;
            this.prescriptionAndDeliveryMsgPresenter = prescriptionAndDeliveryMsgPresenter;
            this.draftChainTextProvider = draftChainTextProvider;

            Title = I18N.S83Title;
            // Defaults that hold until Init or InitCaveOnly overwrites them; the duplicated-id
            // warning stays hidden unless the merge sources report duplicates.
            IsCheckedViewDiscontinued = true;
            DuplicatedLibIdsVisibility = Visibility.Collapsed;
            // An empty collection lets ReseptsHaveAddOperation and
            // UpdateRemotePrescriptionsValidity enumerate Resepts before Init has run; Caves gets
            // no such default, which is why CavesHasRemoteItems checks for null.
            Resepts = new ObservableCollection<MultidoseVibItemViewer>();

            // Checked only when at least one cave row has a remote item. The rule passes while
            // RemoteCavesAreValid is true and otherwise shows the message about remote caves that
            // have no chosen operation.
            RuleFor(x => x.RemoteCavesAreValid)
                .When(CavesHasRemoteItems)
                .Must(x => RemoteCavesAreValid)
                .WithMessage(I18N.S83NoOperationForExternalCaveSpecified, false);

            // Checked only when some remote prescription row carries the Add operation, so a list
            // with no Add rows never shows this message.
            RuleFor(x => x.RemotePrescriptionsAreValid)
                .When(ReseptsHaveAddOperation)
                .Must(x => RemotePrescriptionsAreValid)
                .WithMessage(I18N.S83RemotePrescriptionActionRequired, false);

            // Both callbacks use the same AND, so CanUpdate is true only when caves and
            // prescriptions are both valid; for example, true and false gives false.
            CallbackFor(x => x.RemoteCavesAreValid).Is(() =>
            {
                CanUpdate = RemoteCavesAreValid && RemotePrescriptionsAreValid;
            });

            CallbackFor(x => x.RemotePrescriptionsAreValid).Is(() =>
            {
                CanUpdate = RemoteCavesAreValid && RemotePrescriptionsAreValid;
            });
        }

        #endregion

        #region Init

        /// <summary>
        /// Builds the prescription rows, subscribes to their changes, then delegates the cave,
        /// doctor and PLO setup to InitCaveOnly. That call collapses the lib items, sets cave-only
        /// mode and hides the cancel button, so the lines after it must undo those settings.
        /// Reordering them would leave the popup in cave-only mode.
        /// </summary>
        public void Init(MultidoseComparerItem item, PloInfo ploInformation, M25MergeSources m25MergeSources)
        {
            // Reset before the rows are built so that a value left over from an earlier Init does
            // not block the update while the rows are rebuilt.
            RemotePrescriptionsAreValid = true;
            if (item != null && item.Resepts != null)
            {
                List<MultidoseVibItemViewer> libItems = new List<MultidoseVibItemViewer>();
                // Computed once for the initial rows: linking is offered when at least one row has
                // a non-empty local item and an empty remote item, meaning a remote entry could be
                // linked to an existing local one. UpdateLinkingIsAvailableFlag refines this
                // later.
                bool linkingIsAvailable =
                    item.Resepts.Any(
                        x => x.LocalItem != null && !x.LocalItem.IsEmpty && x.RemoteItem != null && x.RemoteItem.IsEmpty);

                // Each viewer receives this view model's operation, undo and link-update methods
                // as callbacks, so actions taken in a row run through the methods below.
                item.Resepts.ForEach(x => libItems.Add(new MultidoseVibItemViewer(x, HandleOperation, UndoOperation, UpdateLinkedItem, linkingIsAvailable, IsRegisteringMultidoseDoctor)));
                Resepts = new ObservableCollection<MultidoseVibItemViewer>(libItems);
                foreach (MultidoseVibItemViewer resept in Resepts)
                {
                    // Any change on a remote row can alter its operation or answered state, so
                    // validity is re-evaluated on every change.
                    if (resept.RemoteItem != null)
                        resept.RemoteItem.PropertyChanged += RemotePrescription_PropertyChanged;
                    // Only local items that can be anticoagulants are watched, because their
                    // operation decides whether unmatched remote anticoagulant rows are enabled.
                    if (resept.LocalItem != null && resept.LocalItem.Item.CanBeAnticoagulant)
                        resept.LocalItem.PropertyChanged += LocalPrescription_PropertyChanged;
                }
            }

            // Also sets RemotePrescriptionsAreValid, RemoteCavesAreValid and CanUpdate, and
            // switches to cave-only mode, which the following lines reverse.
            InitCaveOnly(item, ploInformation);
            LibItemsVisibility = Visibility.Visible;

            isCaveOnlySamstemming = false;
            M25MergeSourcesText = GetMergeSourcesText(m25MergeSources);
            // m25MergeSources is dereferenced here and in GetMergeSourcesText, so Init expects a
            // non-null value.
            DuplicatedLibIdsVisibility = m25MergeSources.ContainedDuplicatedLibIds ? Visibility.Visible : Visibility.Collapsed;
            CancelButtonVisibility = IsRegisteringMultidoseDoctor ? Visibility.Hidden : Visibility.Visible;
            // Validity is re-evaluated after all rows exist, and CanUpdate is set directly as well
            // as through the callbacks.
            UpdateRemotePrescriptionsValidity();
            CanUpdate = RemoteCavesAreValid && RemotePrescriptionsAreValid;
        }

        private void RemotePrescription_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateRemotePrescriptionsValidity();
        }

        /// <summary>
        /// Triggered by changes on local anticoagulant items. It affects only rows whose remote
        /// item is a non-empty anticoagulant and whose local side is empty, that is, remote
        /// anticoagulants with no local match.
        /// </summary>
        private void LocalPrescription_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var localItem = (UpdateLibViewer)sender;
            if (localItem != null)
                resepts.Where(x => x.RemoteItem.Item.IsEmpty == false
                                && x.RemoteItem.Item.CanBeAnticoagulant
                                && x.LocalItem.Item.IsEmpty
                ).ToList().ForEach(x =>
                {
                    // While the local anticoagulant is not being deleted, the unmatched remote
                    // anticoagulant rows are disabled. Once it is deleted, they are enabled.
                    if (localItem.Item.Operation == MultidoseVibItemOperations.Delete)
                        x.RemoteItem.ExecuteEnableAkItem.Execute(null);
                    else
                        x.RemoteItem.ExecuteDisableAkItem.Execute(null);
                });
        }

        /// <summary>
        /// Condition for the remote-prescription rule: true if any row's remote item has the Add
        /// operation.
        /// </summary>
        private static bool ReseptsHaveAddOperation(S83LibAndCaveUpdateViewModel vm)
        {
            return vm.Resepts.Any(x => x.RemoteItem != null && x.RemoteItem.Item != null && x.RemoteItem.Item.Operation == MultidoseVibItemOperations.Add);
        }

        /// <summary>
        /// Outside doctor registration the result is always true, whatever the rows contain. While
        /// registering, a single remote row with Add that is not yet ItemAnswered makes it false;
        /// answering that row sets it back to true.
        /// </summary>
        private void UpdateRemotePrescriptionsValidity()
        {
            RemotePrescriptionsAreValid = !Resepts.Any(x => x.RemoteItem != null && x.RemoteItem.Item != null && x.RemoteItem.Item.Operation == MultidoseVibItemOperations.Add && !x.RemoteItem.ItemAnswered) || !IsRegisteringMultidoseDoctor;
        }

        /// <summary>
        /// Sets up the cave rows, the doctor labels and the PLO data. The method works alone for a
        /// cave-only harmonization and also as the second half of Init. Every remote cave viewer is
        /// subscribed for later changes, and RemoteCavesAreValid is the AND of their IsValid
        /// values. With no caves, or no remote caves, it stays true.
        /// </summary>
        public void InitCaveOnly(MultidoseComparerItem item, PloInfo ploInformation)
        {
            isCaveOnlySamstemming = true;
            RemotePrescriptionsAreValid = true;
            LibItemsVisibility = Visibility.Collapsed;
            RemoteCavesAreValid = true;
            if (item != null && item.Cave != null)
            {
                List<MultidoseCaveViewer> caveItems = new List<MultidoseCaveViewer>();
                item.Cave.ForEach(x => caveItems.Add(new MultidoseCaveViewer(x)));
                Caves = new ObservableCollection<MultidoseCaveViewer>(caveItems);
                foreach (MultidoseCaveViewer cave in Caves)
                {
                    if (cave.RemoteItem != null)
                    {
                        cave.RemoteItem.PropertyChanged += OnRemoteCaveItemsChange;
                        RemoteCavesAreValid = RemoteCavesAreValid && cave.RemoteItem.IsValid;
                    }
                }
            }
            // The fastlege labels come from the current user when that user is the patient's GP.
            // Otherwise they come from the patient's responsible doctors, and then from a user
            // lookup by HprId.
            if (!Context.UserIsGpForPatient)
            {
                ResponsibleDoctor fastLege = Context.Patient.ResponsibleDoctors.FirstOrDefault(x => x.Role == CodingSystems.RoleToPatientM25.Fastlege);
                if (fastLege == null)
                {
                    // No responsible doctor has the Fastlege role, so the user is looked up by the
                    // patient's FastlegeHprId and the labels are set from the result.
                    userService.GetUserByHprId(Context.Patient.FastlegeHprId, result =>
                    {
                        User extFastlege = null;
                        if (result.Successful)
                        {
                            extFastlege = result.Value;
                            if (extFastlege != null)
                            {
                                FastLegeFullName = extFastlege.FullName;
                                FastLegeHprId = extFastlege.HprId;
                            }
                        }
                        // Fallback order when the lookup fails or finds no user: first the name
                        // and id carried by the comparer item, and if it has none, an empty name
                        // with the patient's own FastlegeHprId.
                        if (extFastlege == null)
                        {
                            if (item != null && !string.IsNullOrEmpty(item.FastLegeHprId))
                            {
                                FastLegeFullName = item.FastLegeFullName;
                                FastLegeHprId = item.FastLegeHprId;
                            }
                            else
                            {
                                //ingen fastlege registrert på pasienten, fall back og sett opp det som er på pasienten.
                                FastLegeFullName = string.Empty;
                                FastLegeHprId = Context.Patient.FastlegeHprId;
                            }
                        }
                    });

                }
                else
                {
                    FastLegeFullName = fastLege.FullName;
                    // The responsible doctor entry may carry an HprId but no name; in that case
                    // the name is fetched by HprId and only replaced if a user is found.
                    if (string.IsNullOrEmpty(FastLegeFullName))
                    {
                        userService.GetUserByHprId(fastLege.HprId, result =>
                        {
                            if (result.Successful)
                            {
                                User u = result.Value;
                                if (u != null)
                                    FastLegeFullName = u.FullName;
                            }
                        });
                    }
                    // The HprId is set immediately from the doctor entry, whatever the name lookup
                    // returns.
                    FastLegeHprId = fastLege.HprId;
                }
            }
            else
            {
                FastLegeFullName = Context.User.FullName;
                FastLegeHprId = Context.User.HprId;
            }
            Rekvirent = Context.User;
            MultidoseDoctor = Context.Patient.CurrentMultidoseDoctor;
            MultidosePharmacy = Context.Patient.MultidosePharmacy;

            Plo = ploInformation;
            // True only if a PLO unit is present and its HerId parses as an int. For example,
            // "12345" gives true and stores 12345 in externalPloHerId, while "abc" gives false and
            // leaves it at 0.
            CanUpdatePLOInformation = Plo != null && Plo.PloUnit != null && int.TryParse(plo.PloUnit.HerId, out externalPloHerId);

            // Cave-only mode never shows the cancel button; Init sets its own visibility after
            // this call.
            CancelButtonVisibility = Visibility.Collapsed;
            CanUpdate = RemoteCavesAreValid && RemotePrescriptionsAreValid;
        }

        /// <summary>
        /// Any change on one remote cave re-checks all caves, so one invalid remote cave is enough
        /// to set the flag to false.
        /// </summary>
        private void OnRemoteCaveItemsChange(object sender, PropertyChangedEventArgs e)
        {
            RemoteCavesAreValid = !Caves.Any(c => (c.RemoteItem != null && c.RemoteItem.IsValid == false));
        }

        /// <summary>
        /// Reads the field rather than the property and tolerates a null collection, because the
        /// rule can be evaluated before InitCaveOnly has created Caves.
        /// </summary>
        private static bool CavesHasRemoteItems(S83LibAndCaveUpdateViewModel vm)
        {
            return vm.caves != null && vm.caves.Any(c => c.RemoteItem != null);
        }

        /// <summary>
        /// Builds the sources sentence from up to three parts. The M251 and M252 parts are joined
        /// by a comma, and the M253 part follows " and " when either earlier part exists. For
        /// example, all three give "start M251, M252 and M253", and only M252 and M253 give "start
        /// M252 and M253". Dates use the short date format of the current culture, and a missing
        /// date passes an empty string.
        /// </summary>
        private string GetMergeSourcesText(M25MergeSources m25MergeSources)
        {
            string sourceStart = $"{I18N.S83SourceStart} ";

            if (m25MergeSources.IncludesM251)
            {
                sourceStart += I18N.S83SourceM251(m25MergeSources.M251Doctor, m25MergeSources.M251Date.HasValue ? m25MergeSources.M251Date.Value.ToString("d") : "");
            }

            if (m25MergeSources.IncludesM252)
            {
                if (m25MergeSources.IncludesM251)
                    sourceStart += ", ";
                sourceStart += I18N.S83SourceM252(m25MergeSources.M252Pharmacy, m25MergeSources.M252Date.HasValue ? m25MergeSources.M252Date.Value.ToString("d") : "");
            }

            if (m25MergeSources.IncludesM253)
            {
                if (m25MergeSources.IncludesM251 || m25MergeSources.IncludesM252)
                    sourceStart += $" {I18N.S83And} ";

                sourceStart += I18N.S83SourceM253(m25MergeSources.M253Pharmacy, m25MergeSources.M253Date.HasValue ? m25MergeSources.M253Date.Value.ToString("d") : "");
            }

            return sourceStart;
        }

        /// <summary>
        /// Called back by a row viewer for a local item. The matching local row is no longer set to
        /// execute, its action stays available only if it still has an operation value, and its
        /// label shows that value. Linking availability is recomputed even when no id is given.
        /// </summary>
        public void UpdateLinkedItem(Guid? vibItemId)
        {
            if (vibItemId.HasValue)
            {
                var resept = Resepts.FirstOrDefault(x => x.LocalItem != null && (x.LocalItem.Item != null && x.LocalItem.Item.VibItemId == vibItemId));
                if (resept != null)
                {
                    resept.LocalItem.Item.ExecuteOperation = false;
                    resept.LocalItem.ActionIsAvailable = !String.IsNullOrEmpty(resept.LocalItem.OperationValue);
                    resept.LocalItem.OperationName = resept.LocalItem.OperationValue;
                }
            }
            UpdateLinkingIsAvailableFlag();
        }

        /// <summary>
        /// Runs a row's chosen operation and returns whether it succeeded. CanUpdate is false for
        /// the whole call so the popup cannot be committed mid-operation. It is set back to true at
        /// the end whatever the outcome.
        /// </summary>
        public bool HandleOperation(Guid itemId, bool isLinking, bool requiresRenewWithChange)
        {
            CanUpdate = false;
            bool optationIsOk = false;
            if (isLinking)
            {

                // First throws if no remote row's Id matches the Guid, compared without regard to
                // case, so callers must pass the id of an existing remote row.
                MultidoseVibItemViewer remoteResept = Resepts.First(x => x.RemoteItem != null && x.RemoteItem.Item != null && String.Compare(x.RemoteItem.Item.Id, itemId.ToString(), true) == 0);
                // Local ids already claimed by a link from some other remote row; they are left
                // out of the candidates, so one local item is never offered for two links.
                List<Guid> alreadyLinkedLocalIds = Resepts.Where(x => x.RemoteItem != null && x.RemoteItem.Item != null && x.RemoteItem.Item.IsEmpty == false && x.RemoteItem.Item.LinkToVibItemId != null).Select(x => x.RemoteItem.Item.LinkToVibItemId.Value).ToList();
                // Candidates are local items on rows whose remote side is empty, which are not yet
                // linked and have a VibItemId.
                var localItemIds = Resepts.Where(resept => resept.LocalItem.Item != null && resept.LocalItem.Item.IsEmpty == false && resept.RemoteItem.Item != null &&
                                                           resept.RemoteItem.Item.IsEmpty == true && resept.LocalItem.Item.VibItemId != null &&
                                                           !alreadyLinkedLocalIds.Contains(resept.LocalItem.Item.VibItemId.Value))
                    .Select(resept => resept.LocalItem.Item.VibItemId.GetValueOrDefault(Guid.Empty)).ToList();

                var localItems = vibService.GetVibItemsInfo(localItemIds, Context.Patient.Id);
                List<LibItemInfo> localLibItems = localItems.Select(lib => (LibItemInfo)lib).ToList();
                var remoteLibItem = vibService.LoadLibItemInfoForRemoteItem(remoteResept.RemoteItem.Item.Enkeltoppforing, Context.Patient.Id, VibItemStates.NotInRf);

                // The user picks one local prescription to link the remote item to. A null result,
                // or one with no chosen item, counts as cancelling the link.
                var res = s87SelectFromPrescriptionListPresenter.ChoosePrescriptionFromList(localLibItems, new HelperClasses.S01.LibListItem(remoteLibItem, I18N, Context, clock, rfStatusInformationProvider, null, null, caveTooltipDecorator, startWebBrowser, medicationService, messageBoxPresenter, vibService, journalService, null, null, null, null, null, null, checkUserPrivilege, draftChainTextProvider, userService), true, true, false);
                if (res != null && res.Item1 != null)
                {
                    remoteResept.RemoteItem.Item.LinkToVibItemId = res.Item1.VibItemId;
                    // The remote item is marked as head of the linked chain when the second value
                    // of the selection result is false.
                    remoteResept.RemoteItem.Item.ItemIsHeadWhenLinking = res.Item2 == false;
                    optationIsOk = true;

                    // The chosen local row is switched off so it cannot run its own operation
                    // while it is the link target.
                    var resept = Resepts.First(x => x.LocalItem.Item.VibItemId == res.Item1.VibItemId);
                    resept.LocalItem.Item.ExecuteOperation = false;
                    resept.LocalItem.ActionIsAvailable = false;
                    UpdateLinkingIsAvailableFlag();
                }
                else
                {
                    remoteResept.RemoteItem.Item.LinkToVibItemId = null;
                }
            }
            else
            {
                // The checkpoint is set before renewing, so the renewal can be rolled back later
                // through UndoOperation.
                Guid undoCheckpoint = vibService.SetUndoCheckpoint(itemId);

                optationIsOk = requiresRenewWithChange ? renewer.RenewWithChange(Context.Patient, itemId, Context.AdmissionDateTime, S00.CurrentMedicationList, Context.User, false) : renewer.Renew(Context.Patient, Context.ResponsibleWard, undoCheckpoint, I18N.S01To05RenewReason, Context.ResponsibleDoctorId, Context.AdmissionDateTime, S00.CurrentMedicationList, Context.User, Context.IsPllMaintained);

                MultidoseVibItemViewer localResept = Resepts.FirstOrDefault(x => x.LocalItem.Item.VibItemId == itemId);
                // After a successful renewal the row's VibItemId is moved to the current head of
                // its history chain, so later lookups and undo act on the renewed item.
                if (optationIsOk && localResept != null && localResept.LocalItem.Item.HistoryGroupId != null)
                    localResept.LocalItem.Item.VibItemId = vibService.GetHeadOfChainId(localResept.LocalItem.Item.HistoryGroupId.Value);
            }
            CanUpdate = true;
            return optationIsOk;
        }

        /// <summary>
        /// Repeats the condition used in Init but also leaves out local items that are already link
        /// targets. For example, once the only local row with an empty remote side has been linked,
        /// the flag becomes false for every remote row.
        /// </summary>
        private void UpdateLinkingIsAvailableFlag()
        {
            List<Guid> alreadyLinkedLocalIds = Resepts.Where(x => x.RemoteItem != null && x.RemoteItem.Item != null && x.RemoteItem.Item.IsEmpty == false && x.RemoteItem.Item.LinkToVibItemId != null).Select(x => x.RemoteItem.Item.LinkToVibItemId.Value).ToList();
            bool linkingIsAvailable = Resepts.Any(x => x.LocalItem != null && x.LocalItem.Item != null && x.LocalItem.Item.IsEmpty == false && x.RemoteItem != null && x.RemoteItem.Item != null && x.RemoteItem.Item.IsEmpty && x.LocalItem.Item.VibItemId != null && !alreadyLinkedLocalIds.Contains(x.LocalItem.Item.VibItemId.Value));
            Resepts.ToList().ForEach(x =>
            {
                if (x.RemoteItem != null)
                {
                    x.RemoteItem.LinkingIsAvailable = linkingIsAvailable;
                }
            });
        }

        /// <summary>
        /// Blocks updating until UndoCallback runs. When the remote item requires renewal, the
        /// current head of the history chain is undone and stored on the row; otherwise the given
        /// historyGroupId is passed to the undoer as the item id.
        /// </summary>
        public void UndoOperation(Guid historyGroupId)
        {
            CanUpdate = false;
            MultidoseVibItemViewer localResept = Resepts.FirstOrDefault(x => x.LocalItem.Item.HistoryGroupId == historyGroupId);
            Guid? itemId;
            if (localResept != null && localResept.RemoteItem.Item.RequiresRenew && localResept.LocalItem.Item.HistoryGroupId != null)
            {
                itemId = vibService.GetHeadOfChainId(localResept.LocalItem.Item.HistoryGroupId.Value);
                localResept.LocalItem.Item.VibItemId = itemId;
            }
            else
            {
                itemId = historyGroupId;
            }
            if (itemId != null)
                undoer.Undo(itemId.Value, Context.Patient.Id, false, false, UndoCallback);
            else
                CanUpdate = true;
            UpdateLinkingIsAvailableFlag();
        }

        /// <summary>
        /// Completes UndoOperation: the row with the same history group takes the item id returned
        /// by the undo, and updating is allowed again even when the result is null.
        /// </summary>
        void UndoCallback(VibItemUndoResponse result, VibItemUndoResponse oldPrescription)
        {
            if (result != null && result.Item != null && Resepts != null)
            {
                MultidoseVibItemViewer localResept = Resepts.FirstOrDefault(x => x.LocalItem.Item.HistoryGroupId == result.Item.HistoryGroupId);
                if (localResept != null)
                {
                    localResept.LocalItem.Item.VibItemId = result.Item.VibItemId;
                }
            }
            CanUpdate = true;
        }

        /// <summary>
        /// Replaces the patient's PLO unit with the one offered in this popup. When the patient is
        /// already PLO managed, the S85 presenter asks the user to confirm first. The new unit is
        /// looked up by externalPloHerId, so CanUpdatePLOInformation should have been true.
        /// </summary>
        public void UpdatePLOInformation()
        {
            bool saveSelectedPlo = true;
            if (Context.Patient.PloInfo != null && Context.Patient.PloInfo.PloManaged)
            {
                saveSelectedPlo = s85ShowPloInfoPresenter.Show(Context.Patient.PloInfo, Plo);
            }
            if (saveSelectedPlo)
            {
                IArItemAr selectedItem = null;
                // The address-register lookup runs inside a progress dialog, and a missing result
                // leaves selectedItem null, which leads to the not-found notification.
                s60ProgressPresenter.ShowProgressDialogAndRunSync(I18N.S83UpdatePloUnit, true, () => { selectedItem = addressRegisterSearchService.GetDetail(externalPloHerId); });
                if (selectedItem == null)
                {
                    messageBoxPresenter.ShowNotification(I18N.S83PloSaveTitle, I18N.S83PloSaveFailNotFound);
                }
                else
                {
                    PatientItem patient = Context.Patient;
                    // The new PloInfo is always marked as PLO managed and copies the unit's name,
                    // municipality and all physical and electronic addresses; postal codes are
                    // stored as strings.
                    patient.PloInfo = new PloInfo()
                    {
                        PloManaged = true,
                        PloUnit = new PloUnit()
                        {
                            HerId = selectedItem.HerId,
                            Name = selectedItem.Name,
                            Municipality = selectedItem.Municipality,
                            PhysicalAddress = selectedItem.Addresses.Select(
                                            address => new PhysicalAddress()
                                            {
                                                City = address.City,
                                                PostalCode = address.PostalCode.ToString(),
                                                Postbox = address.Postbox,
                                                StreetAddress = address.StreetAddress,
                                                Type = address.Type
                                            }).ToList(),
                            ElectronicAddress = selectedItem.ElectronicAddresses.Select(
                                            address => new ElectronicAddress()
                                            {
                                                Address = address.Address,
                                                Type = address.Type
                                            }).ToList()
                        }
                    };
                    Context.Patient = patient;
                    // The outcome of the save is reported only through a notification; the PloInfo
                    // has already been put on the context patient before the save result is known.
                    patientService.SavePatient(Context.Patient, result => messageBoxPresenter.ShowNotification(I18N.S83PloSaveTitle, result.Successful ? I18N.S83PloSaveSuccess : I18N.S83PloSaveFail));
                }
            }
        }

        /// <summary>
        /// Among unmatched remote anticoagulant rows, the row with the given id gets the Add
        /// operation and every other one is disabled, so only one remote anticoagulant can be
        /// imported.
        /// </summary>
        public void NotAllowOtherRemoteAkPrescriptionsToBeImported(string remotePrescriptionId)
        {
            resepts.Where(x => x.RemoteItem.Item.IsEmpty == false
                                && x.RemoteItem.Item.CanBeAnticoagulant
                                && x.LocalItem.Item.IsEmpty
                ).ToList().ForEach(x =>
                {
                    if (x.RemoteItem.Item.Id != remotePrescriptionId)
                        x.RemoteItem.ExecuteDisableAkItem.Execute(null);
                    else
                        x.RemoteItem.ExecuteAddOperation.Execute(null);
                });
        }

        /// <summary>
        /// Reverses NotAllowOtherRemoteAkPrescriptionsToBeImported for the other unmatched remote
        /// anticoagulant rows by enabling them again; the row with the given id keeps its current
        /// state.
        /// </summary>
        public void ResetRemoteAkPrescriptionsToBeImported(string remotePrescriptionId)
        {
            resepts.Where(x => x.RemoteItem.Item.IsEmpty == false
                && x.RemoteItem.Item.CanBeAnticoagulant
                && x.LocalItem.Item.IsEmpty
                ).ToList().ForEach(x =>
                {
                    if (x.RemoteItem.Item.Id != remotePrescriptionId)
                        x.RemoteItem.ExecuteEnableAkItem.Execute(null);
                });
        }

        #endregion

        #region Interface methods

        public void Cancel()
        {
        }

        /// <summary>
        /// Chooses the harmonization step by the mode set by the last Init or InitCaveOnly, and
        /// runs it synchronously behind a progress dialog with a matching message.
        /// </summary>
        public void Update()
        {
            if (isCaveOnlySamstemming)
            {
                s60ProgressPresenter.ShowProgressDialogAndRunSync(I18N.S83PerformingCaveHarmonization, true, DoCaveUpdate);
            }
            else
            {
                s60ProgressPresenter.ShowProgressDialogAndRunSync(I18N.S83PerformingHarmonization, true, DoLibUpdate);
            }
        }

        private void DoCaveUpdate()
        {
        }

        private void DoLibUpdate()
        {
        }

        /// <summary>
        /// Clears the pending action on the server, then removes every local pending action whose V
        /// matches the given action's V. Nothing happens while patientItem is null.
        /// </summary>
        private void RemovePendingAction(CodedString action)
        {
            if (patientItem != null)
            {
                patientService.SetPatientPendingAction(patientItem.Id, action, false);
                if (patientItem.PendingActions != null)
                {
                    patientItem.PendingActions = patientItem.PendingActions.Where(x => x.V != action.V).ToList();
                }
            }
        }

        /// <summary>
        /// The popup is closed first, then S00 is asked to reload with a null argument and false;
        /// S00 must be set, as the property's own comment requires.
        /// </summary>
        private void Close()
        {
            navigator.Close(this);
            S00.LoadForPatient(null, false);
        }

        #endregion

        /// <summary>
        /// Converts the current row viewers back into a MultidoseComparerItem; when Resepts or
        /// Caves is null, the matching list in the result is empty.
        /// </summary>
        private MultidoseComparerItem GetResultObject()
        {
            List<MultidoseVibItem> libList = new List<MultidoseVibItem>();
            if (Resepts != null)
                Resepts.ToList().ForEach(x => libList.Add(x.ToMultidoseVibItem()));

            List<MultidoseCave> caveList = new List<MultidoseCave>();
            if (Caves != null)
                Caves.ToList().ForEach(x => caveList.Add(x.ToMultidoseCaveItem()));

            return new MultidoseComparerItem() { Resepts = libList, Cave = caveList };
        }
    }
}
