/*
 * Marks inbox notifications as read for one patient and prescription by passing a single subject
 * code to the inbox repository; the two methods differ only in which subject they pass.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.MailBox
{
	public class MailReader : IMailReader
	{
		private readonly IInboxRepository inboxRepository;

		public MailReader(IInboxRepository inboxRepository)
		{
			this.inboxRepository = inboxRepository;
		}

		public void ReadWhenImporting(System.Guid patientId, System.Guid prescriptionId)
		{
			// The repository takes a list of subjects, so the single code is wrapped in a
			// one-element list.
			var subjects = new List<CodedString> {CodingSystems.MailBoxItemSubject.M8Received};
			inboxRepository.MarkItemsAsRead(patientId, prescriptionId, subjects, false);
		}

		public void ReadNegativeSlvReply(System.Guid patientId, System.Guid prescriptionId)
		{
			var subjects = new List<CodedString> {CodingSystems.MailBoxItemSubject.NegativeM15Received};
			inboxRepository.MarkItemsAsRead(patientId, prescriptionId, subjects, false);
		}
	}
}
