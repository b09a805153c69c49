/*
 * Expires an M1 that is still waiting in, or has failed in, the signing queue. It moves the item
 * to NotInRf, saves it, and then mails one user about the expiry. That user is found by the
 * requesting doctor's HPR id from the converted M1. When that id is empty, the user who registered
 * the prescription is used instead, but only if they may receive notifications.
 */
using System;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public class ExpireM1Action : IExpireM1Action
    {
        readonly IVibItemRepository vibItemRepository;
        readonly IMailSender mailSender;
        readonly IUserRepository userRepo;
        readonly ICheckUserPrivilege checkUserPrivilege;

        public ExpireM1Action(IVibItemRepository vibItemRepository, IMailSender mailSender, IUserRepository userRepo, ICheckUserPrivilege checkUserPrivilege)
        {
            this.vibItemRepository = vibItemRepository;
            this.mailSender = mailSender;
            this.userRepo = userRepo;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public void ExpireM1(VibItem item)
        {
            // Any other state throws before the item is changed, so nothing is saved and no mail
            // is sent.
            if (item.CurrentState != VibItemStates.M1Pending && item.CurrentState != VibItemStates.M1Failed)
            {
                throw new Exception(string.Format("Action class {0} can only be used for items in states {1} and {2}. Item {3} is in state {4}", GetType().FullName, VibItemStates.M1Failed.DN, VibItemStates.M1Pending.DN, item.Id, item.CurrentState.DN));
            }

            var generateError = false;

            if (item.CurrentState == VibItemStates.M1Pending || item.CurrentState == VibItemStates.M1Failed && generateError)
            {
                item.PrescriptionType = PrescriptionType.RegistrationOnly;
            }

            item.CurrentState = VibItemStates.NotInRf;

            // The item is saved with no update flags before the recipient is looked up, so the
            // expiry is stored even when no one can be notified.
            vibItemRepository.Update(item, VibItemUpdateFlags.None);

            //Send e-mail
            User receiver;
            var hpr = item.M1ConvertedClone.RequestingDoctorHprId();
            if (string.IsNullOrEmpty(hpr))
            {
                receiver = userRepo.GetUserByUserId(item.AuthoringInfo.PrescriptionRegisteredByUserId);
                receiver = checkUserPrivilege.CanReceiveNotifications(receiver, true) ? receiver : null;
            }
            else
            {
                receiver = userRepo.GetUserByHprId(hpr);
            }

            // No mail goes out when the item has no patient, when no user matches the HPR id, or
            // when the registering user may not receive notifications.
            if (item.PatientId != Guid.Empty && receiver != null)
            {
                mailSender.M1ExpiredInSigningQueue(receiver, item.PatientId, item.Id);
            }
        }
    }
}
