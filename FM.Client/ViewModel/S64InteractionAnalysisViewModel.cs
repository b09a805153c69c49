/*
 * Runs an interaction check each time the Prescriptions list is assigned. The builder turns the
 * prescriptions into interaction medications, and the warning service returns its results through
 * a callback into Interactions. Assigning Prescriptions is the only trigger for a check, and Close
 * only closes the view.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;
using FM.Common.Utilities;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Interaction analysis (S64): the interactions between the patient's current medications,
    /// checked when the prescriptions are handed over. The patient contact screen refreshes its
    /// own warnings when this closes.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS64)]
    public class S64InteractionAnalysisViewModel : ContextAwareViewModelBase<S64InteractionAnalysisViewModel>
    {
        private readonly IWarningService warningService;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly IViewNavigator navigator;
        /// <summary>
        /// Read by Analyse, which treats null as an empty list.
        /// </summary>
        private List<LibItemInfo> prescriptions;
        private ObservableCollection<InteractionCheckResult> interactions = new ObservableCollection<InteractionCheckResult>();

        public S64InteractionAnalysisViewModel(IWarningService warningService, IInteractionMedicationBuilder interactionMedicationBuilder, IViewNavigator navigator)
        {
            this.warningService = warningService;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.navigator = navigator;
        }

        public List<LibItemInfo> Prescriptions
        {
            get { return prescriptions; }
            set
            {
                prescriptions = value;
                RaisePropertyChanged(x => x.Prescriptions);
                // Every assignment starts a new check, including assigning the same list again or
                // null. The change notification is raised before the check starts.
                Analyse();
            }
        }

        public ObservableCollection<InteractionCheckResult> Interactions
        {
            get { return interactions; }
            set { interactions = value; RaisePropertyChanged(x => x.Interactions); }
        }

        private void Analyse()
        {
            // A null prescriptions list becomes an empty one so the builder always receives a
            // list. A null result from the builder is passed on as null.
            var medications = interactionMedicationBuilder.FilterAndGetInteractionMedications(prescriptions ?? new List<LibItemInfo>(), true);
            warningService.CheckInteractions(medications?.ToList(), result =>
            {
                // The result object itself is read without a null check. A failed call or a null
                // value empties the shown interactions instead of keeping the previous ones. If
                // several checks are under way, each answer replaces the collection, so the last
                // callback to run decides what is shown.
                Interactions = new ObservableCollection<InteractionCheckResult>(result.Successful && result.Value != null ? result.Value : new List<InteractionCheckResult>());
            });
        }

        public void Close()
        {
            navigator.Close(this);
        }
    }
}
