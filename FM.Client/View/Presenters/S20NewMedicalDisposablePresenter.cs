/*
 * Drives the new-medical-disposable screen in four modes: fresh prescriptions, renewal of an
 * existing item with changes, editing a saved template and building a new template. Each method
 * opens the same view model through the navigator and sets it up in the first callback. The second
 * callback copies the results out and sets Continue to false, which ends the nested
 * DispatcherFrame the caller is blocked in. Most follow-up work, such as the S62 template dialog
 * or a rename through the VIB service, runs after the frame has ended and uses the values the
 * screen left behind. CreateTemplate is the exception: it calls the S62 presenter from inside the
 * closing callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Utilities;
using System.Windows;
using System.Windows.Threading;
using VALMEBEX.Client.Framework;

namespace FM.Client.View.Presenters
{
    public class S20NewMedicalDisposablePresenter : ViewModelPresenterBase, IS20NewMedicalDisposablePresenter
    {
        /// <summary>
        /// Shows the template dialogs that can follow a prescription or template screen.
        /// </summary>
        private readonly IS62CreateNewPrescriptionTemplatePresenter s62Presenter;
        private readonly IVibService vibService;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        /// <summary>
        /// Shows the medication warning list that a renewal must get past before the screen opens.
        /// </summary>
        private readonly IS50MedicationWarningsPresenter s50Presenter;

        public S20NewMedicalDisposablePresenter(
            IViewNavigator navigator,
            IViewAndModelProvider provider,
            IS62CreateNewPrescriptionTemplatePresenter s62Presenter,
            IVibService vibService,
            ICheckUserPrivilege checkUserPrivilege,
            IS50MedicationWarningsPresenter s50Presenter) : base(navigator, provider)
        {
            this.s62Presenter = s62Presenter;
            this.vibService = vibService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.s50Presenter = s50Presenter;
        }

        /// <summary>
        /// Opens a blank prescription screen once per prescription, and opens it again while the
        /// screen's CreateNewPrescription flag asks for another. Returns the VibItemId of each
        /// saved prescription in order, or an empty list if none was saved.
        /// </summary>
        public IList<Guid> CreateNewPrescription()
        {
            var ret = new List<Guid>();

            var createMorePrescriptions = false;
            do
            {
                // A new frame is needed on each pass: the previous one already has Continue set to
                // false and would not block again.
                var frame = new DispatcherFrame();

                VibItemInfoBase prescription = null;
                var createTemplate = false;
                // Declared inside the loop, so user starts as null on every pass and stays null
                // when the screen has no Context.
                User user = null;

                navigator.NavigateTo(provider.For<S20NewMedicalDisposableViewModel>(), vm =>
                {
                    vm.EditTemplateVisibility = Visibility.Collapsed;
                    vm.InitializeAsNew();
                }, vm =>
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
                }, false);
                // Blocks here while UI messages keep being pumped, until the closing callback
                // above clears frame.Continue.
                Dispatcher.PushFrame(frame);

                if (createTemplate && prescription != null)
                {
                    DispatcherHelper.AllowUiToUpdate();
                    // The second argument is true when CanManagePrescriptionTemplates denies the
                    // user with the given flags.
                    s62Presenter.ShowCreateNewTemplate(prescription, !checkUserPrivilege.CanManagePrescriptionTemplates(user, true, false));
                }
            } while (createMorePrescriptions);

            return ret;
        }

        /// <summary>
        /// Returns null if the user cancels the privilege warning. Otherwise it returns whatever
        /// Prescription the screen holds when it closes, which may also be null.
        /// </summary>
        public VibItemInfoBase RenewPrescriptionWithChange(VibItem vibItem, bool prescriptionBeingEdited, PrivilegeWarning privilegeWarning)
        {
            VibItemInfoBase prescription = null;

            var createMorePrescriptions = false;

            // With a privilege warning, the list is shown first with the item's name, history
            // group and the names in VirkestoffList. Only a Cancel result stops the renewal.
            if (privilegeWarning != null)
            {
                var result = s50Presenter.ShowMedicationWarningListWithPrivilegeWarning(
                    privilegeWarning.ToEnumerable().ToList<Warning>(),
                    null,
                    new FibViewer(vibItem).MedDisposableName,
                    vibItem.HistoryGroupId,
                    vibItem.VirkestoffList.Select(x => x.Name).ToList(),
                    MedicationWarningActionTypeEnum.RenewWithChange);

                if (result == MedicationWarningActionResultEnum.Cancel)
                {
                    return null;
                }
            }

            var frame = new DispatcherFrame();

            var createTemplate = false;
            User user = null;

            navigator.NavigateTo(provider.For<S20NewMedicalDisposableViewModel>(), vm =>
            {
                // prescriptionBeingEdited goes straight to IsEditing, and the screen is then
                // filled from the old item.
                vm.IsEditing = prescriptionBeingEdited;
                vm.EditTemplateVisibility = Visibility.Collapsed;
                vm.InitializeFromOldPrescription(vibItem);
            }, vm =>
            {
                createTemplate = vm.CreateTemplateFromPrescription;
                createMorePrescriptions = vm.CreateNewPrescription;
                prescription = vm.Prescription;
                user = vm.Context != null ? vm.Context.User : user;
                frame.Continue = false;
            }, false);
            Dispatcher.PushFrame(frame);

            if (createTemplate && prescription != null)
            {
                s62Presenter.ShowCreateNewTemplate(prescription, !checkUserPrivilege.CanManagePrescriptionTemplates(user, true, false));
            }

            // Further new prescriptions start only after this one is finished. The ids that
            // CreateNewPrescription returns are not part of this method's result.
            if (createMorePrescriptions)
            {
                CreateNewPrescription();
            }

            return prescription;
        }

        /// <summary>
        /// Opens the screen in template-editing mode with the name field shown. Afterwards only a
        /// changed name is sent to the VIB service.
        /// </summary>
        public void EditTemplate(VibItem template, string templateId, string templateName)
        {
            var newTemplateName = string.Empty;
            var userCancelled = false;

            var frame = new DispatcherFrame();

            navigator.NavigateTo(provider.For<S20NewMedicalDisposableViewModel>(), vm =>
            {
                vm.IsEditing = true;
                vm.EditTemplateVisibility = Visibility.Visible;
                vm.TemplateName = templateName;
                vm.InitializeFromOldPrescription(template);
            }, vm =>
            {
                userCancelled = vm.Cancelled;
                newTemplateName = vm.TemplateName;
                frame.Continue = false;
            }, false);
            Dispatcher.PushFrame(frame);

            // string.Equals compares ordinally and case-sensitively, so changing "Dose" to "dose"
            // counts as a rename. A cancelled screen never renames.
            if (!userCancelled && !templateName.Equals(newTemplateName))
            {
                vibService.UpdateTemplateName(templateId, newTemplateName);
            }
        }

        /// <summary>
        /// Returns the S62 presenter's result, or false when the screen closes without
        /// NewTemplatePrescriptionData.
        /// </summary>
        public bool CreateTemplate(Guid? initialOrgId = null, bool personalOnly = false)
        {
            var ret = false;

            var frame = new DispatcherFrame();

            navigator.NavigateTo(provider.For<S20NewMedicalDisposableViewModel>(), vm => vm.InitializeForNewTemplate(), vm =>
            {
                if (vm.NewTemplatePrescriptionData != null)
                {
                    // Lets the UI process pending work before the S62 dialog opens. That dialog
                    // opens inside this closing callback, which runs before the frame is released.
                    DispatcherHelper.AllowUiToUpdate();
                    ret = s62Presenter.ShowCreateNewFibTemplateFromPrescriptionData(vm.NewTemplatePrescriptionData,
                                                                                    vm.TemplateName,
                                                                                    initialOrgId,
                                                                                    personalOnly);
                }

                frame.Continue = false;
            }, false);
            Dispatcher.PushFrame(frame);

            return ret;
        }
    }
}
