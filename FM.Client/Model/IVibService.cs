/*
 * Declares operations on a patient's VibItem records and on the VibItemInfoBase, LibItemInfo,
 * NibItemInfo, FibItemInfo and SamstemmingItem views built from them. These cover loading,
 * creating, renewing, stopping, recalling, linking, accepting, rejecting, undoing and discharge
 * steps. Loaders and some changes report through IResult callbacks, while most other calls return
 * their result directly. Most calls take a patientId next to the item ids. Several operations come
 * as overload pairs that differ in batch versus single item, or in callback versus direct return.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using VALMEBEX.Common.DataModel;
using CV = FM.Common.DataModel.Stds.CV;

namespace FM.Client.Model
{
    public interface IVibService
    {
        /// <summary>
        /// These five loaders share one shape: a patient id goes in and an IResult callback comes
        /// out. They yield VibItemInfoBase, id–string pairs, LibItemInfo, NibItemInfo or
        /// FibItemInfo collections in turn.
        /// </summary>
        void LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(Guid patientId, Action<IResult<IEnumerable<VibItemInfoBase>>> callback);
        void GetUndoableVibItemIds(Guid patientId, Action<IResult<IList<Tuple<Guid, string>>>> callback);
        void LoadHistoryLibItemInfoForPatient(Guid patientId, Action<IResult<IEnumerable<LibItemInfo>>> callback);
        void LoadActiveAndStoppedNibItemsInfoForPatient(Guid patientId, Action<IResult<IEnumerable<NibItemInfo>>> callback);
        void LoadActiveAndStoppedFibItemsInfoForPatient(Guid patientId, Action<IResult<IEnumerable<FibItemInfo>>> callback);

        /// <summary>
        /// freeTextMedicationId and preparationId are both nullable, so a call can pass either,
        /// both or neither alongside the ILegemiddel.
        /// </summary>
        void LoadDistinctVibItemsForMedication(Guid patientId, ILegemiddel medication, Guid? freeTextMedicationId, Guid? preparationId, Action<IResult<IList<LibItemInfo>>> callback);

        /// <summary>
        /// Returns a LinkInfo, not the new item's info view; the ids in discontinuationIds travel
        /// with the new prescription data.
        /// </summary>
        LinkInfo CreateNewVibItem(Guid patientId, MedicationPrescriptionData vibItemData, IList<Guid> discontinuationIds, bool recallOldVibItem, bool linkToLocalBeforePersisting);
        VibItemInfoBase CreateNewHandelsvarePrescription(Guid patientId, HandelsvarePrescriptionData prescriptionData);
        /// <summary>
        /// recallOldVibItem defaults to true, so a caller that omits it passes true.
        /// </summary>
        VibItemInfoBase UpdateHandelsvarePrescription(Guid prescriptionId, HandelsvarePrescriptionData prescriptionData, bool changeWithoutRenewing, PatientItem patient, bool recallOldVibItem = true);

        /// <summary>
        /// The two stop calls take the same leading arguments. The reject form adds the id of a
        /// question and reports a VibItemInfoBase instead of a StopResult.
        /// </summary>
        void StopPrescription(Guid vibItemId, string reason, CodedString codedReason, DateTime stopDate, bool recallFromRf, Guid patientId, bool updateApprovedBy, Action<IResult<StopResult>> callback);
        void StopAndRejectPrescription(Guid vibItemId, string reason, CodedString codedReason, DateTime stopDate, bool recallFromRf, Guid patientId, bool updateApprovedBy, Guid idOfQuestionToReject, Action<IResult<VibItemInfoBase>> callback);

        /// <summary>
        /// Returns three values: VibItemInfoBase objects in Item1 and Item3 and a bool in Item2.
        /// responsibleDoctorId and stopDate may be null.
        /// </summary>
        Tuple<VibItemInfoBase, bool, VibItemInfoBase> RenewPrescriptionWithoutChange(VibItemInfoBase oldPrescription, bool convertToElectronicOrPrintoutPrescription, CV refHjemmel, string reason, Guid? responsibleDoctorId, IList<Guid> discontinuationIds, Organisation organisationResponsible, Guid patientId, bool copyDeliveryRequestFromSigningQueue, IList<Dosering> doserings, DateTime? stopDate, bool unlockPrescription);
        VibItem ClonePrescriptionForRenewal(Guid prescriptionId, bool treatPrescriptionAsTemplate = false);

        /// <summary>
        /// The callback form of GetVibItem takes only the id, while the direct form also takes
        /// includeRemoved. The info getters build a VibItemInfoBase from an id, from an existing
        /// VibItem, or from a list of ids.
        /// </summary>
        void GetVibItem(Guid vibItemId, Action<IResult<VibItem>> callback);
        VibItem GetVibItem(Guid vibItemId, bool includeRemoved);
        VibItemInfoBase GetVibItemInfo(Guid vibItemId, Guid patientId, bool includeRemoved);
        VibItemInfoBase GetVibItemInfoFromVibItem(VibItem vibItem, Guid patientId);
        IList<VibItemInfoBase> GetVibItemsInfo(IList<Guid> vibItemIds, Guid patientId);

        /// <summary>
        /// itemProposedToRecall comes after the callback and defaults to false, so callers may omit
        /// it.
        /// </summary>
        void Recall(Guid vibItemId, string recallReason, Guid patientId, bool isPatientPll, Action<IResult<VibItemInfoBase>> callback, bool itemProposedToRecall = false);
        /// <summary>
        /// This recall is keyed by a string reseptId rather than a Guid and returns its result
        /// directly.
        /// </summary>
        VibItemInfoBase RecallByMsgId(Guid patientId, string reseptId, string recallReason);

        /// <summary>
        /// responsibleDoctorId is nullable; the callback receives a list of VibItemInfoBase.
        /// </summary>
        void ImportToVib(Guid? responsibleDoctorId, IList<ImportItem> importItems, Guid patientId, bool localUserIsLibAnsvarlig, Action<IResult<IList<VibItemInfoBase>>> callback);

        /// <summary>
        /// Remove, SaveDeliveryRequest and RemoveDeliveryRequest report a bool through IResult,
        /// while the copy call returns nothing.
        /// </summary>
        void Remove(IList<Guid> ids, Action<IResult<bool>> callback);
        void SaveDeliveryRequest(Guid patientId, EkspAnm deliveryRequest, IDeliveryAgent deliveryAgent, Action<IResult<bool>> callback);
        void CopyDeliveryRequestFromPrescriptionToSigningQueue(Guid patientId, Guid vibItemId);
        void RemoveDeliveryRequest(Guid patientId, Action<IResult<bool>> callback);

        /// <summary>
        /// Undo reports a pair of VibItemUndoResponse values in one Tuple; the message-id variant
        /// returns a single response directly.
        /// </summary>
        void Undo(Guid vibItemId, Guid patientId, bool returnSamstemmingItem, Action<IResult<Tuple<VibItemUndoResponse, VibItemUndoResponse>>> callback);
        VibItemUndoResponse UndoPendingRecallByMessageId(Guid patientId, string reseptId);

        DeleteVibResponse DeleteFromVib(Guid vibItemId, CodedString reason);
        IList<VibItemInfoBase> LoadDeletedPrescriptions(Guid patientId);

        /// <summary>
        /// patientId is nullable here, unlike most other calls in this interface.
        /// </summary>
        VibItemInfoBase ChangeVibitem(Guid vibItemId, MedicationPrescriptionData vibItemData, IList<Guid> discontinuationIds, Guid? patientId);

        /// <summary>
        /// Accept and Reject each come as a batch overload that returns a list of VibItemInfoBase
        /// and a single-item overload that returns a SamstemmingItem. The first argument, a list of
        /// ids or one Guid, decides which overload is chosen.
        /// </summary>
        IList<VibItemInfoBase> Accept(IList<Guid> ids, Guid patientId, IList<Guid> recallIds);
        SamstemmingItem Accept(Guid id, Guid patientId, bool recallPreviousItem);

        IList<VibItemInfoBase> Reject(IList<Guid> ids, Guid patientId, bool rejectImportOnDraftChains);
        SamstemmingItem Reject(Guid id, Guid patientId, bool rejectImportOnDraftChains);

        void DeleteTemplate(string templateId);
        void UpdateRequestedByDoctorId(Guid requestingDoctorId, DateTime created, Guid patientId, bool isPll, bool testDoctorForPll);

        /// <summary>
        /// The callback yields a list of LibItemInfo, the same element type as the items passed in.
        /// </summary>
        void PerformCaveCheck(Guid patientId, IList<LibItemInfo> items, Action<IResult<IList<LibItemInfo>>> callback);

        /// <summary>
        /// Templates are keyed by string ids, unlike the Guid-keyed prescriptions.
        /// </summary>
        void CreateTemplateFromPrescription(PrescriptionTemplateDataAbstract data);
        void GetPrescriptionTemplates(BaseTemplateSearchCriteria criteria, Action<IResult<IList<VibItemInfoBase>>> callback);
        void UpdateTemplateName(string templateId, string templateName);

        VibItem PersistVibItem(VibItem item);

        /// <summary>
        /// Returns a concrete List of VibCompare for one patient between startDate and endDate.
        /// </summary>
        List<VibCompare> GetVibStatusComparison(Guid patientId, DateTime startDate, DateTime endDate);


        /// <summary>
        /// The proposed-change calls take a vibItemId and a questionId. The reject form also
        /// returns a Guid with the info, and historyGroupId defaults to null on accept.
        /// </summary>
        VibItemInfoBase AcceptProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment, Guid? historyGroupId = null);
        Tuple<VibItemInfoBase, Guid> RejectProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment);
        VibItemInfoBase RegisterDoctorComment(Guid vibItemId, string comment);
        VibItemInfoBase UpdateAnswerComment(Guid answerId, string comment, Guid vibItemId);


        Guid? GetHeadOfChainId(Guid historyGroupId);
        Guid SetUndoCheckpoint(Guid prescriptionId);
        /// <summary>
        /// The callback overload takes a question id and a comment. The direct overload takes the
        /// matched VibItem and a list of nullable Guids, and updateToReg defaults to false.
        /// </summary>
        void LinkToVibItem(Guid oldPrescriptionId, Guid newPrescriptionId, bool recallPrescription, Guid? questionId, string comment, Guid patientId, bool localPrescriptionIsHead, bool isLibAnsvarlig, bool linkAsDelivery, Action<IResult<LinkInfo>> callback);
        LinkOperationInfo LinkToVibItem(Guid oldPrescriptionId, Guid newPrescriptionId, VibItem matchedVibItem, Guid patientId, bool localPrescriptionIsHead, IList<Guid?> listOfLibsInM25, bool isRegisteringAsLibAnsvarlig, bool updateToReg = false);

        /// <summary>
        /// Keyed by a local Guid and an external string id; returns a SamstemmingItem.
        /// </summary>
        SamstemmingItem LinkExternalToLocalVibItemByMsgId(Guid patientId, Guid localPrescriptionId, string externalRfId);

        /// <summary>
        /// Takes a raw XElement plus a CodedString state instead of a typed item.
        /// </summary>
        VibItemInfoBase LoadLibItemInfoForRemoteItem(XElement item, Guid patientId, CodedString state);

        bool UpdateDeliveryMode(Guid vibItemId, DeliveryModes deliveryMode);
        VibItemInfoBase UpdateM253DeliveryModeChangesToSeen(Guid vibItemId, Guid patientId);

        VibItem GetLastValidAkDosing(Guid historyId);

        /// <summary>
        /// includeNotInVib defaults to true and vibItemId to null, so a minimal call passes only
        /// the id and includeDeleted.
        /// </summary>
        bool ValidateSingleReseptIdUniqueness(string reseptId, bool includeDeleted, bool includeNotInVib = true, Guid? vibItemId = null);

        IList<MessageNode> LoadPrescriptionAndDeliveryInfoForPrescription(Guid vibItemId, Guid patientId);
        /// <summary>
        /// publicId is nullable. Both preview getters return MessagePreviewInfo, one keyed by a
        /// Guid and the other by a string id.
        /// </summary>
        MessagePreviewInfo GetMsgHead(Guid id, Guid? publicId);
        MessagePreviewInfo GetMsgHeadByPrescriptionRfId(string id);
        SisteUtlevering GetSisteUtlevering(Guid id);

        SamstemmingItem ConvertToSamstemmingItem(LibItemInfo libItem, bool reloadLibItem);

        SamstemmingItem LoadSamstemmingItem(Guid vibItemId);
        /// <summary>
        /// Both calls take a vibItemId plus a second Guid, which names a treatment or an undoable
        /// parent item.
        /// </summary>
        SamstemmingItem CreateNewTreatmentFromVibItemInChain(Guid vibItemId, Guid treatmentId);
        VibItemUndoResponse UndoPreviouslyCreatedTreatmentInSamstemming(Guid vibItemId, Guid undoableParentVibItemId);

        void SeponateRemotePrescription(SamstemmingItem item, Guid patientId);
        /// <summary>
        /// externalid is nullable, so null can be passed.
        /// </summary>
        void UpdateTreatmentExternalId(Guid treatmentId, Guid? externalid);
        void DisableUndo(List<Guid> linkedIds);

        VibItemInfoBase Discard(Guid reseptId, string recallReason);

        /// <summary>
        /// Both removal calls return RemoveLocalLibResult. The second takes RemoveAndLinkIdInfo
        /// pairs instead of bare ids, and both carry forKjLookup.
        /// </summary>
        RemoveLocalLibResult RemoveLocalLib(List<Guid> vibItemIds, string comment, Guid patientId, bool forKjLookup);
        RemoveLocalLibResult RemoveAndLinkLocalLib(List<RemoveAndLinkIdInfo> removeForPairs, string comment, Guid patientId, bool forKjLookup);

        /// <summary>
        /// Discharge cancellation exists in a callback form and a blocking form, and both yield a
        /// string.
        /// </summary>
        void CancelPatientDischargeAsync(Guid patientId, Action<IResult<string>> callback);
        string CancelPatientDischarge(Guid patientId);

        void UpdateDischargeState(Guid prescriptionId, DischargeState dischargeState);

        SamstemmingItem UpdateInVibFlag(Guid vibItemId, bool inVib);
        SamstemmingItem RemoveDischargeSeponation(Guid vibItemId);

        PatientDischarge CompletePatientDischarge(Guid patientId);
        TreatmentEditKurStopInfo SetStopDateForEndOfKur(Guid prescriptionId, DateTime stopDate);

        /// <summary>
        /// This per-item cancel returns a SamstemmingItem, unlike the whole-patient cancel calls
        /// above, which yield a string.
        /// </summary>
        SamstemmingItem CancelPatientDischargeForItem(Guid patientId, Guid prescriptionId);

        SamstemmingItem LoadLastNonDraftInDraftChain(Guid patientId, Guid prescriptionId);
    }
}
