/*
 * Opens the advanced structured dosing screen as a blocking dialog and converts dosing data in
 * both directions between the stored form and the editor's StructuredDosage list. Open first
 * converts any existing dosing; if that yields null, the user gets a notification and the screen
 * never opens. Otherwise the view model is filled from the existing dosing or with empty defaults,
 * the call waits in Dispatcher.PushFrame until the closing callback clears frame.Continue, and the
 * info built by that callback is returned.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Common.Framework.I18N;
using FM.Client.ViewModel;
using VALMEBEX.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View.Presenters
{
    public class S78AdvancedStructuredDosingPresenter : IS78AdvancedStructuredDosingPresenter
    {
        private readonly IViewNavigator               navigator;
        private readonly IViewAndModelProvider        provider;
        private readonly IStructuredDosageConverter   structuredDosageConverter;
        private readonly IMessageBoxPresenter         messageBoxPresenter;
        private readonly ICodingSystems               codingSystems;

        public S78AdvancedStructuredDosingPresenter(IViewNavigator navigator, IViewAndModelProvider provider, IStructuredDosageConverter structuredDosageConverter, IMessageBoxPresenter messageBoxPresenter, ICodingSystems codingSystems)
        {
            this.navigator = navigator;
            this.provider = provider;
            this.structuredDosageConverter = structuredDosageConverter;
            this.messageBoxPresenter = messageBoxPresenter;
            this.codingSystems = codingSystems;
        }

        public AdvancedStructuredDosingInfo Open(IS15PrescribableItem prescribableItem, MedicationWarnings medicationWarnings, AdvancedStructuredDosingInfo advancedStructuredDosing, IList<LibItemInfo> otherMedicationsList, KortdoseListWrapper kortdoseList, KortdoseAndDoseUnit selectedKortdose)
        {
            AdvancedStructuredDosingInfo returnType = null;
            IList<StructuredDosage> structuredDosages = null;

            if (advancedStructuredDosing != null)
            {
                // Input conversion; a null result is treated as a dosing this editor does not
                // support.
                structuredDosages = structuredDosageConverter.Convert(advancedStructuredDosing.Doserings);

                if (structuredDosages == null)
                {
                    I18NProperties i18N = I18NProperties.Instance;

                    messageBoxPresenter.ShowNotification(i18N.S78AdvancedDosingDialogTitle, i18N.S78AdvancedDosingNotSupported, true);

                    // This null is the same value returned when the screen closes with no dosages,
                    // so callers cannot tell the two cases apart from the result alone.
                    return null;
                }
            }

            var frame = new DispatcherFrame();
            ViewAndViewModel<S78AdvancedStructuredDosingViewModel> vav = provider.For<S78AdvancedStructuredDosingViewModel>();
            navigator.NavigateTo(vav, vm =>
            {
                if (advancedStructuredDosing != null)
                {
                    vm.InitializeDosing(structuredDosages, advancedStructuredDosing.NotToBeCombinedWithOtherMedications, advancedStructuredDosing.DoseBy, advancedStructuredDosing.DoseByComment, advancedStructuredDosing.DoseUnit);
                }
                else
                {
                    // A new dosing takes the item's dose unit, or the coding system's Dose unit
                    // when no item is given.
                    var doseUnit = prescribableItem != null ? prescribableItem.DoseUnit : codingSystems.DoseringEnhet.Dose;
                    vm.InitializeDosing(null, false, null, null, doseUnit);
                }

                vm.SelectedKortdose = selectedKortdose;
                vm.KortdoseList = kortdoseList;
                vm.MedicationWarnings = medicationWarnings;
                vm.OtherMedicationsList = otherMedicationsList;
                vm.PrescribableItem = prescribableItem;
            }, vm =>
            {
                // Closing with a null or empty Dosages list returns null. Otherwise the editor's
                // dosages are converted back, with the selected dose-by item and comment passed to
                // the converter and also kept as separate fields of the result.
                returnType = vm.Dosages == null || vm.Dosages.Count <= 0 ? null : new AdvancedStructuredDosingInfo
                {
                    Doserings = structuredDosageConverter.Convert(vm.Dosages, vm.SelectedDoseByItem, vm.DoseByComment),
                    NotToBeCombinedWithOtherMedications = vm.NotToBeCombinedWithOtherMeds,
                    DoseBy = vm.SelectedDoseByItem,
                    DoseByComment = vm.DoseByComment,
                    DoseUnit = vm.SelectedDoseUnit,
                    KortdoseToLinkToMedicine = vm.NotLinkedKortdose,
                    ShowS72 = vm.ShowS72
                };

                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);

            return returnType;
        }
    }
}
