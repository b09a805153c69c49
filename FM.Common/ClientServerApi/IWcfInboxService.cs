/*
 * WCF service contract for MailBoxItem records. Clients fetch them by receiver, by age in days and
 * by CodedString subjects, and can mark them read, create them and delete them by subject. Each
 * OperationContract method is a separate remote operation.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfInboxService
  {
    [OperationContract]
    IList<MailBoxItem> FetchInbox(Guid receiverId, int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread);

    [OperationContract]
    IList<MailBoxItem> FetchInboxesForDoctors(int numberOfdaysInThePast, IList<CodedString> subjects, bool includeOnlyUnread);

    [OperationContract]
    bool MarkItemAsRead(Guid itemId);

    [OperationContract]
    void MarkItemsAsReadBySubject(Guid patientId, List<CodedString> subjects);

    /// <summary>
    /// keepDistinct defaults to false. The C# compiler fills the default in at the call site, so
    /// the argument is still sent explicitly over WCF.
    /// </summary>
    [OperationContract]
    bool CreateInboxItem(MailBoxItem item, bool keepDistinct = false);

    [OperationContract]
    void UpdateMessagesToDoctorsIfNeeded(Guid receiverId, Guid patientId, DateTime sessionCreated);

    [OperationContract]
    void CreatePllAvailableInboxItem();

    [OperationContract]
    void DeleteItemsBySubject(List<CodedString> subjects);

    [OperationContract]
    bool HasUnreadInboxSubjects(Guid receiverId, List<CodedString> subjects);
  }
}
