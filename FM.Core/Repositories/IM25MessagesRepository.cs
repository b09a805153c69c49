/*
 * Declares the store for M25 messages per patient: registering incoming and outgoing messages with
 * their MsgHead, querying the latest or previous ones by type and time, keeping duplicate
 * prescription entries, and mapping resept ids to lib ids. Many queries return a nullable DateTime
 * or Guid, so callers must handle a patient with no matching message. M251, M252 and M253 are told
 * apart by method name or by the M25MessageType argument.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Repositories
{
	public interface IM25MessagesRepository
    {
        void RegisterM251Message(Guid? documentId, Guid patientId, MsgHead msgHead, bool outgoing);
	    /// <summary>
	    /// Unlike RegisterM251Message, this returns a bool and takes an isForAsynch flag, the same
	    /// flag HasBeenProcessedBefore takes along with the message id and parent reference.
	    /// </summary>
	    bool RegisterM25Message(Guid patientId, M25MessageType type, MsgHead msgHead, bool isForAsynch, bool outgoing);
		DateTime? GetDateOfFirstM251SentForPatient(Guid patientId);

		IList<M25Item> GetAllM25MessagesForPatient(Guid patientId);
		M25Item GetLatestM25MessageForPatient(Guid patientId, bool consideredProcessMessages, bool findM252);
		DateTime? GetDateOfLastM252OrM253ForPatient(Guid patientId);
		DateTime? GetGenDateOfLastM253ForPatient(Guid patientId);
		List<Tuple<string,Guid>>  GetLastM252OrM253ForPatient(Guid patientId);

		M25Item GetM251(Guid patientId, Guid? documentId = null);

		M25Item GetPreviousM251(Guid patientId, DateTime timestamp);
		M25Item GetPreviousM25(Guid patientId, DateTime timeStamp);

		void CreateM25DuplicatePrescription(Guid patientId, EnkeltoppforingLIB enkeltoppforingLib);
		IList<EnkeltoppforingLIB> GetAllM25DuplicatePrescriptionsForPatient(Guid patientId);

		void DeleteM25DuplicatePrescriptionsForPatient(Guid patientId);
		void DeleteM25DuplicatePrescription(Guid patientId, string reseptId);

        /// <summary>
        /// Returns the last sent and received m25 times. Null if no message has been sent or received.
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        M25DatesInfo GetLastReceivedM25Dates(Guid patientId);
		IList<Guid> LoadAllLibIdsFromPreviousM251AndM252(Guid patientId);
		EnkeltoppforingLIB GetEnkeltoppforingLIBByLibId(Guid patientId, Guid libId);
		/// <summary>
		/// The return type is fully qualified to the M251 namespace because the imported M25
		/// namespace also has a type named EnkeltoppforingLIB; patientId is nullable here, unlike
		/// in the other members.
		/// </summary>
		IList<Common.DataModel.M251.V2013_10_08.EnkeltoppforingLIB> GetStoppedListFromLatestM251(Guid? patientId);
		bool HasBeenProcessedBefore(string msgId, string refToParent, Guid patientId, M25MessageType type, bool isForAsynch);
		Guid? FindLibIdFromReseptId(Guid patientId, string reseptId);
		M25Item GetM25Message(string messageId);
		DateTime? GetLastM25Time(Guid patientId);

		bool LastM25HasReseptId(Guid patientId, string reseptId);
	    Tuple<DateTime?, List<Guid>> GetLastM251SentInfo(Guid patientId);
		IList<string> LoadDeletedRfIdsFromLastM25(Guid patientId, List<string> excludedIds);
		DateTime? GetLastReceivedM251Time(Guid patientId);
		List<Guid> GetLibIdsFromLastPll(Guid patientId);
	}
}
