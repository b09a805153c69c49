/*
 * Relays inbox operations to the wrapped inbox service interface by handing each call as a lambda
 * to the inherited Execute. These include fetching, marking as read, creating and deleting items,
 * and checking for unread subjects. Methods with a return type return Execute's result unchanged.
 * The void methods implement interface members that are themselves void.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
	public class WcfInboxServiceProxy : WcfServiceProxy<IWcfInboxService>, IWcfInboxService
	{
		public WcfInboxServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
		{
		}

				/// <summary>
				/// numberOfdaysInThePast is passed through without a range check, so a zero or
				/// negative count reaches the service as is.
				/// </summary>
				public IList<MailBoxItem> FetchInbox(Guid receiverId, int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread)
		{
			return Execute(x => x.FetchInbox(receiverId, numberOfdaysInThePast, subjects, includeOnlyUnread));
		}
		
				public IList<MailBoxItem> FetchInboxesForDoctors(int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread)
		{
			return Execute(x => x.FetchInboxesForDoctors(numberOfdaysInThePast, subjects, includeOnlyUnread));
		}
		
				public bool MarkItemAsRead(Guid itemId)
		{
			return Execute(x => x.MarkItemAsRead(itemId));
		}
		
				public void MarkItemsAsReadBySubject(Guid patientId, List<CodedString> subjects)
		{
			Execute(x => x.MarkItemsAsReadBySubject(patientId, subjects));
		}
		
				/// <summary>
				/// The bool the service returns, including any outcome tied to keepDistinct, is
				/// passed back unchanged.
				/// </summary>
				public bool CreateInboxItem(MailBoxItem item, bool keepDistinct)
		{
			return Execute(x => x.CreateInboxItem(item, keepDistinct));
		}
		
				public void UpdateMessagesToDoctorsIfNeeded(Guid receiverId, Guid patientId, DateTime sessionCreated)
		{
			Execute(x => x.UpdateMessagesToDoctorsIfNeeded(receiverId, patientId, sessionCreated));
		}
		
				public void CreatePllAvailableInboxItem()
		{
			Execute(x => x.CreatePllAvailableInboxItem());
		}
		
				/// <summary>
				/// The subjects list goes to the service as given; an empty or null list is not
				/// filtered out here.
				/// </summary>
				public void DeleteItemsBySubject(List<CodedString> subjects)
		{
			Execute(x => x.DeleteItemsBySubject(subjects));
		}
		
				public bool HasUnreadInboxSubjects(Guid receiverId, List<CodedString> subjects)
		{
			return Execute(x => x.HasUnreadInboxSubjects(receiverId, subjects));
		}
	}
}
