// Service contract written from its client proxy (007_FM/src/FM/Client/Model/WcfProxies/WcfVibServiceProxy.cs), which implements every operation.
using FM.Common.ClientServerApi.Epj;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Xml.Linq;
using System;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Only methods marked OperationContract become part of this WCF contract; a method added here
    /// without that attribute would not be callable remotely.
    /// </summary>
    [ServiceContract]
    public interface IWcfVibService
    {
        /// <summary>
        /// C# fills in an omitted optional argument from the signature the caller compiles against,
        /// so a caller using this interface without the flag sends true.
        /// </summary>
        [OperationContract]
        IList<FM.Common.ClientServerApi.VibItemInfoBase> LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(System.Guid patientId, bool removePendingLibRefresh = true);

        [OperationContract]
        IList<FM.Common.ClientServerApi.LibItemInfo> LoadHistoryLibItemInfoForPatient(System.Guid patientId);

        /// <summary>
        /// Both ids are nullable, so a caller can pass null for either. The medication itself
        /// travels as raw XElement rather than as a typed object.
        /// </summary>
        [OperationContract]
        IList<FM.Common.ClientServerApi.LibItemInfo> LoadDistinctVibItemsForMedication(System.Guid patientId, System.Xml.Linq.XElement medication, System.Nullable<System.Guid> freeTextMedicationId, System.Nullable<System.Guid> preparationId);

        [OperationContract]
        IList<FM.Common.ClientServerApi.NibItemInfo> LoadActiveAndStoppedNibItemsInfoForPatient(System.Guid patientId);

        [OperationContract]
        IList<FM.Common.ClientServerApi.FibItemInfo> LoadActiveAndStoppedFibItemsInfoForPatient(System.Guid patientId);

        /// <summary>
        /// Returns a LinkInfo rather than the new item. recallOldVibItem has no default here,
        /// unlike the same-named parameter on UpdateHandelsvarePrescription, which defaults to
        /// true.
        /// </summary>
        [OperationContract]
        LinkInfo CreateNewVibItem(System.Guid patientId, FM.Common.ClientServerApi.MedicationPrescriptionData vibItemData, System.Collections.Generic.IList<System.Guid> discontinuationIds, bool recallOldVibItem, bool linkToLocalBeforePersisting = false);

        [OperationContract]
        VibItemInfoBase ChangeVibItem(System.Guid vibItemId, FM.Common.ClientServerApi.MedicationPrescriptionData vibItemData, System.Collections.Generic.IList<System.Guid> discontinuationIds, System.Nullable<System.Guid> patientId);

        /// <summary>
        /// Takes both a free-text reason and a CodedString reason. The result is a StopResult, not
        /// an item view.
        /// </summary>
        [OperationContract]
        StopResult StopPrescription(System.Guid vibItemId, string reason, FM.Common.DataModel.CodedString codedReason, System.DateTime stopDate, bool recallFromRf, System.Guid patientId, bool updateApprovedBy, bool stoppedInDischarge);

        /// <summary>
        /// Takes the same parameters as StopPrescription, except that stoppedInDischarge is
        /// replaced by idOfQuestionToReject; it returns a VibItemInfoBase instead of a StopResult.
        /// </summary>
        [OperationContract]
        VibItemInfoBase StopAndRejectPrescription(System.Guid vibItemId, string reason, FM.Common.DataModel.CodedString codedReason, System.DateTime stopDate, bool recallFromRf, System.Guid patientId, bool updateApprovedBy, System.Guid idOfQuestionToReject);

        /// <summary>
        /// The result is a three-part tuple, read through Item1, Item2 and Item3.
        /// responsibleDoctorId and stopDate are nullable, and dosings are passed as a list of
        /// XElement.
        /// </summary>
        [OperationContract]
        Tuple<VibItemInfoBase, bool, VibItemInfoBase> RenewPrescriptionWithoutChange(VibItemInfoBase oldPrescription, bool convertToElectronicPrescription, FM.Common.DataModel.CodedValue refHjemmel, string reason, System.Nullable<System.Guid> responsibleDoctorId, System.Collections.Generic.IList<System.Guid> discontinuationIds, System.Xml.Linq.XElement organisationReponsible, System.Guid patientId, bool copyDeliveryRequestFromSigningQueue, System.Collections.Generic.IList<System.Xml.Linq.XElement> doserings, System.Nullable<System.DateTime> stopDate, bool unlockPrescription);

        /// <summary>
        /// With all optional arguments omitted, the call sends doNotUpdateMedicationFromFest false,
        /// clearM8PrescriberInfo true and treatPrescriptionAsTemplate false.
        /// </summary>
        [OperationContract]
        FM.Common.DataModel.VibItem ClonePrescriptionForRenewal(System.Guid prescriptionId, bool doNotUpdateMedicationFromFest = false, bool clearM8PrescriberInfo = true, bool treatPrescriptionAsTemplate = false);

        /// <summary>
        /// Returns the full VibItem data model by id, whereas GetVibItemInfo returns the
        /// VibItemInfoBase view and also needs the patient id.
        /// </summary>
        [OperationContract]
        FM.Common.DataModel.VibItem GetVibItem(System.Guid vibItemId, bool includeRemoved);

        [OperationContract]
        VibItemInfoBase GetVibItemInfo(System.Guid vibItemId, System.Guid patientId, bool includeRemoved);

        /// <summary>
        /// The batch form of GetVibItemInfo: a list of ids in, a list of views out. It has no
        /// includeRemoved flag.
        /// </summary>
        [OperationContract]
        IList<VibItemInfoBase> GetVibItemsInfo(System.Collections.Generic.IList<System.Guid> vibItemIds, System.Guid patientId);

        /// <summary>
        /// Takes a VibItem the caller already holds, instead of an id, and returns its
        /// VibItemInfoBase view for the given patient.
        /// </summary>
        [OperationContract]
        VibItemInfoBase GetVibItemInfoFromVibItem(FM.Common.DataModel.VibItem vibItem, System.Guid patientId);

        /// <summary>
        /// itemProposedToRecall defaults to false for callers that omit it.
        /// </summary>
        [OperationContract]
        VibItemInfoBase Recall(System.Guid vibItemId, string recallReason, System.Guid patientId, bool isPatientPll, bool itemProposedToRecall = false);

        /// <summary>
        /// Identifies the item by the string reseptId together with the patient, not by a Guid.
        /// </summary>
        [OperationContract]
        VibItemInfoBase RecallByMsgId(System.Guid patientId, string reseptId, string recallReason);

        [OperationContract]
        XElement FromEpjSkrivKorrespondanseInfo(System.Guid patientId, System.Collections.Generic.IList<FM.Common.ClientServerApi.Epj.EpjResept> prescriptions);

        /// <summary>
        /// Takes one list for many patients; each tuple pairs a PatientItem with that patient's
        /// EpjResept sequence. Nothing is returned.
        /// </summary>
        [OperationContract]
        void SavePrescriptionsForPatientsFromEpj(System.Collections.Generic.IList<System.Tuple<FM.Common.DataModel.PatientItem, System.Collections.Generic.IEnumerable<FM.Common.ClientServerApi.Epj.EpjResept>>> patientsAndPrescriptions);

        [OperationContract]
        IList<VibItemInfoBase> ImportPrescriptions(System.Nullable<System.Guid> responsibleDoctorId, System.Collections.Generic.IList<FM.Common.ClientServerApi.ImportItem> importItems, System.Guid patientId, bool localUserIsLibAnsvarlig);

        [OperationContract]
        FM.Common.DataModel.SamstemmingItem ConvertToSamstemmingItem(FM.Common.ClientServerApi.LibItemInfo libItem, bool reloadLibItem);

        [OperationContract]
        FM.Common.DataModel.SamstemmingItem LoadSamstemmingItem(System.Guid vibItemId);

        /// <summary>
        /// Takes a list of ids but returns a single bool for the whole batch, not one result per
        /// id.
        /// </summary>
        [OperationContract]
        bool Remove(System.Collections.Generic.IList<System.Guid> ids);

        [OperationContract]
        TreatmentStop GetStopInfoForVibItemHistoryGroup(System.Guid historyGroupId);

        [OperationContract]
        bool SaveDeliveryRequest(System.Guid patientId, System.Xml.Linq.XElement deliveryRequest, FM.Common.DataModel.IDeliveryAgent deliveryAgent);

        [OperationContract]
        bool RemoveDeliveryRequest(System.Guid patientId);

        /// <summary>
        /// Returns two VibItemUndoResponse values as a tuple, read through Item1 and Item2.
        /// </summary>
        [OperationContract]
        Tuple<VibItemUndoResponse, VibItemUndoResponse> Undo(System.Guid vibItemId, System.Guid patientId, bool returnSamstemmingItem);

        [OperationContract]
        VibItemUndoResponse UndoPendingRecallByMessageId(System.Guid patientId, string reseptId);

        [OperationContract]
        DeleteVibResponse DeleteFromVib(System.Guid vibItemId, FM.Common.DataModel.CodedString reason);

        /// <summary>
        /// Accept and Reject both take a list of ids and return a list of views. Accept
        /// additionally takes recallIds.
        /// </summary>
        [OperationContract]
        IList<VibItemInfoBase> Accept(System.Collections.Generic.IList<System.Guid> ids, System.Guid patientId, System.Collections.Generic.IList<System.Guid> recallIds);

        /// <summary>
        /// rejectImportOnDraftChains is the same flag that RejectDraftInSamstemming takes for a
        /// single id.
        /// </summary>
        [OperationContract]
        IList<VibItemInfoBase> Reject(System.Collections.Generic.IList<System.Guid> ids, System.Guid patientId, bool rejectImportOnDraftChains);

        [OperationContract]
        FM.Common.DataModel.SamstemmingItem RejectDraftInSamstemming(System.Guid id, System.Guid patientId, bool rejectImportOnDraftChains);

        [OperationContract]
        void CreateTemplateFromPrescription(FM.Common.DataModel.PrescriptionTemplateDataAbstract data);

        [OperationContract]
        VibItemInfoBase CreateNewHandelsvarePrescription(System.Guid patientId, FM.Common.ClientServerApi.HandelsvarePrescriptionData prescriptionData);

        /// <summary>
        /// Unlike the Create counterpart, this takes the PatientItem itself rather than its id.
        /// </summary>
        [OperationContract]
        VibItemInfoBase UpdateHandelsvarePrescription(System.Guid prescriptionId, FM.Common.ClientServerApi.HandelsvarePrescriptionData prescriptionData, bool changeWithoutRenewing, FM.Common.DataModel.PatientItem patient, bool recallOldVibItem = true);

        [OperationContract]
        void DeleteTemplate(string templateId);

        [OperationContract]
        void UpdateRequestedByDoctorId(System.Guid requestingDoctorId, System.DateTime created, System.Guid patientId, bool isPll, bool testDoctorForPll);

        /// <summary>
        /// LibItemInfo's settable HasCave and CaveItems members are where cave findings can be
        /// carried back; its constructor sets them to false and an empty list. groupByLegemiddelId
        /// defaults to false.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.IList<FM.Common.ClientServerApi.LibItemInfo> PerformCaveCheck(System.Guid patientId, System.Collections.Generic.IList<FM.Common.ClientServerApi.LibItemInfo> items, bool groupByLegemiddelId = false);

        [OperationContract]
        System.Collections.Generic.IList<FM.Common.ClientServerApi.VibItemInfoBase> GetPrescriptionTemplates(VALMEBEX.Common.DataModel.BaseTemplateSearchCriteria criteria);

        [OperationContract]
        void UpdateTemplateName(string templateId, string templateName);

        [OperationContract]
        void CopyDeliveryRequestFromPrescriptionToSigningQueue(System.Guid patientId, System.Guid vibItemId);

        [OperationContract]
        FM.Common.DataModel.VibItem PersistVibItem(FM.Common.DataModel.VibItem item);

        /// <summary>
        /// Both date bounds are nullable and default to null, and includeDeleted defaults to false,
        /// so a caller can pass only patientId and convertM1ToV24.
        /// </summary>
        [OperationContract]
        FM.Common.DataModel.LesVarerIBrukLists LoadVibItemsForLesVarerIBruk(System.Guid patientId, bool convertM1ToV24, System.DateTime? vibDate = null, System.DateTime? vibEndDate = null, bool includeDeleted = false);

        /// <summary>
        /// historyGroupId is optional and nullable. The result is a single view, while
        /// RejectProposedChangesToPrescription returns a view paired with a Guid.
        /// </summary>
        [OperationContract]
        FM.Common.ClientServerApi.VibItemInfoBase AcceptProposedChangesToPrescription(System.Guid vibItemId, System.Guid questionId, string comment, System.Guid? historyGroupId = null);

        [OperationContract]
        System.Tuple<FM.Common.ClientServerApi.VibItemInfoBase, System.Guid> RejectProposedChangesToPrescription(System.Guid vibItemId, System.Guid questionId, string comment);

        [OperationContract]
        IList<VibItemInfoBase> LoadDeletedPrescriptions(System.Guid patientId);

        [OperationContract]
        System.Collections.Generic.List<FM.Common.ClientServerApi.VibCompare> GetVibStatusComparison(System.Guid patientId, System.DateTime startDate, System.DateTime endDate);

        [OperationContract]
        FM.Common.ClientServerApi.PrescriptionPropertyDiff GetComparablePrescriptionsForDraft(System.Guid id);

        [OperationContract]
        VibItemInfoBase RegisterDoctorComment(System.Guid vibItemId, string comment);

        [OperationContract]
        FM.Common.ClientServerApi.VibItemInfoBase UpdateAnswerComment(System.Guid answerId, string comment, System.Guid vibItemId);

        /// <summary>
        /// The result is a nullable Guid, so callers must handle a null value.
        /// </summary>
        [OperationContract]
        System.Nullable<System.Guid> GetHeadOfChainId(System.Guid historyGroupId);

        [OperationContract]
        System.Guid SetUndoCheckpoint(System.Guid prescriptionId);

        /// <summary>
        /// Takes nine parameters; questionId is the only nullable one. The result is a LinkInfo,
        /// like CreateNewVibItem's.
        /// </summary>
        [OperationContract]
        LinkInfo LinkToVibItem(System.Guid oldPrescriptionId, System.Guid newPrescriptionId, bool recallPrescription, System.Nullable<System.Guid> questionId, string comment, System.Guid patientId, bool localPrescriprionIsHead, bool isLibAnsvarlig, bool linkAsDelivery);

        /// <summary>
        /// The list holds nullable Guids, so individual entries may be null. matchedVibItem is
        /// passed as a full VibItem, alongside the two ids.
        /// </summary>
        [OperationContract]
        FM.Common.DataModel.LinkOperationInfo LinkInSamstemming(System.Guid oldPrescriptionId, System.Guid newPrescriptionId, FM.Common.DataModel.VibItem matchedVibItem, System.Guid patientId, bool localPrescriptionIsHead, System.Collections.Generic.IList<System.Nullable<System.Guid>> listOfLibsInM25, bool isRegisteringAsLibAnsvarlig, bool preventRecalls, bool updateToReg);

        [OperationContract]
        VibItemInfoBase LoadLibItemInfoForRemoteItem(System.Xml.Linq.XElement item, System.Guid patientId, FM.Common.DataModel.CodedString state);

        /// <summary>
        /// Each tuple pairs an item's Guid with a string, read through Item1 and Item2.
        /// </summary>
        [OperationContract]
        System.Collections.Generic.IList<Tuple<System.Guid, string>> GetUndoableVibItemIds(System.Guid patientId);

        [OperationContract]
        bool UpdateDeliveryMode(System.Guid vibItemId, FM.Common.DataModel.DeliveryModes deliveryMode);

        [OperationContract]
        VibItemInfoBase UpdateM253DeliveryModeChangesToSeen(System.Guid vibItemId, System.Guid patientId);

        [OperationContract]
        VibItem GetLastValidAkDosing(System.Guid historyId);

        /// <summary>
        /// Optional arguments default to includeNotInVib true and vibItemId null. The result is a
        /// single bool for the given reseptId.
        /// </summary>
        [OperationContract]
        bool ValidateSingleReseptIdUniqueness(System.String reseptId, bool includeDeleted, bool includeNotInVib = true, System.Nullable<System.Guid> vibItemId = null);

        [OperationContract]
        IList<MessageNode> LoadPrescriptionAndDeliveryInfoForPrescription(System.Guid vibItemId, System.Guid patientId);

        /// <summary>
        /// publicId is nullable. GetMsgHeadByPrescriptionRfId returns the same MessagePreviewInfo
        /// type, looked up by a string id instead.
        /// </summary>
        [OperationContract]
        MessagePreviewInfo GetMsgHead(System.Guid id, System.Nullable<System.Guid> publicId);

        [OperationContract]
        MessagePreviewInfo GetMsgHeadByPrescriptionRfId(System.String id);

        /// <summary>
        /// Returns the result as raw XElement rather than as a typed object.
        /// </summary>
        [OperationContract]
        XElement GetSisteUtlevering(System.Guid id);

        [OperationContract]
        FM.Common.DataModel.SamstemmingItem LinkExternalToLocalVibItemByMsgId(System.Guid patientId, System.Guid localPrescriptionId, System.String externalRfId);

        [OperationContract]
        FM.Common.DataModel.SamstemmingItem AcceptDraftInSamstemming(System.Guid id, System.Guid patientId, bool recallPreviousItem);

        [OperationContract]
        FM.Common.DataModel.SamstemmingItem CreateNewTreatmentFromVibItemInChain(System.Guid vibItemId, System.Guid treatmentId);

        [OperationContract]
        VibItemUndoResponse UndoPreviouslyCreatedTreatmentInSamstemming(System.Guid vibItemId, System.Guid undoableParentVibItemId);

        [OperationContract]
        void SeponateRemotePrescription(SamstemmingItem item, System.Guid patientId);

        /// <summary>
        /// externalid is nullable, so a caller can pass null for it.
        /// </summary>
        [OperationContract]
        void UpdateTreatmentExternalId(System.Guid treatmentId, System.Nullable<System.Guid> externalid);

        [OperationContract]
        void DisableUndo(System.Collections.Generic.List<System.Guid> linkedIds);

        [OperationContract]
        VibItemInfoBase Discard(System.Guid reseptId, System.String recallReason);

        /// <summary>
        /// RemoveLocalLib and RemoveAndLinkLocalLib share comment, patientId and forKjLookup and
        /// return the same RemoveLocalLibResult; the second takes RemoveAndLinkIdInfo entries
        /// instead of plain Guids.
        /// </summary>
        [OperationContract]
        RemoveLocalLibResult RemoveLocalLib(System.Collections.Generic.List<System.Guid> vibItemIds, System.String comment, System.Guid patientId, bool forKjLookup);

        [OperationContract]
        RemoveLocalLibResult RemoveAndLinkLocalLib(System.Collections.Generic.List<RemoveAndLinkIdInfo> ids, System.String comment, System.Guid patientId, bool forKjLookup);

        /// <summary>
        /// Returns a string. CancelPatientDischargeForItem, the per-item form, returns a
        /// SamstemmingItem instead.
        /// </summary>
        [OperationContract]
        System.String CancelPatientDischarge(System.Guid patientId);

        [OperationContract]
        void UpdateDischargeState(System.Guid prescriptionId, DischargeState dischargeState);

        [OperationContract]
        SamstemmingItem UpdateInVibFlag(System.Guid vibItemId, System.Boolean inVib);

        [OperationContract]
        SamstemmingItem RemoveDischargeSeponation(System.Guid vibItemId);

        /// <summary>
        /// Returns a PatientDischarge for the patient and takes no other parameters.
        /// </summary>
        [OperationContract]
        PatientDischarge CompletePatientDischarge(System.Guid patientId);

        [OperationContract]
        TreatmentEditKurStopInfo SetStopDateForEndOfKur(System.Guid prescriptionId, System.DateTime stopDate);

        [OperationContract]
        SamstemmingItem CancelPatientDischargeForItem(System.Guid patientId, System.Guid prescriptionId);

        [OperationContract]
        FM.Common.DataModel.SamstemmingItem LoadLastNonDraftInDraftChain(System.Guid patientId, System.Guid prescriptionId);
    }
}
