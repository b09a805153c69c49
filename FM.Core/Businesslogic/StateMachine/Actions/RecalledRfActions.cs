using FM.Common.Framework;
using FM.Core.Businesslogic.Resept;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.StateMachine.Actions
{
    /// <summary>
    /// Action set for a prescription recalled in the register: it can only be renewed (as a new
    /// prescription) or undone.
    /// </summary>
    public class RecalledRfActions : ActionsBase
    {
        public RecalledRfActions(IVibItemRepository vibItemRepository, IUserInformation userInformation, IReseptStopper reseptStopper, IClock clock, ICheckUserPrivilege checkUserPrivilege)
            : base(vibItemRepository, userInformation, reseptStopper, clock, checkUserPrivilege)
        {
            CanRenew = true;
            CanRenewWithChange = true;
        }

        public override void OnItemChanged()
        {
            CanUndo = Item.CanUndo;
        }
    }
}
