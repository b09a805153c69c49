/*
 * Opens the template creation screen and blocks the caller in a nested dispatcher frame until it
 * closes. The public method for an existing prescription sets the prescription and scope itself.
 * The three data-based public wrappers all pass into one private method, which sets organisation
 * and scope choices, picks a view model initialiser by the runtime type of the data, and returns
 * whether a template was saved. Each call ends its frame only from the close callback, so the
 * caller resumes only after the screen closes.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;

namespace FM.Client.View.Presenters
{
    public class S62CreateNewPrescriptionTemplatePresenter : ViewModelPresenterBase, IS62CreateNewPrescriptionTemplatePresenter
    {
        public S62CreateNewPrescriptionTemplatePresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        /// <summary>
        /// Blocks until the template screen closes, with personal scope preselected and the scope
        /// choice hidden when personalOnly is set.
        /// </summary>
        public void ShowCreateNewTemplate(VibItemInfoBase prescription, bool personalOnly = false)
        {
            var frame = new DispatcherFrame();

            navigator.NavigateTo(provider.For<S62CreateNewTemplateViewModel>(), x =>
            {
                x.Prescription = prescription;
                x.ScopeVisibility = personalOnly ? Visibility.Collapsed : Visibility.Visible;
                // Personal scope is preselected on every call, even when the scope choice stays
                // visible.
                x.IsCheckedPersonalTemplate = true;
            }, x =>
            {
                frame.Continue = false;
            }, false);
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// isFib selects between the Fib and Nib initialisers; for example, the Fib wrapper passes
        /// true with HandelsvarePrescriptionData and reaches InitializeForFibPrescriptionData.
        /// </summary>
        private bool ShowCreateNewTemplateFromPrescriptionData(BasePrescriptionData prescriptionData, string templateName, bool isFib = false, Guid? initialOrgId = null, bool personalOnly = false)
        {
            var ret = false;
            var frame = new DispatcherFrame();

            navigator.NavigateTo(provider.For<S62CreateNewTemplateViewModel>(), vm =>
            {
                vm.InitialOrganizationId = initialOrgId;
                // Organisation scope is preselected only with an initial organisation, template
                // admin rights and no personal-only limit.
                vm.IsCheckedOrganizationTemplate = initialOrgId != null && vm.IsTemplateAdmin && !personalOnly;
                vm.GetHierarchyIfNecessary();
                // With personalOnly the organisation option is already false from the line above,
                // so this only hides the choice and checks personal scope.
                if (personalOnly)
                {
                    vm.ScopeVisibility = Visibility.Collapsed;
                    vm.IsCheckedPersonalTemplate = true;
                }

                // The isFib flag only matters for HandelsvarePrescriptionData; other data types
                // leave the template data uninitialised.
                if (prescriptionData is HandelsvarePrescriptionData)
                {
                    if (isFib)
                    {
                        vm.InitializeForFibPrescriptionData(prescriptionData as HandelsvarePrescriptionData, templateName);
                    }
                    else
                    {
                        vm.InitializeForNibPrescriptionData(prescriptionData as HandelsvarePrescriptionData, templateName);
                    }
                }
                else if (prescriptionData is MedicationPrescriptionData)
                {
                    // The Lib wrapper passes isFib false, but it has no effect on this branch.
                    vm.InitializeForLibPrescriptionData(prescriptionData as MedicationPrescriptionData, templateName);
                }
            }, vm =>
            {
                // Returns true only if the screen reports that a template was saved.
                ret = vm.NewTemplateSaved;
                frame.Continue = false;
            }, false);
            // Pumps messages until the close callback clears frame.Continue, so ret holds the
            // screen's result before it is returned.
            Dispatcher.PushFrame(frame);

            return ret;
        }

        public bool ShowCreateNewNibTemplateFromPrescriptionData(
            HandelsvarePrescriptionData prescriptionData,
            string templateName,
            Guid? initialOrgId = null,
            bool personalOnly = false)
        {
            // Nib templates use the Handelsvare path with isFib false.
            return ShowCreateNewTemplateFromPrescriptionData(prescriptionData, templateName, false, initialOrgId, personalOnly);
        }

        public bool ShowCreateNewFibTemplateFromPrescriptionData(
            HandelsvarePrescriptionData prescriptionData,
            string templateName,
            Guid? initialOrgId = null,
            bool personalOnly = false)
        {
            // Same data type as the Nib wrapper; only isFib true differs, which switches the
            // initialiser.
            return ShowCreateNewTemplateFromPrescriptionData(prescriptionData, templateName, true, initialOrgId, personalOnly);
        }

        public bool ShowCreateNewLibTemplateFromPrescriptionData(
            MedicationPrescriptionData prescriptionData,
            string templateName,
            Guid? initialOrgId = null,
            bool personalOnly = false)
        {
            // MedicationPrescriptionData always takes the Lib initialiser, whatever isFib holds.
            return ShowCreateNewTemplateFromPrescriptionData(prescriptionData, templateName, false, initialOrgId, personalOnly);
        }
    }
}
