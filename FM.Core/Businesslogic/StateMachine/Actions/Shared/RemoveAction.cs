using FM.Core.Repositories;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    /// <summary>
    /// Removes a prescription from the patient's list (with its questions; pending recalls expire).
    /// </summary>
    public class RemoveAction : IRemoveAction
    {
        readonly IVibItemRepository vibItemRepository;

        public RemoveAction(IVibItemRepository vibItemRepository)
        {
            this.vibItemRepository = vibItemRepository;
        }

        public VibItem Remove(VibItem vibItem)
        {
            return vibItemRepository.Remove(vibItem);
        }
    }
}
