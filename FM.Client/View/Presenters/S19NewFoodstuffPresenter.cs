/*
 * Opens the S19NewFoodstuffViewModel screen in four modes (new prescription, renew with change,
 * edit template and new template) and blocks each caller until that screen finishes. Each method
 * passes two callbacks to navigator.NavigateTo: the first sets up the view model, and the second
 * copies its results into locals and clears frame.Continue. Dispatcher.PushFrame runs a nested
 * dispatcher loop that returns only after that second callback has run. What the user chose is
 * acted on afterwards, through the S62 presenter or the VIB service. A renewal can also pass
 * through the S50 warnings presenter before the screen opens.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel.Viewer;

namespace FM.Client.View.Presenters
{
    public class S19NewFoodstuffPresenter : ViewModelPresenterBase, IS19NewFoodstuffPresenter
    {
        private readonly IS62CreateNewPrescriptionTemplatePresenter s62Presenter;
        private readonly IVibService vibService;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IS50MedicationWarningsPresenter s50Presenter;

        public S19NewFoodstuffPresenter(IViewNavigator navigator, IViewAndModelProvider provider,
            IS62CreateNewPrescriptionTemplatePresenter s62Presenter, IVibService vibService, ICheckUserPrivilege checkUserPrivilege,
            IS50MedicationWarningsPresenter s50Presenter)
            : base(navigator, provider)
        {
            this.s62Presenter = s62Presenter;
            this.vibService = vibService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.s50Presenter = s50Presenter;
        }

        /// <summary>
        /// Returns the ids of every prescription saved across the rounds. A round whose
        /// Prescription is null adds nothing, so saving two prescriptions and cancelling a third
        /// yields two Guids.
        /// </summary>
        public IList<System.Guid> CreateNewPrescription()
        {
            var createMorePrescriptions = false;
            var ret = new List<System.Guid>();

            // Declared outside the loop so the last known user carries into later rounds. A round
            // whose view model has no Context keeps the previous user, or null in the first round.
            User user = null;

            // Each round opens a fresh view model and repeats while the screen reports
            // CreateNewPrescription, which is read again every round.
            do
            {
                var frame = new DispatcherFrame();
                VibItemInfoBase prescription = null;
                var createTemplate = false;
                var viewAndViewModel = provider.For<S19NewFoodstuffViewModel>();

                navigator.NavigateTo(viewAndViewModel,
                    vm =>
                    {
                        vm.EditTemplateVisibility = Visibility.Collapsed;
                        vm.InitializeAsNew();
                    },
                    vm =>
                    {
                        if (vm.Prescription != null)
                        {
                            ret.Add(vm.Prescription.VibItemId);
                        }

                        prescription = vm.Prescription;
                        createTemplate = vm.CreateTemplateFromPrescription;
                        createMorePrescriptions = vm.CreateNewPrescription;
                        user = vm.Context != null ? vm.Context.User : user;
                        frame.Continue = false;
                    }
                );
                Dispatcher.PushFrame(frame);

                // A template is offered only when the user asked for one and a prescription
                // exists. The second argument is the negation of CanManagePrescriptionTemplates
                // for the captured user.
                if (createTemplate && prescription != null)
                {
                    DispatcherHelper.AllowUiToUpdate();
                    s62Presenter.ShowCreateNewTemplate(prescription,
                        !checkUserPrivilege.CanManagePrescriptionTemplates(user, true, false));
                }
            } while (createMorePrescriptions);

            return ret;
        }

        /// <summary>
        /// Returns the renewed prescription, or null when the warning list is cancelled or the
        /// screen saved nothing.
        /// </summary>
        public VibItemInfoBase RenewPrescriptionWithChange(VibItem vibItem,
            bool prescriptionBeingEdited, PrivilegeWarning privilegeWarning)
        {
            VibItemInfoBase prescription = null;
            var createMorePrescriptions = false;

            var frame = new DispatcherFrame();
            var createTemplate = false;

            // The warning list comes first, and choosing Cancel returns before the prescription
            // screen is opened.
            if (privilegeWarning != default)
            {
                var result = s50Presenter.ShowMedicationWarningListWithPrivilegeWarning(new List<Warning>(privilegeWarning.ToEnumerable()), null, new NibViewer(vibItem).NutritionName,
                                         vibItem.HistoryGroupId, vibItem.VirkestoffList.Select(x => x.Name).ToList(),
                                         MedicationWarningActionTypeEnum.RenewWithChange);

                if (result == MedicationWarningActionResultEnum.Cancel)
                {
                    // user cancels the renewing
                    return null;
                }
            }

            User user = null;
            var viewAndViewModel = provider.For<S19NewFoodstuffViewModel>();
            navigator.NavigateTo(viewAndViewModel,
                vm =>
                {
                    vm.IsEditing = prescriptionBeingEdited;
                    vm.EditTemplateVisibility = Visibility.Collapsed;
                    vm.InitializeFromOldPrescription(vibItem);
                },
                vm =>
                {
                    createTemplate = vm.CreateTemplateFromPrescription;
                    createMorePrescriptions = vm.CreateNewPrescription;
                    prescription = vm.Prescription;
                    user = vm.Context != null ? vm.Context.User : user;
                    frame.Continue = false;
                }
            );
            Dispatcher.PushFrame(frame);

            if (createTemplate && prescription != null)
            {
                s62Presenter.ShowCreateNewTemplate(prescription,
                    !checkUserPrivilege.CanManagePrescriptionTemplates(user, true, false));
            }

            // Continuing with new prescriptions runs the CreateNewPrescription loop. The ids that
            // loop returns are discarded, and the result here is still the renewed prescription.
            if (createMorePrescriptions)
            {
                CreateNewPrescription();
            }

            return prescription;
        }

        /// <summary>
        /// templateName must be non-null, since Equals is called on it after the screen closes.
        /// </summary>
        public void EditTemplate(VibItem template, string templateId, string templateName)
        {
            var newTemplateName = string.Empty;
            var userCancelled = false;
            var frame = new DispatcherFrame();
            var viewAndViewModel = provider.For<S19NewFoodstuffViewModel>();

            navigator.NavigateTo(viewAndViewModel,
                vm =>
                {
                    vm.IsEditing = true;
                    vm.EditTemplateVisibility = Visibility.Visible;
                    vm.DischargeDateVisibility = Visibility.Hidden;
                    vm.HelfoApplicationBoxVisibility = Visibility.Hidden;
                    vm.SaveAndCreateNewPrescriptionVisibility = Visibility.Collapsed;
                    vm.TemplateName = templateName;
                    vm.InitializeFromOldPrescription(template);
                },
                vm =>
                {
                    newTemplateName = vm.TemplateName;
                    userCancelled = vm.Cancelled;
                    frame.Continue = false;
                }
            );

            Dispatcher.PushFrame(frame);

            // The rename is sent only when the screen was not cancelled and the names differ by
            // ordinal, case-sensitive comparison, so changing "Diet A" to "diet A" counts as a
            // change.
            if (!userCancelled && !templateName.Equals(newTemplateName))
            {
                vibService.UpdateTemplateName(templateId, newTemplateName);
            }
        }

        /// <summary>
        /// Returns the S62 dialog's result, or false when the screen produced no
        /// NewTemplatePrescriptionData.
        /// </summary>
        public bool CreateTemplate(System.Guid? initialOrgId = null, bool personalOnly = false)
        {
            var ret = false;

            var frame = new DispatcherFrame();
            var viewAndViewModel = provider.For<S19NewFoodstuffViewModel>();

            navigator.NavigateTo(viewAndViewModel,
                vm => vm.InitializeForNewTemplate(),
                vm =>
                {
                    // The S62 dialog is shown inside the completion callback, before
                    // frame.Continue is cleared, so the outer PushFrame stays open until that call
                    // returns.
                    if (vm.NewTemplatePrescriptionData != null)
                    {
                        DispatcherHelper.AllowUiToUpdate();
                        ret = s62Presenter.ShowCreateNewNibTemplateFromPrescriptionData(vm.NewTemplatePrescriptionData,
                            vm.TemplateName, initialOrgId, personalOnly
                        );
                    }

                    frame.Continue = false;
                }
            );

            Dispatcher.PushFrame(frame);

            return ret;
        }
    }
}
