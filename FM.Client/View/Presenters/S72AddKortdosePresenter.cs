/*
 * Opens the kortdose dialog in several modes and blocks until it closes. Each entry point gets the
 * dialog from the provider and hands the navigator two callbacks: one sets up the view model, the
 * other runs on close. The close callback keeps the kortdose only if the dialog reports it was
 * saved, then ends a nested dispatcher frame; the method returns when that frame ends. The
 * structured-dosing entry first builds a long description through the injected dose converter.
 */
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Common.Framework.I18N;
using FM.Common.ClientServerApi;
using FM.Client.ViewModel;
using VALMEBEX.Client.ViewModel;
using FM.Common.DataModel;
using FM.Common.Utilities.DoseConverter;
using Alvitia.DoseConverter;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// Opens the kortdose dialog in its various modes and returns the saved kortdose, or null when
    /// not saved.
    /// </summary>
    public class S72AddKortdosePresenter : ViewModelPresenterBase, IS72AddKortdosePresenter
    {
        /// <summary>
        /// Only ShowInRegisterModeWithStructuredDosing uses this converter.
        /// </summary>
        private IDoseConverter doseConverter;

        public S72AddKortdosePresenter(IViewNavigator navigator, IViewAndModelProvider provider, IDoseConverter doseConverter)
            : base(navigator, provider)
        {
            this.doseConverter = doseConverter;
        }

        /// <summary>
        /// With no kortdose passed, the dialog opens with SelectedKortdose null and IsEditing
        /// false.
        /// </summary>
        public Kortdose ShowInRegisterMode()
        {
            return Show(null, false, true);
        }

        /// <summary>
        /// The given item becomes the dialog's SelectedKortdose, which the setup step then uses to
        /// update the view model.
        /// </summary>
        public Kortdose ShowInEditMode(Kortdose item)
        {
            return Show(item, true, true);
        }

        /// <summary>
        /// Edit mode also sets IsCreating true, since both public callers pass true for
        /// inCreateMode.
        /// </summary>
        private Kortdose Show(Kortdose kortdose = null, bool inEditMode = false, bool inCreateMode = false)
        {
            // This local is captured by the close callback; it stays null unless the dialog closes
            // after a save.
            Kortdose returnType = null;
            var frame = new DispatcherFrame();
            var vav = provider.For<S72AddKortdoseViewModel>();
            navigator.NavigateTo(vav, vm =>
            {
                vm.IsEditing = inEditMode;
                vm.SelectedKortdose = kortdose;
                // The selected kortdose is assigned before UpdateSelectedKortdose and
                // InitializePeriods, which run on the values already set.
                vm.UpdateSelectedKortdose();
                vm.EditPeriods = false;
                vm.EditKortdoseEnabled = true;
                vm.InitializePeriods();
                vm.Title = inEditMode ? I18NProperties.Instance.S72EditTitle : I18NProperties.Instance.S72NewTitle;
                vm.IsCreating = inCreateMode;
            }, vm =>
            {
                // If WasSaved is false, null is returned even when the view model holds a
                // kortdose.
                returnType = vm.WasSaved ? vm.Kortdose : null;

                // Without this the frame pushed below never ends and Show never returns.
                frame.Continue = false;
            });
            // PushFrame keeps processing UI messages while blocking here until the close callback
            // stops the frame.
            Dispatcher.PushFrame(frame);

            return returnType;
        }

        /// <summary>
        /// Opens the dialog for a new kortdose tied to one medication, with no selected kortdose
        /// and period editing on from the start.
        /// </summary>
        public Kortdose Show(string medicationName, string medicationId, MedicationType medicationType, CodedValue doseUnit)
        {
            Kortdose returnType = null;
            var frame = new DispatcherFrame();
            var vav = provider.For<S72AddKortdoseViewModel>();
            navigator.NavigateTo(vav, vm =>
            {
                vm.AddMedicationLink = true;
                vm.MedicationName = medicationName;
                vm.MedicationId = medicationId;
                vm.MedicationType = medicationType;
                vm.DoseUnit = doseUnit;
                vm.EditPeriods = true;
                vm.EditKortdoseEnabled = true;
                vm.IsCreating = true;
                // Periods are initialized last, after the medication link and dose unit are in
                // place.
                vm.InitializePeriods();
            }, vm =>
            {
                returnType = vm.WasSaved ? vm.Kortdose : null;

                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);

            return returnType;
        }

        public Kortdose ShowInRegisterModeWithStructuredDosing(AdvancedStructuredDosingInfo info, string medicationName, string medicationId, MedicationType medicationType)
        {
            Kortdose returnType = null;
            var frame = new DispatcherFrame();
            // The dialog receives this empty string unless a description is produced below.
            var longDescription = string.Empty;

            // The long description is filled only when the dose converter reports Ok; otherwise it
            // stays empty.
            var dssnKortdose = info.Doserings != null ? doseConverter.GetDssnKortdose(info.Doserings.ToList().Select(x => x.ToDoseConverterDosering()).ToList()) : null;
            // dssnKortdose is null when Doserings is null, so the converter is never called in
            // that case.
            if (dssnKortdose != null && dssnKortdose.DssnKortdoseResult == DssnKortdoseResult.Ok)
            {
                longDescription = dssnKortdose.Dssn;
            }

            var vav = provider.For<S72AddKortdoseViewModel>();
            navigator.NavigateTo(vav, vm =>
            {
                vm.IsCreating = true;
                vm.EditKortdoseEnabled = true;
                vm.StructuredDosingRegistration = true;
                vm.AddMedicationLink = true;
                vm.MedicationName = medicationName;
                vm.MedicationId = medicationId;
                vm.MedicationType = medicationType;
                vm.DoseUnit = info.DoseUnit;
                vm.LongDescription = longDescription;
                // When structured doserings exist, period editing is both hidden and off, since
                // the periods come from the doserings.
                vm.EditPeriodsVisibility = info.Doserings != null && info.Doserings.Any() ? Visibility.Collapsed : Visibility.Visible;
                // An empty Doserings list counts as none: Any() is false, so EditPeriods is true
                // and the period editor above is Visible.
                vm.EditPeriods = info.Doserings == null || !info.Doserings.Any();
                // The view model gets a new list built from the doserings, or null when there are
                // none.
                vm.Doserings = info.Doserings != null ? info.Doserings.ToList() : null;
            }, vm =>
            {
                // Unsaved dialogs return null, matching the other entry points.
                returnType = vm.WasSaved ? vm.Kortdose : null;

                frame.Continue = false;
            });
            Dispatcher.PushFrame(frame);

            return returnType;
        }
    }
}
