/*
 * Implements IWcfVibService on the client, so callers can run the prescription service's
 * operations as plain method calls. Most methods wrap the matching interface call in a lambda and
 * pass it to the inherited Execute, returning whatever Execute returns. The lambda's parameter x
 * is the service instance that Execute supplies. Each method's own arguments are captured by the
 * closure and forwarded unchanged and in the same order. The class has no fields of its own, so
 * whatever happens around a call is decided by the inherited Execute and the service locator given
 * to the base constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel;
using FM.Common.Framework;

#pragma warning disable 1591

namespace FM.Client.Model.WcfProxies
{public  class WcfVibServiceProxy : WcfServiceProxy<IWcfVibService>, IWcfVibService {
/// <summary>
/// The locator goes only to the base constructor. The proxy keeps no state of its own, so nothing
/// else has to be set up before any of the forwarding methods below is called.
/// </summary>
public WcfVibServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator) {
}
/// <summary>
/// C# takes optional-parameter defaults from the type a call is made through. These defaults
/// therefore apply only when the caller holds the concrete proxy; a call through IWcfVibService
/// uses whatever that interface declares. The lambda always passes all five values explicitly. For
/// example, LoadVibItemsForLesVarerIBruk(id, true) on this type forwards (id, true, null, null,
/// false).
/// </summary>
public LesVarerIBrukLists LoadVibItemsForLesVarerIBruk(System.Guid patientId, bool convertM1ToV24, System.Nullable<System.DateTime> vibDate = default(System.Nullable<System.DateTime>), System.Nullable<System.DateTime> vibEndDate = default(System.Nullable<System.DateTime>), bool includeDeleted = false) {
return Execute(x => x.LoadVibItemsForLesVarerIBruk(patientId, convertM1ToV24, vibDate, vibEndDate, includeDeleted));}
/// <summary>
/// removePendingLibRefresh defaults to true here. A call with only a patient id forwards true, so a
/// caller that wants false must pass it explicitly.
/// </summary>
public IList<FM.Common.ClientServerApi.VibItemInfoBase> LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(System.Guid patientId, bool removePendingLibRefresh = true) {
return Execute(x => x.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(patientId, removePendingLibRefresh));}
public IList<FM.Common.ClientServerApi.LibItemInfo> LoadHistoryLibItemInfoForPatient(System.Guid patientId) {
return Execute(x => x.LoadHistoryLibItemInfoForPatient(patientId));}
public IList<FM.Common.ClientServerApi.LibItemInfo> LoadDistinctVibItemsForMedication(System.Guid patientId, System.Xml.Linq.XElement medication, System.Nullable<System.Guid> freeTextMedicationId, System.Nullable<System.Guid> preparationId) {
return Execute(x => x.LoadDistinctVibItemsForMedication(patientId, medication, freeTextMedicationId, preparationId));}
public IList<FM.Common.ClientServerApi.NibItemInfo> LoadActiveAndStoppedNibItemsInfoForPatient(System.Guid patientId) {
return Execute(x => x.LoadActiveAndStoppedNibItemsInfoForPatient(patientId));}
public IList<FM.Common.ClientServerApi.FibItemInfo> LoadActiveAndStoppedFibItemsInfoForPatient(System.Guid patientId) {
return Execute(x => x.LoadActiveAndStoppedFibItemsInfoForPatient(patientId));}
/// <summary>
/// linkToLocalBeforePersisting defaults to false. The discontinuationIds list is captured as given,
/// with no copy, null check or emptiness check in the proxy. A null or empty list reaches the
/// service call exactly as the caller passed it.
/// </summary>
public LinkInfo CreateNewVibItem(System.Guid patientId, FM.Common.ClientServerApi.MedicationPrescriptionData vibItemData, System.Collections.Generic.IList<System.Guid> discontinuationIds, bool recallOldVibItem, bool linkToLocalBeforePersisting = false) {
return Execute(x => x.CreateNewVibItem(patientId, vibItemData, discontinuationIds, recallOldVibItem, linkToLocalBeforePersisting));}
public VibItemInfoBase ChangeVibItem(System.Guid vibItemId, FM.Common.ClientServerApi.MedicationPrescriptionData vibItemData, System.Collections.Generic.IList<System.Guid> discontinuationIds, System.Nullable<System.Guid> patientId) {
return Execute(x => x.ChangeVibItem(vibItemId, vibItemData, discontinuationIds, patientId));}
/// <summary>
/// None of the eight parameters has a default. recallFromRf, updateApprovedBy and
/// stoppedInDischarge are all bool, so passing them in the wrong order still compiles and silently
/// forwards the wrong flags.
/// </summary>
public StopResult StopPrescription(System.Guid vibItemId, string reason, FM.Common.DataModel.CodedString codedReason, System.DateTime stopDate, bool recallFromRf, System.Guid patientId, bool updateApprovedBy, bool stoppedInDischarge) {
return Execute(x => x.StopPrescription(vibItemId, reason, codedReason, stopDate, recallFromRf, patientId, updateApprovedBy, stoppedInDischarge));}
/// <summary>
/// patientId and idOfQuestionToReject are both Guid and sit next to each other's neighbours in the
/// list. Swapping them compiles without warning, and the proxy forwards them positionally with no
/// check.
/// </summary>
public VibItemInfoBase StopAndRejectPrescription(System.Guid vibItemId, string reason, FM.Common.DataModel.CodedString codedReason, System.DateTime stopDate, bool recallFromRf, System.Guid patientId, bool updateApprovedBy, System.Guid idOfQuestionToReject) {
return Execute(x => x.StopAndRejectPrescription(vibItemId, reason, codedReason, stopDate, recallFromRf, patientId, updateApprovedBy, idOfQuestionToReject));}
/// <summary>
/// All twelve arguments are forwarded in declared order, including the nullable responsibleDoctorId
/// and stopDate, which may be null. The three-part Tuple is returned as Execute yields it, and the
/// proxy does not unpack or inspect either VibItemInfoBase or the bool.
/// </summary>
public Tuple<VibItemInfoBase, bool, VibItemInfoBase> RenewPrescriptionWithoutChange(VibItemInfoBase oldPrescription, bool convertToElectronicPrescription, FM.Common.DataModel.CodedValue refHjemmel, string reason, System.Nullable<System.Guid> responsibleDoctorId, System.Collections.Generic.IList<System.Guid> discontinuationIds, System.Xml.Linq.XElement organisationReponsible, System.Guid patientId, bool copyDeliveryRequestFromSigningQueue, System.Collections.Generic.IList<System.Xml.Linq.XElement> doserings, System.Nullable<System.DateTime> stopDate, bool unlockPrescription) {
return Execute(x => x.RenewPrescriptionWithoutChange(oldPrescription, convertToElectronicPrescription, refHjemmel, reason, responsibleDoctorId, discontinuationIds, organisationReponsible, patientId, copyDeliveryRequestFromSigningQueue, doserings, stopDate, unlockPrescription));}
/// <summary>
/// The three optional flags default to false, true and false. ClonePrescriptionForRenewal(id) on
/// this type therefore forwards (id, false, true, false), which means clearM8PrescriberInfo is on
/// unless the caller passes false.
/// </summary>
public FM.Common.DataModel.VibItem ClonePrescriptionForRenewal(System.Guid prescriptionId, bool doNotUpdateMedicationFromFest = false, bool clearM8PrescriberInfo = true, bool treatPrescriptionAsTemplate = false) {
return Execute(x => x.ClonePrescriptionForRenewal(prescriptionId, doNotUpdateMedicationFromFest, clearM8PrescriberInfo, treatPrescriptionAsTemplate));}
/// <summary>
/// includeRemoved has no default on either GetVibItem or GetVibItemInfo, so every caller must
/// choose it explicitly.
/// </summary>
public FM.Common.DataModel.VibItem GetVibItem(System.Guid vibItemId, bool includeRemoved) {
return Execute(x => x.GetVibItem(vibItemId, includeRemoved));}
public VibItemInfoBase GetVibItemInfo(System.Guid vibItemId, System.Guid patientId, bool includeRemoved) {
return Execute(x => x.GetVibItemInfo(vibItemId, patientId, includeRemoved));}
public IList<VibItemInfoBase> GetVibItemsInfo(System.Collections.Generic.IList<System.Guid> vibItemIds, System.Guid patientId) {
return Execute(x => x.GetVibItemsInfo(vibItemIds, patientId));}
public VibItemInfoBase GetVibItemInfoFromVibItem(FM.Common.DataModel.VibItem vibItem, System.Guid patientId) {
return Execute(x => x.GetVibItemInfoFromVibItem(vibItem, patientId));}
/// <summary>
/// itemProposedToRecall defaults to false. The other four arguments are required and are forwarded
/// in order.
/// </summary>
public VibItemInfoBase Recall(System.Guid vibItemId, string recallReason, System.Guid patientId, bool isPatientPll, bool itemProposedToRecall = false) {
return Execute(x => x.Recall(vibItemId, recallReason, patientId, isPatientPll, itemProposedToRecall));}
public VibItemInfoBase RecallByMsgId(System.Guid patientId, string reseptId, string recallReason) {
return Execute(x => x.RecallByMsgId(patientId, reseptId, recallReason));}
/// <summary>
/// The XElement result is produced by the service call, and the proxy returns it without reading or
/// changing it.
/// </summary>
public XElement FromEpjSkrivKorrespondanseInfo(System.Guid patientId, System.Collections.Generic.IList<FM.Common.ClientServerApi.Epj.EpjResept> prescriptions) {
return Execute(x => x.FromEpjSkrivKorrespondanseInfo(patientId, prescriptions));}
public void SavePrescriptionsForPatientsFromEpj(System.Collections.Generic.IList<System.Tuple<FM.Common.DataModel.PatientItem, System.Collections.Generic.IEnumerable<FM.Common.ClientServerApi.Epj.EpjResept>>> patientsAndPrescriptions) {
throw new NotImplementedException();}
public IList<VibItemInfoBase> ImportPrescriptions(System.Nullable<System.Guid> responsibleDoctorId, System.Collections.Generic.IList<FM.Common.ClientServerApi.ImportItem> importItems, System.Guid patientId, bool localUserIsLibAnsvarlig) {
return Execute(x => x.ImportPrescriptions(responsibleDoctorId, importItems, patientId, localUserIsLibAnsvarlig));}
public FM.Common.DataModel.SamstemmingItem ConvertToSamstemmingItem(FM.Common.ClientServerApi.LibItemInfo libItem, bool reloadLibItem) {
return Execute(x => x.ConvertToSamstemmingItem(libItem, reloadLibItem));}
public FM.Common.DataModel.SamstemmingItem LoadSamstemmingItem(System.Guid vibItemId) {
return Execute(x => x.LoadSamstemmingItem(vibItemId));}
/// <summary>
/// The bool result comes straight from the service call, and the proxy does not act on it. Callers
/// must check it themselves.
/// </summary>
public bool Remove(System.Collections.Generic.IList<System.Guid> ids) {
return Execute(x => x.Remove(ids));}
public TreatmentStop GetStopInfoForVibItemHistoryGroup(System.Guid historyGroupId) {
return Execute(x => x.GetStopInfoForVibItemHistoryGroup(historyGroupId));}
public bool SaveDeliveryRequest(System.Guid patientId, System.Xml.Linq.XElement deliveryRequest, FM.Common.DataModel.IDeliveryAgent deliveryAgent) {
return Execute(x => x.SaveDeliveryRequest(patientId, deliveryRequest, deliveryAgent));}
public bool RemoveDeliveryRequest(System.Guid patientId) {
return Execute(x => x.RemoveDeliveryRequest(patientId));}
/// <summary>
/// Both parts of the returned Tuple are VibItemUndoResponse. Callers tell them apart only by
/// position, and returnSamstemmingItem is passed through untouched.
/// </summary>
public Tuple<VibItemUndoResponse, VibItemUndoResponse> Undo(System.Guid vibItemId, System.Guid patientId, bool returnSamstemmingItem) {
return Execute(x => x.Undo(vibItemId, patientId, returnSamstemmingItem));}
public VibItemUndoResponse UndoPendingRecallByMessageId(System.Guid patientId, string reseptId) {
return Execute(x => x.UndoPendingRecallByMessageId(patientId, reseptId));}
public DeleteVibResponse DeleteFromVib(System.Guid vibItemId, FM.Common.DataModel.CodedString reason) {
return Execute(x => x.DeleteFromVib(vibItemId, reason));}
public IList<VibItemInfoBase> Accept(System.Collections.Generic.IList<System.Guid> ids, System.Guid patientId, System.Collections.Generic.IList<System.Guid> recallIds) {
return Execute(x => x.Accept(ids, patientId, recallIds));}
public IList<VibItemInfoBase> Reject(System.Collections.Generic.IList<System.Guid> ids, System.Guid patientId, bool rejectImportOnDraftChains) {
return Execute(x => x.Reject(ids, patientId, rejectImportOnDraftChains));}
public FM.Common.DataModel.SamstemmingItem RejectDraftInSamstemming(System.Guid id, System.Guid patientId, bool rejectImportOnDraftChains) {
return Execute(x => x.RejectDraftInSamstemming(id, patientId, rejectImportOnDraftChains));}
/// <summary>
/// For void operations the lambda body is a statement with no value. The call therefore binds to an
/// Execute overload that returns nothing, and no result comes back to the caller.
/// </summary>
public void CreateTemplateFromPrescription(FM.Common.DataModel.PrescriptionTemplateDataAbstract data) {
Execute(x => x.CreateTemplateFromPrescription(data));}
public VibItemInfoBase CreateNewHandelsvarePrescription(System.Guid patientId, FM.Common.ClientServerApi.HandelsvarePrescriptionData prescriptionData) {
return Execute(x => x.CreateNewHandelsvarePrescription(patientId, prescriptionData));}
/// <summary>
/// recallOldVibItem defaults to true. Leaving it out on the concrete proxy forwards true together
/// with the given changeWithoutRenewing value.
/// </summary>
public VibItemInfoBase UpdateHandelsvarePrescription(System.Guid prescriptionId, FM.Common.ClientServerApi.HandelsvarePrescriptionData prescriptionData, bool changeWithoutRenewing, FM.Common.DataModel.PatientItem patient, bool recallOldVibItem = true) {
return Execute(x => x.UpdateHandelsvarePrescription(prescriptionId, prescriptionData, changeWithoutRenewing, patient, recallOldVibItem));}
public void DeleteTemplate(string templateId) {
Execute(x => x.DeleteTemplate(templateId));}
public void UpdateRequestedByDoctorId(System.Guid requestingDoctorId, System.DateTime created, System.Guid patientId, bool isPll, bool testDoctorForPll) {
Execute(x => x.UpdateRequestedByDoctorId(requestingDoctorId, created, patientId, isPll, testDoctorForPll));}
/// <summary>
/// groupByLegemiddelId defaults to false. The items list is passed by reference into the lambda
/// exactly as the caller supplied it.
/// </summary>
public System.Collections.Generic.IList<FM.Common.ClientServerApi.LibItemInfo> PerformCaveCheck(System.Guid patientId, System.Collections.Generic.IList<FM.Common.ClientServerApi.LibItemInfo> items, bool groupByLegemiddelId = false) {
return Execute(x => x.PerformCaveCheck(patientId, items, groupByLegemiddelId));}
public System.Collections.Generic.IList<FM.Common.ClientServerApi.VibItemInfoBase> GetPrescriptionTemplates(VALMEBEX.Common.DataModel.BaseTemplateSearchCriteria criteria) {
return Execute(x => x.GetPrescriptionTemplates(criteria));}
public void UpdateTemplateName(string templateId, string templateName) {
Execute(x => x.UpdateTemplateName(templateId, templateName));}
public void CopyDeliveryRequestFromPrescriptionToSigningQueue(System.Guid patientId, System.Guid vibItemId) {
Execute(x => x.CopyDeliveryRequestFromPrescriptionToSigningQueue(patientId, vibItemId));}
public FM.Common.DataModel.VibItem PersistVibItem(FM.Common.DataModel.VibItem item) {
return Execute(x => x.PersistVibItem(item));}
/// <summary>
/// historyGroupId defaults to null. AcceptProposedChangesToPrescription(vibId, qId, text) therefore
/// forwards (vibId, qId, text, null).
/// </summary>
public VibItemInfoBase AcceptProposedChangesToPrescription(System.Guid vibItemId, System.Guid questionId, string comment, System.Nullable<System.Guid> historyGroupId = default(System.Nullable<System.Guid>)) {
return Execute(x => x.AcceptProposedChangesToPrescription(vibItemId, questionId, comment, historyGroupId));}
public System.Tuple<FM.Common.ClientServerApi.VibItemInfoBase, System.Guid> RejectProposedChangesToPrescription(System.Guid vibItemId, System.Guid questionId, string comment) {
return Execute(x => x.RejectProposedChangesToPrescription(vibItemId, questionId, comment));}
public IList<VibItemInfoBase> LoadDeletedPrescriptions(System.Guid patientId) {
return Execute(x => x.LoadDeletedPrescriptions(patientId));}
public System.Collections.Generic.List<FM.Common.ClientServerApi.VibCompare> GetVibStatusComparison(System.Guid patientId, System.DateTime startDate, System.DateTime endDate) {
return Execute(x => x.GetVibStatusComparison(patientId, startDate, endDate));}
public FM.Common.ClientServerApi.PrescriptionPropertyDiff GetComparablePrescriptionsForDraft(System.Guid id) {
return Execute(x => x.GetComparablePrescriptionsForDraft(id));}
public VibItemInfoBase RegisterDoctorComment(System.Guid vibItemId, string comment) {
return Execute(x => x.RegisterDoctorComment(vibItemId, comment));}
public FM.Common.ClientServerApi.VibItemInfoBase UpdateAnswerComment(System.Guid answerId, string comment, System.Guid vibItemId) {
return Execute(x => x.UpdateAnswerComment(answerId, comment, vibItemId));}
/// <summary>
/// The nullable Guid comes back as Execute returns it. A null result is not turned into Guid.Empty
/// or an exception here.
/// </summary>
public System.Nullable<System.Guid> GetHeadOfChainId(System.Guid historyGroupId) {
return Execute(x => x.GetHeadOfChainId(historyGroupId));}
public System.Guid SetUndoCheckpoint(System.Guid prescriptionId) {
return Execute(x => x.SetUndoCheckpoint(prescriptionId));}
/// <summary>
/// Nine arguments are forwarded positionally. oldPrescriptionId, newPrescriptionId and patientId
/// are all Guid, and recallPrescription, localPrescriprionIsHead, isLibAnsvarlig and linkAsDelivery
/// are all bool. A swap within either group compiles and goes unnoticed by the proxy.
/// </summary>
public LinkInfo LinkToVibItem(System.Guid oldPrescriptionId, System.Guid newPrescriptionId, bool recallPrescription, System.Nullable<System.Guid> questionId, string comment, System.Guid patientId, bool localPrescriprionIsHead, bool isLibAnsvarlig, bool linkAsDelivery) {
return Execute(x => x.LinkToVibItem(oldPrescriptionId, newPrescriptionId, recallPrescription, questionId, comment, patientId, localPrescriprionIsHead, isLibAnsvarlig, linkAsDelivery));}
/// <summary>
/// As with LinkToVibItem, the four bool flags and the three Guid identifiers are forwarded strictly
/// by position. matchedVibItem and listOfLibsInM25 are handed over as the same object references
/// the caller passed.
/// </summary>
public FM.Common.DataModel.LinkOperationInfo LinkInSamstemming(System.Guid oldPrescriptionId, System.Guid newPrescriptionId, FM.Common.DataModel.VibItem matchedVibItem, System.Guid patientId, bool localPrescriptionIsHead, System.Collections.Generic.IList<System.Nullable<System.Guid>> listOfLibsInM25, bool isRegisteringAsLibAnsvarlig, bool preventRecalls, bool updateToReg) {
return Execute(x => x.LinkInSamstemming(oldPrescriptionId, newPrescriptionId, matchedVibItem, patientId, localPrescriptionIsHead, listOfLibsInM25, isRegisteringAsLibAnsvarlig, preventRecalls, updateToReg));}
public VibItemInfoBase LoadLibItemInfoForRemoteItem(System.Xml.Linq.XElement item, System.Guid patientId, FM.Common.DataModel.CodedString state) {
return Execute(x => x.LoadLibItemInfoForRemoteItem(item, patientId, state));}
public System.Collections.Generic.IList<Tuple<System.Guid, string>> GetUndoableVibItemIds(System.Guid patientId) {
return Execute(x => x.GetUndoableVibItemIds(patientId));}
/// <summary>
/// The DeliveryModes value is forwarded as is, without a range or enum-membership check in the
/// proxy.
/// </summary>
public bool UpdateDeliveryMode(System.Guid vibItemId, FM.Common.DataModel.DeliveryModes deliveryMode) {
return Execute(x => x.UpdateDeliveryMode(vibItemId, deliveryMode));}
public VibItemInfoBase UpdateM253DeliveryModeChangesToSeen(System.Guid vibItemId, System.Guid patientId) {
return Execute(x => x.UpdateM253DeliveryModeChangesToSeen(vibItemId, patientId));}
public VibItem GetLastValidAkDosing(System.Guid historyId) {
return Execute(x => x.GetLastValidAkDosing(historyId));}
/// <summary>
/// includeNotInVib defaults to true and vibItemId to null. ValidateSingleReseptIdUniqueness("x",
/// false) on this type forwards ("x", false, true, null).
/// </summary>
public bool ValidateSingleReseptIdUniqueness(System.String reseptId, bool includeDeleted, bool includeNotInVib = true, System.Nullable<System.Guid> vibItemId = null) {
return Execute(x => x.ValidateSingleReseptIdUniqueness(reseptId, includeDeleted, includeNotInVib, vibItemId));}
public IList<MessageNode> LoadPrescriptionAndDeliveryInfoForPrescription(System.Guid vibItemId, System.Guid patientId) {
return Execute(x => x.LoadPrescriptionAndDeliveryInfoForPrescription(vibItemId, patientId));}
/// <summary>
/// publicId may be null. It is forwarded alongside the required id without any check.
/// </summary>
public MessagePreviewInfo GetMsgHead(System.Guid id, System.Nullable<System.Guid> publicId) {
return Execute(x => x.GetMsgHead(id, publicId));}
public MessagePreviewInfo GetMsgHeadByPrescriptionRfId(System.String id) {
return Execute(x => x.GetMsgHeadByPrescriptionRfId(id));}
public XElement GetSisteUtlevering(System.Guid id) {
return Execute(x => x.GetSisteUtlevering(id));}
public FM.Common.DataModel.SamstemmingItem LinkExternalToLocalVibItemByMsgId(System.Guid patientId, System.Guid localPrescriptionId, System.String externalRfId) {
return Execute(x => x.LinkExternalToLocalVibItemByMsgId(patientId, localPrescriptionId, externalRfId));}
public FM.Common.DataModel.SamstemmingItem AcceptDraftInSamstemming(System.Guid id, System.Guid patientId, bool recallPreviousItem) {
return Execute(x => x.AcceptDraftInSamstemming(id, patientId, recallPreviousItem));}
public FM.Common.DataModel.SamstemmingItem CreateNewTreatmentFromVibItemInChain(System.Guid vibItemId, System.Guid treatmentId) {
return Execute(x => x.CreateNewTreatmentFromVibItemInChain(vibItemId, treatmentId));}
public VibItemUndoResponse UndoPreviouslyCreatedTreatmentInSamstemming(System.Guid vibItemId, System.Guid undoableParentVibItemId) {
return Execute(x => x.UndoPreviouslyCreatedTreatmentInSamstemming(vibItemId, undoableParentVibItemId));}
/// <summary>
/// SamstemmingItem is passed by reference into the lambda. The proxy neither validates it nor reads
/// any of its members.
/// </summary>
public void SeponateRemotePrescription(SamstemmingItem item, System.Guid patientId) {
Execute(x => x.SeponateRemotePrescription(item, patientId));}
public void UpdateTreatmentExternalId(System.Guid treatmentId, System.Nullable<System.Guid> externalid) {
Execute(x => x.UpdateTreatmentExternalId(treatmentId, externalid));}
/// <summary>
/// DisableUndo and the two RemoveLocalLib methods take List rather than IList, so callers holding
/// only an IList must convert before calling.
/// </summary>
public void DisableUndo(System.Collections.Generic.List<System.Guid> linkedIds) {
Execute(x => x.DisableUndo(linkedIds));}
public VibItemInfoBase Discard(System.Guid reseptId, System.String recallReason) {
return Execute(x => x.Discard(reseptId, recallReason));}
/// <summary>
/// forKjLookup and comment are forwarded with the id list in declared order, and the
/// RemoveLocalLibResult is returned as Execute yields it.
/// </summary>
public RemoveLocalLibResult RemoveLocalLib(System.Collections.Generic.List<System.Guid> vibItemIds, System.String comment, System.Guid patientId, bool forKjLookup) {
return Execute(x => x.RemoveLocalLib(vibItemIds, comment, patientId, forKjLookup));}
public RemoveLocalLibResult RemoveAndLinkLocalLib(System.Collections.Generic.List<RemoveAndLinkIdInfo> ids, System.String comment, System.Guid patientId, bool forKjLookup) {
return Execute(x => x.RemoveAndLinkLocalLib(ids, comment, patientId, forKjLookup));}
public System.String CancelPatientDischarge(System.Guid patientId) {
return Execute(x => x.CancelPatientDischarge(patientId));}
/// <summary>
/// Void call: the DischargeState value goes to the service and nothing is returned to the caller.
/// </summary>
public void UpdateDischargeState(System.Guid prescriptionId, DischargeState dischargeState) {
Execute(x => x.UpdateDischargeState(prescriptionId, dischargeState));}
public SamstemmingItem UpdateInVibFlag(System.Guid vibItemId, System.Boolean inVib) {
return Execute(x => x.UpdateInVibFlag(vibItemId, inVib));}
public SamstemmingItem RemoveDischargeSeponation(System.Guid vibItemId) {
return Execute(x => x.RemoveDischargeSeponation(vibItemId));}
public PatientDischarge CompletePatientDischarge(System.Guid patientId) {
return Execute(x => x.CompletePatientDischarge(patientId));}
/// <summary>
/// The stop date is forwarded as given. The proxy does no comparison against today or against the
/// prescription's own dates.
/// </summary>
public TreatmentEditKurStopInfo SetStopDateForEndOfKur(System.Guid prescriptionId, System.DateTime stopDate) {
return Execute(x => x.SetStopDateForEndOfKur(prescriptionId, stopDate));}
public SamstemmingItem CancelPatientDischargeForItem(System.Guid patientId, System.Guid prescriptionId) {
return Execute(x => x.CancelPatientDischargeForItem(patientId, prescriptionId));}
/// <summary>
/// patientId comes before prescriptionId here, as it does in CancelPatientDischargeForItem. Both
/// are Guid, so the order must be kept by hand.
/// </summary>
public FM.Common.DataModel.SamstemmingItem LoadLastNonDraftInDraftChain(System.Guid patientId, System.Guid prescriptionId) {
return Execute(x => x.LoadLastNonDraftInDraftChain(patientId, prescriptionId));}
}
}

#pragma warning restore 1591
