/*
 * Loads the handled interaction warnings of the context's patient into a bindable list, lets each
 * row's active flag be changed, and on Save writes every row's flag back through the warning
 * service before closing. Each load replaces the whole collection and clears CanSave, as does
 * saving. Cancel closes without writing anything.
 */
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel.Warnings;
using VALMEBEX.Client.Framework;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// The patient's handled interactions (S65): the interaction warnings a user has marked as
    /// handled, each of which can be made active again. Saving writes the active flags back.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS65)]
    public class S65HandledInteractionsViewModel : ContextAwareViewModelBase<S65HandledInteractionsViewModel>
    {
        private readonly IWarningService warningService;
        private readonly IViewNavigator navigator;
        private ObservableCollection<HandledInteractionWarning> handledInteractions = new ObservableCollection<HandledInteractionWarning>();
        private bool canSave;

        public S65HandledInteractionsViewModel(IWarningService warningService, IViewNavigator navigator)
        {
            this.warningService = warningService;
            this.navigator = navigator;
        }

        public ObservableCollection<HandledInteractionWarning> HandledInteractions
        {
            get { return handledInteractions; }
            // The whole collection is swapped rather than refilled, so the change notification is
            // what makes the bound list show the new rows.
            set { handledInteractions = value; RaisePropertyChanged(x => x.HandledInteractions); }
        }

        /// <summary>
        /// Set when a row is edited.
        /// </summary>
        public bool CanSave
        {
            get { return canSave; }
            set { canSave = value; RaisePropertyChanged(x => x.CanSave); }
        }

        public void LoadInteractions()
        {
            // With no context or no patient nothing is loaded, and a null result from the service
            // also ends as an empty list, never null.
            var loaded = Context?.Patient == null ? null : warningService.LoadHandledInteractionsForPatient(Context.Patient.Id);
            HandledInteractions = new ObservableCollection<HandledInteractionWarning>(loaded ?? Enumerable.Empty<HandledInteractionWarning>());
            CanSave = false;
        }

        public void Save()
        {
            // Every row is written, changed or not, with one service call per interaction.
            foreach (var interaction in HandledInteractions)
            {
                warningService.SetHandledInteractionActiveFlag(interaction.HandledInteractionId, interaction.IsActive);
            }
            CanSave = false;
            navigator.Close(this);
        }

        public void Cancel()
        {
            navigator.Close(this);
        }
    }
}
