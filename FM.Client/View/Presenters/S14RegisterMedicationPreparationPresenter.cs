/*
 * Opens the preparation editor view modally and hands its outcome back to the caller
 * synchronously. Every public method creates a DispatcherFrame, navigates to the view model with a
 * setup callback and a close callback, then calls Dispatcher.PushFrame, which runs a nested
 * message loop and blocks until the close callback sets Continue to false. OpenPreparation shows a
 * preparation read-only, taking it either from the preparation service or from a vib item. The
 * edit and create methods open it writable and, if the view model ends with a saved PreparationId,
 * reload that preparation asynchronously and return it. Results are captured in locals by the
 * close callbacks, so they are read only after PushFrame returns.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Viewer;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// Presenter for the preparation view; the navigator and provider come from the base class,
    /// while the two services below supply the preparation data.
    /// </summary>
    public class S14RegisterMedicationPreparationPresenter : ViewModelPresenterBase, IS14RegisterMedicationPreparationPresenter
    {
        /// <summary>
        /// Loads stored preparations, both synchronously by id and asynchronously with a result
        /// callback.
        /// </summary>
        private readonly IPreparationService preparationService;
        /// <summary>
        /// Supplies vib items for library items that have no stored preparation id.
        /// </summary>
        private readonly IVibService vibService;

        public S14RegisterMedicationPreparationPresenter(IPreparationService preparationService, IViewNavigator navigator, IViewAndModelProvider provider, IVibService vibService) : base(navigator, provider)
        {
            this.preparationService = preparationService;
            this.vibService = vibService;
        }

        /// <summary>
        /// Shows a preparation read-only and returns nothing, only once the view closes. Throws
        /// ArgumentException for items whose IsPreparation is false.
        /// </summary>
        public void OpenPreparation(LibItemInfo item)
        {
            DispatcherFrame frame = new DispatcherFrame();
            if (!item.IsPreparation)
            {
                throw new ArgumentException("Only preparations are allowed to be displayed in the preparation window");
            }

            Preparation preparation = null;
            Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding blanding = null;
            string instructions = string.Empty;
            // An item with a PreparationId is loaded from storage. Otherwise the mixture and its
            // dosing text come from the vib item, so only one of preparation and blanding is
            // assigned, and instructions stay empty in the stored case.
            if (item.PreparationId.HasValue)
            {
                preparation = preparationService.LoadPreparation(item.PreparationId.Value);
            }
            else
            {
                var vibItem = vibService.GetVibItem(item.VibItemId, false);
                LibViewer legemiddelViewer = new LibViewer(vibItem);
                blanding = legemiddelViewer.PreparationCopy;
                instructions = legemiddelViewer.Dosering;
            }

            var vm = provider.For<S14RegisterMedicationPreparationViewModel>();
            navigator.NavigateTo<S14RegisterMedicationPreparationViewModel>(vm,
                vmodel =>
                    {
                        // Read-only mode; LoadPreparation is called only after all inputs are
                        // assigned.
                        vmodel.IsWriteEnabled = false;
                        vmodel.Preparation = preparation;
                        vmodel.Legemiddelblanding = blanding;
                        vmodel.Instructions = instructions;
                        vmodel.LoadPreparation();
                    },
                vmodel => frame.Continue = false);
            // Blocks here until the view closes and the close callback clears frame.Continue.
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Loads the stored preparation synchronously by the id's string form, then edits it like
        /// the Preparation overload, with the public-availability toggle hidden.
        /// </summary>
        public Preparation EditPreparation(Guid preparationId)
        {
            return EditPreparation(preparationService.LoadPreparation(preparationId.ToString()));
        }

        /// <summary>
        /// Edits a mixture that has no stored preparation yet. It is not in admin mode, the
        /// availability toggle is shown, and forceNewName is passed through to the view model.
        /// </summary>
        public Preparation EditPreparation(Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding legemiddelblanding, bool forceNewName)
        {
            return EditPreparation(null, legemiddelblanding, null, false, false, forceNewName);
        }

        /// <summary>
        /// Edits an existing preparation outside admin mode with the public-availability toggle
        /// hidden.
        /// </summary>
        public Preparation EditPreparation(Preparation preparation)
        {
            return EditPreparation(preparation, null, null, false, true);
        }

        /// <summary>
        /// Admin edit: save-and-prescribe is disallowed and the preparation is always marked
        /// publicly available. The hierarchy root is used when the preparation carries no
        /// organization.
        /// </summary>
        public Preparation EditPreparationFromAdmin(Preparation preparation, Guid? organizationHierarchyRootId)
        {
            return EditPreparation(preparation, null, organizationHierarchyRootId, true, false);
        }

        /// <summary>
        /// Shared editor entry. Returns null when the view closes without a saved preparation id,
        /// or when the reload of the saved one fails.
        /// </summary>
        private Preparation EditPreparation(Preparation preparation, Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding legemiddelblanding, Guid? organizationHierarchyRootId, bool isForAdmin, bool disableAvailability, bool forceNewName = false)
        {
            // Stays null unless the reload after a save succeeds.
            Preparation ret = null;
            DispatcherFrame frame = new DispatcherFrame();
            var vm = provider.For<S14RegisterMedicationPreparationViewModel>();
            navigator.NavigateTo<S14RegisterMedicationPreparationViewModel>(vm,
                vmodel =>
                {
                    vmodel.ForceNewName = forceNewName;
                    vmodel.IsWriteEnabled = true;
                    vmodel.Preparation = preparation;
                    vmodel.Legemiddelblanding = legemiddelblanding;
                    vmodel.LoadPreparation();
                    // In admin mode neither save-and-prescribe flag is enabled; otherwise
                    // AllowSaveAndPrescribe is true while CanSaveAndPrescribe starts false.
                    vmodel.CanSaveAndPrescribe = false;
                    vmodel.AllowSaveAndPrescribe = !isForAdmin;
                    // Example: EditPreparation(Preparation) passes disableAvailability true, so
                    // the toggle is collapsed; the mixture overload passes both flags false, so it
                    // is visible.
                    vmodel.IsPubliclyAvailableVisibility = (isForAdmin || disableAvailability) ? Visibility.Collapsed : Visibility.Visible;
                    // Outside admin mode the flag mirrors the preparation's Active value, and it
                    // is false when only a mixture was given.
                    vmodel.IsPubliclyAvailable = isForAdmin || (preparation != null && preparation.Active);

                    // A non-empty organization on the preparation takes precedence over the
                    // hierarchy root. Guid.Empty counts as no organization, and with neither
                    // present AccessFromAdministration is not called.
                    if (preparation?.OrganizationId != null && preparation.OrganizationId != Guid.Empty)
                    {
                        vmodel.AccessFromAdministration(preparation.OrganizationId.Value);
                    }
                    else if (organizationHierarchyRootId.HasValue)
                    {
                        vmodel.AccessFromAdministration(organizationHierarchyRootId.Value);
                    }

                    // Scope settings are hidden in every edit, whereas the create methods hide
                    // them only for personal-only admin creation.
                    vmodel.ScopeSettingsVisibility = Visibility.Collapsed;
                },
                vmodel =>
                    {
                        // A saved preparation id means something was stored, so the stored version
                        // is reloaded and returned. The nested frame stays open until that
                        // asynchronous load answers.
                        if (vmodel.PreparationId.HasValue)
                        {
                            preparationService.LoadPreparation(vmodel.PreparationId.Value,
                                res =>
                                    {
                                        // On a failed load ret stays null; the frame ends either
                                        // way.
                                        if (res.Successful)
                                        {
                                            ret = res.Value;
                                        }

                                        frame.Continue = false;
                                    });
                        }
                        else
                        {
                            frame.Continue = false;
                        }
                    });
            Dispatcher.PushFrame(frame);
            // ret was assigned, if at all, by the load callback before the frame ended.
            return ret;
        }

        /// <summary>
        /// Opens an empty writable editor. The result pairs the reloaded saved preparation with the
        /// view model's ShouldPrescribe, or is (null, false) when nothing was saved or the reload
        /// failed.
        /// </summary>
        public Tuple<Preparation, bool> CreateNewPreparation(bool personalOnly)
        {
            Tuple<Preparation, bool> ret = new Tuple<Preparation, bool>(null, false);
            DispatcherFrame frame = new DispatcherFrame();
            var vm = provider.For<S14RegisterMedicationPreparationViewModel>();
            navigator.NavigateTo<S14RegisterMedicationPreparationViewModel>(vm,
                        vmodel =>
                        {
                            vmodel.IsWriteEnabled = true;
                            // Personal scope is preselected.
                            vmodel.IsCheckedPersonalPreparation = true;
                            vmodel.IsForPersonalOnly = personalOnly;
                        },
                        vmodel =>
                            {
                                if (vmodel.PreparationId.HasValue)
                                {
                                    // As in the edit path, the frame stays open until the
                                    // asynchronous reload answers.
                                    preparationService.LoadPreparation(vmodel.PreparationId.Value,
                                        res =>
                                            {
                                                if (res.Successful)
                                                {
                                                    // ShouldPrescribe is read when the load answers, not
                                                    // when the view closes.
                                                    ret = new Tuple<Preparation, bool>(res.Value, vmodel.ShouldPrescribe);
                                                }

                                                frame.Continue = false;
                                            });
                                }
                                else
                                {
                                    frame.Continue = false;
                                }
                            });
            Dispatcher.PushFrame(frame);
            return ret;
        }

        /// <summary>
        /// Admin creation: save-and-prescribe is disallowed, and the preparation is always publicly
        /// available with the toggle hidden. Returns the same (preparation, ShouldPrescribe) pair
        /// as CreateNewPreparation.
        /// </summary>
        public Tuple<Preparation, bool> CreateNewPreparationFromAdmin(Guid? userId, Guid? orgId, string orgName, bool personalOnly)
        {
            Tuple<Preparation, bool> ret = new Tuple<Preparation, bool>(null, false);
            DispatcherFrame frame = new DispatcherFrame();
            var vm = provider.For<S14RegisterMedicationPreparationViewModel>();
            navigator.NavigateTo<S14RegisterMedicationPreparationViewModel>(vm,
                vmodel =>
                {
                    vmodel.IsForPersonalOnly = personalOnly;
                    vmodel.IsWriteEnabled = true;
                    vmodel.AllowSaveAndPrescribe = false;
                    vmodel.IsPubliclyAvailable = true;
                    vmodel.IsPubliclyAvailableVisibility = Visibility.Collapsed;
                    // personalOnly forces the personal scope and hides scope settings, ignoring
                    // userId and orgId. Otherwise a userId selects the personal scope, and its
                    // absence selects the organization scope.
                    if (personalOnly)
                    {
                        vmodel.IsCheckedPersonalPreparation = true;
                        vmodel.ScopeSettingsVisibility = Visibility.Collapsed;
                    }
                    else
                    {
                        if (userId.HasValue)
                        {
                            vmodel.IsCheckedPersonalPreparation = true;
                        }
                        else
                        {
                            vmodel.IsCheckedOrganizationPreparation = true;
                        }

                        // Example: orgId set with orgName "Ward" preselects that organization as
                        // (orgId, "Ward", "Ward"); without an orgId no organization is
                        // preselected.
                        if (orgId.HasValue)
                        {
                            vmodel.AccessFromAdministration(orgId.Value);
                            vmodel.SelectedOrgItem = new Tuple<Guid, string, string>(orgId.Value, orgName, orgName);
                        }
                    }
                },
                vmodel =>
                    {
                        if (vmodel.PreparationId.HasValue)
                        {
                            preparationService.LoadPreparation(vmodel.PreparationId.Value,
                                res =>
                                {
                                    if (res.Successful)
                                    {
                                        ret = new Tuple<Preparation, bool>(res.Value, vmodel.ShouldPrescribe);
                                    }

                                    frame.Continue = false;
                                });
                        }
                        else
                        {
                            frame.Continue = false;
                        }
                    });
            Dispatcher.PushFrame(frame);
            return ret;
        }
    }
}
