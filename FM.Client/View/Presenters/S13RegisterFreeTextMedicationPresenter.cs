using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View.Presenters
{
    /// <summary>
    ///     The s13 register free text medication presenter.
    /// </summary>
    public class S13RegisterFreeTextMedicationPresenter : ViewModelPresenterBase, IS13RegisterFreeTextMedicationPresenter
    {
        /// <summary>
        /// Used on close to fetch the saved medication by id, with a callback for the
        /// FreeTextMedication loads and a direct return for the data loads.
        /// </summary>
        private readonly IFreeTextMedicationService freeTextMedicationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="S13RegisterFreeTextMedicationPresenter"/> class.
        /// </summary>
        /// <param name="navigator">
        /// The navigator.
        /// </param>
        /// <param name="provider">
        /// The provider.
        /// </param>
        /// <param name="freeTextMedicationService">
        /// The free Text Medication Service
        /// </param>
        public S13RegisterFreeTextMedicationPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IFreeTextMedicationService freeTextMedicationService) : base(navigator, provider)
        {
            this.freeTextMedicationService = freeTextMedicationService;
        }

        /// <summary>
        /// Opens a dialog for the user to be able to register information about a new free text medication
        /// </summary>
        /// <param name="vaccine">
        /// Can the free text be a vaccine or not
        /// </param>
        /// <param name="allowSaveAndPrescribe">
        /// Should the option to save AND prescribe be available for the dialog?
        /// </param>
        /// <param name="personalOnly">
        /// Determines if only personal scope must be displayed
        /// </param>
        /// <returns>
        /// A tuple where the first item contains the new free text, and the second contains whether or not the user has requested that we should prescribe it as well (will always be false
        ///     if it was false in the first place)
        /// </returns>
        public Tuple<FreeTextMedication, bool> CreateNewFreeTextMedication(bool vaccine, bool allowSaveAndPrescribe, bool personalOnly)
        {
            // We have a quite tricky situation here: we cannot open a new dialog without closing the past one, and
            // we cannot use callbacks. So we use a trick where re present an empty viewmodel which we navigate to. This will close any
            // ongoing dialogue, and thus let us get the return values from the dialog we want to open.
            //
            // Another thing is that when the service call to create the free text is run, it will run in the same thread. 
            // Normally, this is undesired behaviour since the service calls are synchronized.
            // In this case however, since the question regarding prescribing needs to be synchronized with this operation
            // (because of the returned tuple), we have no choice but to use the same thread which we ensure by using callbacks.

            Tuple<FreeTextMedication, bool> ret = null;
            // One frame per call; the close callback below captures it and ends the push.
            var frame = new DispatcherFrame();
            var createvm = provider.For<S13RegisterFreeTextMedicationViewModel>();

            // The trailing false is passed the same way by every dialog in this presenter; the
            // second lambda runs when the dialog closes.
            navigator.NavigateTo(
                createvm,
                vm =>
                    {
                        // These values are set in the initialisation callback, so the view model
                        // holds them before the dialog is shown.
                        vm.Vaccine = vaccine;
                        vm.AllowSaveAndPrescribe = allowSaveAndPrescribe;
                        vm.IsPersonalOnly = personalOnly;
                        // The personal scope is preselected; personalOnly only controls whether
                        // other scopes are offered.
                        vm.IsCheckedPersonalFreeText = true;
                    },
                vm =>
                {
                    // An empty MedicationId means the dialog closed without saving; the frame is
                    // released and null is returned.
                    if (vm.MedicationId != Guid.Empty)
                    {
                        this.freeTextMedicationService.LoadFreeTextMedication(vm.MedicationId, res =>
                            {
                                if (res.Successful)
                                {
                                    // ShouldPrescribe is read from the closed view model inside
                                    // the load callback, so it reflects the user's final choice in
                                    // the dialog.
                                    ret = new Tuple<FreeTextMedication, bool>(res.Value, vm.ShouldPrescribe);
                                }
                                // Continue is set whether or not the load succeeded, so a failed
                                // load still ends the nested loop and the method returns null.
                                frame.Continue = false;
                            });
                    }
                    else
                    {
                        frame.Continue = false;
                    }
                }, false);

            // Runs a nested dispatcher loop, so this call blocks until the close callback sets
            // Continue to false; the UI keeps pumping messages meanwhile. If any close path
            // skipped setting Continue, this method would never return.
            Dispatcher.PushFrame(frame);
            return ret;
        }

        /// <summary>
        /// Opens dialog for to create a free text based on the hierarchy settings
        /// </summary>
        /// <param name="vaccine">
        /// Can the free text be a vaccine or not
        /// </param>
        /// <param name="id">
        /// The hierarchy id of the creator
        /// </param>
        /// <param name="orgName">
        /// The name of the user's organization
        /// </param>
        /// <param name="canSavePersonal">
        /// Can user save personal free texts.
        /// </param>
        /// <returns>
        /// returns freetextmedicationdata
        /// </returns>
        public FreeTextMedicationData NewFreeTextMedicationForHierarchyNode(bool vaccine, Guid id, string orgName, bool canSavePersonal)
        {
            var frame = new DispatcherFrame();
            FreeTextMedicationData ret = null;

            var createvm = this.provider.For<S13RegisterFreeTextMedicationViewModel>();

            // The organisation name fills both string slots of the selected item, because only one
            // name is known here.
            Tuple<Guid, string, string> orgTuple = new Tuple<Guid, string, string>(id, orgName, orgName);

            this.navigator.NavigateTo(
                createvm,
                vm =>
                {
                    vm.Vaccine = vaccine;
                    vm.AllowSaveAndPrescribe = false;
                    vm.IsPubliclyAvailable = true;
                    vm.IsPubliclyAvailableVisibility = Visibility.Collapsed;
                    // Organisation scope is preselected, and personal saving is offered only when
                    // canSavePersonal is true.
                    vm.IsCheckedOrganizationFreeText = true;
                    vm.HierarchyVisibility = Visibility.Visible;
                    vm.CanCheckUser = canSavePersonal;
                    vm.SelectedOrgItem = orgTuple;
                    // Must come after SelectedOrgItem is set, since the hierarchy is looked up for
                    // the selected organisation.
                    vm.GetHierarchyIfNecessary();
                },
                vm =>
                {
                    if (vm.MedicationId != Guid.Empty)
                    {
                        // have to use load immedietly bacause if user not assemble and only use meds.
                        // Otherwise assemble info will be wrong.
                        ret = this.freeTextMedicationService.LoadFreeTextMedicationData(vm.MedicationId);
                        // LoadFreeTextMedicationData returns its result directly, so the frame can
                        // be released right after the assignment.
                        frame.Continue = false;
                    }
                    else
                    {
                        frame.Continue = false;
                    }
                }, false);

            Dispatcher.PushFrame(frame);
            return ret;
        }
        
        /// <summary>
        /// Opens dialog for to create a new freetext.
        /// </summary>
        /// <param name="vaccine">Can the freetext be a vaccine.</param>
        /// <param name="userId">Current signer</param>
        /// <param name="canManage">Can save personal freetext.</param>
        /// <param name="orgId">User ou orgid.</param>
        /// <returns>Gives back the created freetextmedicationdata.</returns>
        public FreeTextMedicationData NewFreeTextMedicationForUser(bool vaccine, Guid? userId, bool canManage, Guid? orgId)
        {
            var frame = new DispatcherFrame();
            // An org id of Guid.Empty counts as no organisation, so the hierarchy is not offered
            // for it.
            var isOrgAvailable = orgId.HasValue && orgId.Value != Guid.Empty;
            FreeTextMedicationData ret = null;

            var createvm = this.provider.For<S13RegisterFreeTextMedicationViewModel>();

            this.navigator.NavigateTo(
                createvm,
                vm =>
                {
                    vm.Vaccine = vaccine;
                    vm.AllowSaveAndPrescribe = false;
                    vm.IsPubliclyAvailable = true;
                    vm.IsPubliclyAvailableVisibility = Visibility.Collapsed;
                    vm.IsCheckedPersonalFreeText = true;

                    // only if user can check and user ou is available use hierarchy.
                    if (canManage & isOrgAvailable)
                    {
                        // hierarcy
                        vm.HierarchyVisibility = Visibility.Visible;

                        // The non-short-circuit & is harmless here because both operands are plain
                        // booleans with no side effects.
                        vm.GetHierarchyIfNecessary(orgId);
                    }
                    else
                    {
                        // do not show any scope settings.
                        vm.ScopeSettingsVisibility = Visibility.Collapsed;
                    }
                },
                vm =>
                {
                    if (vm.MedicationId != Guid.Empty)
                    {
                        // have to use load immedietly bacause if user not assemble and only use meds.
                        // Otherwise assemble info will be wrong.
                        ret = this.freeTextMedicationService.LoadFreeTextMedicationData(vm.MedicationId);
                        // Both branches end the frame; only a saved medication gives a non-null
                        // result.
                        frame.Continue = false;
                    }
                    else
                    {
                        frame.Continue = false;
                    }
                }, false);

            Dispatcher.PushFrame(frame);
            return ret;
        }

        /// <summary>
        /// Opens a dialog for the user to change an existing freetext.
        /// </summary>
        /// <param name="id">
        /// The free text id.
        /// </param>
        /// <param name="orgNodeId">
        /// The org Node Id.
        /// </param>
        /// <param name="canAddPersonal">
        /// Can Add Personal
        /// </param>
        /// <param name="canManage">
        /// Can Manage Free Text
        /// </param>
        /// <returns>
        /// Gets the free text.
        /// </returns>
        public FreeTextMedicationData EditFreeTextMedication(Guid? id, Guid? orgNodeId, bool canAddPersonal, bool canManage)
        {
            FreeTextMedicationData ret = null;

            // Without an id no dialog opens and null is returned at once.
            if (id.HasValue)
            {
                var frame = new DispatcherFrame();

                var createvm = provider.For<S13RegisterFreeTextMedicationViewModel>();

                navigator.NavigateTo(
                    createvm,
                    vm =>
                        {
                            // Must run first: the organisation checks below read
                            // vm.FreeTextMedication, which this call fills from the existing
                            // record.
                            vm.InitializeByExisting(id.Value);
                            vm.IsPubliclyAvailable = true;
                            vm.IsPubliclyAvailableVisibility = Visibility.Collapsed;
                            vm.CanCheckUser = canAddPersonal;
                            if (canManage)
                            {
                                // The free text's own organisation takes precedence; the caller's
                                // orgNodeId is used only when the free text has none and the id is
                                // not Guid.Empty.
                                if (vm.FreeTextMedication.OrganizationId.HasValue)
                                {
                                    // Only the organisation id is known here, so both name slots
                                    // are left empty.
                                    vm.SelectedOrgItem = new Tuple<Guid, string, string>(vm.FreeTextMedication.OrganizationId.Value, string.Empty, string.Empty);
                                    vm.GetHierarchyIfNecessary(orgNodeId);
                                }
                                else if (orgNodeId.HasValue && orgNodeId.Value != Guid.Empty)
                                {
                                    vm.SelectedOrgItem = new Tuple<Guid, string, string>(orgNodeId.Value, string.Empty, string.Empty);
                                    vm.GetHierarchyIfNecessary(orgNodeId);
                                }
                            }

                            // Scope settings are always hidden when editing, even after a
                            // hierarchy has been prepared above.
                            vm.ScopeSettingsVisibility = Visibility.Collapsed;
                        },
                    vm =>
                        {
                            if (vm.MedicationId != Guid.Empty)
                            {
                                ret = this.freeTextMedicationService.LoadFreeTextMedicationData(vm.MedicationId);
                                frame.Continue = false;
                            }
                            else
                            {
                                frame.Continue = false;
                            }
                        }, false);

                Dispatcher.PushFrame(frame);
            }

            return ret;
        }

        /// <summary>
        /// Imports prescription to a freetext
        /// </summary>
        /// <param name="prescription">
        /// The original prescription that should act as the basis for the new free text medication
        /// </param>
        /// <returns>
        /// The new free text medication, or null
        /// </returns>
        public FreeTextMedication ImportNewFreeTextMedicationBasedOnPrescription(Resept prescription)
        {
            // This is somewhat of a tricky exercise, for the same reasons as in CreateNewFreeTextMedication
            FreeTextMedication ret = null;

            // We cannot create free text based on non-library prescriptions, so return null straight away if that occurs
            if (prescription == null || (!prescription.IsLib)) return ret;

            // Reached only for library prescriptions, since the guard above returns null for any
            // other prescription.
            var originalFreeTextMedication = prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare;

            // There is no upload free text, so return null if the free text is null as well. 
            // This occurs if the prescription is not based on the library
            if (originalFreeTextMedication == null) return ret;

            // We have a quite tricky situation here: we cannot open a new dialog without closing the past one, and
            // we cannot use callbacks. So we use a trick where we present an empty viewmodel which we navigate to. This will close any
            // ongoing dialogue, and thus let us get the return values from the dialog we want to open.
            //
            // Another problem is that when the service call to create the free text is run, it will run in the same thread. 
            // Normally, this is undesired behaviour since the service calls are synchronized.
            // In this case however, since the question regarding prescribing needs to be synchronized with this operation
            // (because of the returned tuple), we have no choice but to use the same thread which we ensure by using callbacks.
            var frame = new DispatcherFrame();
            var createvm = provider.For<S13RegisterFreeTextMedicationViewModel>();

            navigator.NavigateTo(
                createvm,
                vm =>
                {
                    vm.Vaccine = prescription.IsVaccine();
                    vm.AllowSaveAndPrescribe = false;
                    // The header and value show the user which product the original prescription
                    // named.
                    vm.MessageToUserHeader = I18NProperties.Instance.S13UserMessageOriginalPrescriptionWasFor;
                    vm.MessageToUserValue = originalFreeTextMedication.NavnFormStyrke;
                    vm.MedicineName = originalFreeTextMedication.Varenavn;
                    vm.SelectedAtc = originalFreeTextMedication.Atc;
                    // The form is matched only when the original has a short form code;
                    // SelectedForm stays null if no entry in Forms matches both text and code.
                    if (originalFreeTextMedication.LegemiddelformKort != null)
                    {
                        vm.SelectedForm = vm.Forms.FirstOrDefault(x => x.Value == originalFreeTextMedication.LegemiddelformKort.DN && x.Code == originalFreeTextMedication.LegemiddelformKort.V);
                    }

                    // Reseptgruppe is dereferenced without a null check, so the original must
                    // carry a prescription group here.
                    vm.SelectedPrescriptionGroup = vm.PrescriptionGroups.FirstOrDefault(x => x.V == originalFreeTextMedication.Reseptgruppe.V);
                    vm.Usage = prescription.ReseptDokLegemiddel.Forskrivning.Bruksomrade;
                    vm.SimplifiedDosing = prescription.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
                    // Producer is left unset when the original has no product info.
                    if (originalFreeTextMedication.ProduktInfo != null)
                    {
                        vm.Producer = originalFreeTextMedication.ProduktInfo.Produsent;
                    }
                },
                vm =>
                {
                    if (vm.MedicationId != Guid.Empty)
                    {
                        this.freeTextMedicationService.LoadFreeTextMedication(vm.MedicationId, res =>
                        {
                            if (res.Successful)
                            {
                                // Only the medication is returned; AllowSaveAndPrescribe is false,
                                // so there is no prescribe flag to pass back.
                                ret = res.Value;
                            }
                            // Ends the nested loop even when the load fails, in which case null is
                            // returned.
                            frame.Continue = false;
                        });
                    }
                    else
                    {
                        frame.Continue = false;
                    }
                }, false);

            // Blocks here until the dialog closes and the load callback (or the cancel branch)
            // ends the frame.
            Dispatcher.PushFrame(frame);
            return ret;
        }
    }
}
