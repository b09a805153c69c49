using FM.Core.Repositories;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    /// <summary>
    /// A prescription handed out on paper instead of being sent: it becomes a printout
    /// prescription that is not in the register, and its M1 document is kept.
    /// </summary>
    public class SetToPrintedAction : ISetToPrintedAction
    {
        readonly IVibItemRepository vibItemRepository;

        public SetToPrintedAction(IVibItemRepository vibItemRepository)
        {
            this.vibItemRepository = vibItemRepository;
        }

        public void SetToPrinted(VibItem item)
        {
            item.PrescriptionType = PrescriptionType.PrintoutPrescription;
            item.CurrentState = VibItemStates.NotInRf;
            vibItemRepository.Update(item, VibItemUpdateFlags.PersistM1Document);
        }
    }
}
