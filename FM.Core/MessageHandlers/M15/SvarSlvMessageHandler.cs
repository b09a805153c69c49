/*
 * Handles an SvarSLV answer by finding the stored vib item whose message id equals the answer's
 * ReseptId. It registers the M15 document against that item and records a Granted or Rejected
 * status dated with the MsgHead GenDate. If no item matches, an exception is thrown before any
 * status is stored. After a rejection, the item's sender is mailed through NegativeM15Received. A
 * null message returns without doing anything.
 */
using System;

using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Framework;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Common.DataModel.M15.V2006_07_01;

namespace FM.Core.MessageHandlers.M15
{
	public class SvarSlvMessageHandler : IMessageHandler<SvarSLV>
	{
		private readonly IVibItemRepository reseptRepository;
		private readonly IUserRepository userRepository;
		private readonly IMailSender mailSender;

		public SvarSlvMessageHandler(IVibItemRepository reseptRepository, IUserRepository userRepository, IMailSender mailSender)
		{
			this.reseptRepository = reseptRepository;
			this.mailSender = mailSender;
			this.userRepository = userRepository;
		}

		public void ProcessMessage(SvarSLV message, Guid messageDocumentId, MessageContext context, Guid? vibItemId = null)
		{
			if (message == null)
			{
				return;
			}

			var msgHead = context.Get<MsgHead>("MsgHead");

			string hpr;

			var vibId = message.ReseptId;

			// The answer is linked to the stored item by its message id, not by the item's own Id.
			var slvApplication = this.reseptRepository.LoadVibItemByMessageId(vibId, false, false);

			if (slvApplication != null)
			{
				this.reseptRepository.RegisterMessage(slvApplication.Id, messageDocumentId, MessageType.MessageTypeM15().V, false);

				// Innvilget alone decides Granted or Rejected. BegrunnelseAvslag is copied as it
				// stands, whatever the outcome.
				var slvStatus = new SlvApplicationStatus
				{
					Status = CsBoolean.GetValue(message.Innvilget) ? CodingSystems.StatusSoknadSlv.Granted : CodingSystems.StatusSoknadSlv.Rejected,
					ReasonForRejection = message.BegrunnelseAvslag,
					StatusDate = msgHead.MsgInfo.GenDate
				};

				this.reseptRepository.RegisterSlvStatus(slvApplication.Id, slvStatus);

				// hpr is assigned only here. The else branch throws, so hpr is always set when the
				// check below runs.
				hpr = slvApplication.SenderHprId;
			}
			else
			{
				throw new Exception("No matching M1 message found for incoming M15 message.");
			}

			// Only negative answers are of interest at this stage, and only when the M1 item was found.
			if (!CsBoolean.GetValue(message.Innvilget) && !string.IsNullOrEmpty(hpr))
			{
				var user = this.userRepository.GetUserByHprId(hpr);

				// No need to log this since it isn't fatal.
				if (user == null)
				{
					// By this point the status is already registered, so an unknown user only
					// skips the mail.
					return;
				}

				var replyingSupplier = msgHead.MsgInfo.Sender.Organisation.OrganisationName;
				var replyDate = msgHead.MsgInfo.GenDate;

				// The mail carries the patient and item ids from the stored vib item, alongside
				// the incoming document id.
				this.mailSender.NegativeM15Received(user, replyingSupplier, replyDate, slvApplication.PatientId, slvApplication.Id, messageDocumentId);
			}
		}
	}
}
