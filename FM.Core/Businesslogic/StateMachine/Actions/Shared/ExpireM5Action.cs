using System;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    /// <summary>
    /// Ends a recall (M5) that stayed unsent in the signing queue: the prescription goes back to the
    /// state it had before the recall, and the user who asked for the recall is notified.
    /// </summary>
    public class ExpireM5Action : IExpireM5Action
    {
        readonly IVibItemRepository vibItemRepository;
        readonly IMailSender mailSender;
        readonly IUserRepository userRepo;
        readonly ICheckUserPrivilege checkUserPrivilege;

        public ExpireM5Action(IVibItemRepository vibItemRepository, IMailSender mailSender, IUserRepository userRepo, ICheckUserPrivilege checkUserPrivilege)
        {
            this.vibItemRepository = vibItemRepository;
            this.mailSender = mailSender;
            this.userRepo = userRepo;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public void ExpireM5(VibItem item)
        {
            if (item.CurrentState != VibItemStates.M5Pending && item.CurrentState != VibItemStates.M5Failed)
            {
                throw new Exception(string.Format("Action class {0} can only be used for items in states {1} and {2}. Item {3} is in state {4}", GetType().FullName, VibItemStates.M5Failed.DN, VibItemStates.M5Pending.DN, item.Id, item.CurrentState.DN));
            }

            // Without a recorded state the recall was made from the register (InRf).
            item.CurrentState = vibItemRepository.GetVibItemStateBeforeRecall(item.Id) ?? VibItemStates.InRf;
            vibItemRepository.Update(item, VibItemUpdateFlags.None);

            // The user who asked for the recall is told, else the last editor if that user may
            // receive notifications.
            var receiverId = item.RecallRequestedByUserId ?? item.AuthoringInfo?.LastEditedBy;
            var receiver = receiverId.HasValue ? userRepo.GetUserByUserId(receiverId.Value) : null;
            receiver = receiver != null && checkUserPrivilege.CanReceiveNotifications(receiver, true) ? receiver : null;

            if (item.PatientId != Guid.Empty && receiver != null)
            {
                mailSender.M5ExpiredInSigningQueue(receiver, item.PatientId, item.Id);
            }
        }
    }
}
