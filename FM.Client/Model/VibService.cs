/*
 * Exposes prescription operations to the client by forwarding each call to the IWcfVibService held
 * in a readonly field, never calling it directly but wrapping the call in a lambda that a helper
 * inherited from ModelServiceBase runs. Methods that take an Action callback hand the lambda and
 * the callback to ExecuteAsync and return nothing themselves. Methods that return a value use
 * ExecuteAsyncAndWaitForReturn and pass its result straight back. A few pass typed message
 * objects, which are reduced to their Untyped form first. No state is shared besides the service
 * reference, so calls may come in any order.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dosering = FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering;
using EkspAnm = FM.Common.DataModel.M1.V2013_10_08.EkspAnm;
using Organisation = FM.Common.DataModel.MsgHead.V2006_05_24.Organisation;
using SisteUtlevering = FM.Common.DataModel.M25.V2013_10_08.SisteUtlevering;
using VALMEBEX.Common.DataModel;

namespace FM.Client.Model
{
	/// <summary>
	/// Most members forward to a service method of the same name with the arguments unchanged. The
	/// exceptions are noted where they occur: renamed targets, constant arguments the caller cannot
	/// set, and typed-to-untyped conversions.
	/// </summary>
	public class VibService : ModelServiceBase, IVibService
	{
		/// <summary>
		/// Set once in the constructor and never reassigned. There is no null check, so a null
		/// service would only fail when a wrapped lambda first runs, not at construction.
		/// </summary>
		private readonly IWcfVibService service;

		/// <summary>
		/// Takes the service through its interface, so any IWcfVibService implementation can be
		/// supplied in its place.
		/// </summary>
		public VibService(IWcfVibService service)
		{
			this.service = service;
		}

		/// <summary>
		/// This call passes false as the third ExecuteAsync argument, while every other
		/// callback-style method in this class passes true. Each tuple pairs a Guid with a string
		/// exactly as the service returns them.
		/// </summary>
		public void GetUndoableVibItemIds(Guid patientId, Action<IResult<IList<Tuple<Guid, string>>>> callback)
		{
			ExecuteAsync(
				() => service.GetUndoableVibItemIds(patientId),
				callback,
				false);
		}

		/// <summary>
		/// The service's second argument is fixed to true here, so callers of this method cannot
		/// choose the other value.
		/// </summary>
		public void LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(Guid patientId, Action<IResult<IEnumerable<VibItemInfoBase>>> callback)
		{
			ExecuteAsync(
				() => service.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(patientId, true),
				callback,
				true);
		}

		public void LoadHistoryLibItemInfoForPatient(Guid patientId, Action<IResult<IEnumerable<LibItemInfo>>> callback)
		{
			ExecuteAsync(
				() => service.LoadHistoryLibItemInfoForPatient(patientId),
				callback,
				true);
		}

		public void LoadActiveAndStoppedNibItemsInfoForPatient(Guid patientId, Action<IResult<IEnumerable<NibItemInfo>>> callback)
		{
			ExecuteAsync(
				() => service.LoadActiveAndStoppedNibItemsInfoForPatient(patientId),
				callback,
				true);
		}

		public void LoadActiveAndStoppedFibItemsInfoForPatient(Guid patientId, Action<IResult<IEnumerable<FibItemInfo>>> callback)
		{
			ExecuteAsync(
				() => service.LoadActiveAndStoppedFibItemsInfoForPatient(patientId),
				callback,
				true);
		}

		/// <summary>
		/// Returns an IList rather than an IEnumerable, unlike the other Load methods that report
		/// through a callback.
		/// </summary>
		public void LoadDistinctVibItemsForMedication(Guid patientId, ILegemiddel medication, Guid? freeTextMedicationId, Guid? preparationId, Action<IResult<IList<LibItemInfo>>> callback)
		{
			// Branching here keeps medication.UnTyped from being read when medication is null; the
			// two branches differ only in the second service argument.
			if (medication == null)
			{
				// With no medication, null goes to the service and only the free-text and
				// preparation ids, if any, remain to identify the medication.
				ExecuteAsync(
					()=> service.LoadDistinctVibItemsForMedication(patientId, null, freeTextMedicationId, preparationId),
					callback,
					true);
			}
			else
			{
				// The UnTyped value is read inside the lambda, so it is taken when the wrapped
				// call runs rather than at this line.
				ExecuteAsync(
					() => service.LoadDistinctVibItemsForMedication(patientId, medication.UnTyped, freeTextMedicationId, preparationId),
					callback,
					true);
			}
		}

		/// <summary>
		/// Blocking form that returns the service's LinkInfo; all five arguments, including both
		/// flags, pass through unchanged.
		/// </summary>
		public LinkInfo CreateNewVibItem(Guid patientId, MedicationPrescriptionData vibItemData, IList<Guid> discontinuationIds, bool recallOldVibItem, bool linkToLocalBeforePersisting)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.CreateNewVibItem(patientId, vibItemData, discontinuationIds, recallOldVibItem, linkToLocalBeforePersisting),
				true);
		}

		public VibItemInfoBase CreateNewHandelsvarePrescription(Guid patientId, HandelsvarePrescriptionData prescriptionData)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.CreateNewHandelsvarePrescription(patientId, prescriptionData),
				true);
		}

		/// <summary>
		/// recallOldVibItem defaults to true here and is forwarded as given, so callers that omit
		/// it get that value at the service.
		/// </summary>
		public VibItemInfoBase UpdateHandelsvarePrescription(Guid prescriptionId, HandelsvarePrescriptionData prescriptionData, bool changeWithoutRenewing, PatientItem patient, bool recallOldVibItem = true)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.UpdateHandelsvarePrescription(prescriptionId, prescriptionData, changeWithoutRenewing, patient, recallOldVibItem),
				true);
		}

		/// <summary>
		/// The service takes one more boolean than this method exposes, and it is always sent as
		/// false.
		/// </summary>
		public void StopPrescription(Guid vibItemId, string reason, CodedString codedReason, DateTime stopDate, bool recallFromRf, Guid patientId, bool updateApprovedBy, Action<IResult<StopResult>> callback)
		{
			ExecuteAsync(
				() => service.StopPrescription(vibItemId, reason, codedReason, stopDate, recallFromRf, patientId, updateApprovedBy, false),
				callback,
				true);
		}

		/// <summary>
		/// Same stop parameters as StopPrescription plus the id of the question to reject, and no
		/// fixed trailing argument; the callback receives the updated VibItemInfoBase instead of a
		/// StopResult.
		/// </summary>
		public void StopAndRejectPrescription(Guid vibItemId, string reason, CodedString codedReason, DateTime stopDate, bool recallFromRf, Guid patientId, bool updateApprovedBy, Guid idOfQuestionToReject, Action<IResult<VibItemInfoBase>> callback)
		{
			ExecuteAsync(
				() => service.StopAndRejectPrescription(vibItemId, reason, codedReason, stopDate, recallFromRf, patientId, updateApprovedBy, idOfQuestionToReject),
				callback,
				true);
		}

		/// <summary>
		/// The result tuple holds two VibItemInfoBase values around a bool, as produced by the
		/// service. Organisation and dosering inputs are converted to untyped forms before the
		/// call; all other arguments pass through unchanged.
		/// </summary>
		public System.Tuple<VibItemInfoBase, bool, VibItemInfoBase> RenewPrescriptionWithoutChange(VibItemInfoBase oldPrescription, bool convertToElectronicOrPrintoutPrescription, CV refHjemmel, string reason, Guid? responsibleDoctorId, IList<Guid> discontinuationIds, Organisation organisationReponsible, Guid patientId, bool copyDeliveryRequestFromSigningQueue, IList<Dosering> doserings, DateTime? stopDate, bool unlockPrescription)
		{
			// A null organisation stays null rather than being dereferenced.
			var untypedOrganisation = organisationReponsible != null ? organisationReponsible.Untyped : null;
			// Null and empty both become null. For example, two Dosering entries give a
			// two-element list of their Untyped values, while zero entries give null, not an empty
			// list.
			var doseringList = (doserings != null && doserings.Count > 0) ? doserings.Select(item => item.Untyped).ToList() : null;
			
			// The lambda captures the converted locals, so the conversion work is done once, on
			// the calling thread, before the service call.
			return ExecuteAsyncAndWaitForReturn(
				() => service.RenewPrescriptionWithoutChange(oldPrescription, convertToElectronicOrPrintoutPrescription, refHjemmel, reason, responsibleDoctorId, discontinuationIds, untypedOrganisation, patientId, copyDeliveryRequestFromSigningQueue, doseringList, stopDate, unlockPrescription),
				true);
		}

		/// <summary>
		/// treatPrescriptionAsTemplate is passed by name, so the service call keeps working if its
		/// other optional parameters are reordered.
		/// </summary>
		public VibItem ClonePrescriptionForRenewal(Guid prescriptionId, bool treatPrescriptionAsTemplate = false)
		{
			// Only the template flag is left to the caller; the service's defaults apply to the rest.
			return ExecuteAsyncAndWaitForReturn(
				()=> service.ClonePrescriptionForRenewal(prescriptionId, treatPrescriptionAsTemplate: treatPrescriptionAsTemplate),
				true);
		}

		/// <summary>
		/// This callback overload always sends includeRemoved as false; use the blocking overload
		/// below to choose it.
		/// </summary>
		public void GetVibItem(Guid vibItemId, Action<IResult<VibItem>> callback)
		{
			ExecuteAsync(
				() => service.GetVibItem(vibItemId, false),
				callback,
				true);
		}

		/// <summary>
		/// Blocking overload of GetVibItem that lets the caller decide whether removed items are
		/// included.
		/// </summary>
		public VibItem GetVibItem(Guid vibItemId, bool includeRemoved)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.GetVibItem(vibItemId, includeRemoved),
				true);
		}

		public VibItemInfoBase GetVibItemInfo(Guid vibItemId, Guid patientId, bool includeRemoved)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.GetVibItemInfo(vibItemId, patientId, includeRemoved),
				true);
		}

		/// <summary>
		/// The id list goes to the service as given; no copy or null check is made here.
		/// </summary>
		public IList<VibItemInfoBase> GetVibItemsInfo(IList<Guid> vibItemIds, Guid patientId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.GetVibItemsInfo(vibItemIds, patientId), 
				true);
		}

		/// <summary>
		/// Sends an already loaded VibItem to the service and returns the info built from it.
		/// </summary>
		public VibItemInfoBase GetVibItemInfoFromVibItem(VibItem vibItem, Guid patientId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.GetVibItemInfoFromVibItem(vibItem, patientId),
				true);
		}

		/// <summary>
		/// itemProposedToRecall is optional and sits after the callback, so existing callers that
		/// leave it out send false.
		/// </summary>
		public void Recall(Guid vibItemId, string recallReason, Guid patientId, bool isPatientPll, Action<IResult<VibItemInfoBase>> callback, bool itemProposedToRecall = false)
		{
			ExecuteAsync(
				() => service.Recall(vibItemId, recallReason, patientId, isPatientPll, itemProposedToRecall),
				callback,
				true);
		}

		/// <summary>
		/// Identifies the prescription by its string resept id instead of a Guid.
		/// </summary>
		public VibItemInfoBase RecallByMsgId(Guid patientId, string reseptId, string recallReason)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.RecallByMsgId(patientId, reseptId, recallReason),
				true);
		}

		/// <summary>
		/// Forwards to the service's ImportPrescriptions; the method name differs but the arguments
		/// keep their order.
		/// </summary>
		public void ImportToVib(Guid? responsibleDoctorId, IList<ImportItem> importItems, Guid patientId, bool localUserIsLibAnsvarlig, Action<IResult<IList<VibItemInfoBase>>> callback)
		{
			ExecuteAsync(
				() => service.ImportPrescriptions(responsibleDoctorId, importItems, patientId,localUserIsLibAnsvarlig),
				callback,
				true);
		}

		/// <summary>
		/// reloadLibItem is forwarded so the service decides whether to use the passed item as is
		/// or load it again.
		/// </summary>
		public SamstemmingItem ConvertToSamstemmingItem(LibItemInfo libItem, bool reloadLibItem)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.ConvertToSamstemmingItem(libItem, reloadLibItem),
				true);
		}

		public SamstemmingItem LoadSamstemmingItem(Guid vibItemId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.LoadSamstemmingItem(vibItemId),
				true);
		}

		/// <summary>
		/// ToList runs inside the lambda, so ids is copied into a List when the wrapped call runs;
		/// a null ids throws ArgumentNullException at that point, not here.
		/// </summary>
		public void Remove(IList<Guid> ids, Action<IResult<bool>> callback)
		{
			ExecuteAsync(
				() => service.Remove(ids.ToList()),
				callback,
				true);
		}

		/// <summary>
		/// deliveryRequest is reduced to its Untyped form inside the lambda, so a null request
		/// raises NullReferenceException only when the wrapped call runs.
		/// </summary>
		public void SaveDeliveryRequest(Guid patientId, EkspAnm deliveryRequest, IDeliveryAgent deliveryAgent, Action<IResult<bool>> callback)
		{
			ExecuteAsync(
				() => service.SaveDeliveryRequest(patientId, deliveryRequest.Untyped, deliveryAgent),
				callback,
				true);
		}

		/// <summary>
		/// Uses the ExecuteAsyncAndWaitForReturn overload without the boolean argument, and
		/// discards any returned value.
		/// </summary>
		public void CopyDeliveryRequestFromPrescriptionToSigningQueue(Guid patientId, Guid vibItemId)
		{
			ExecuteAsyncAndWaitForReturn(
				() => service.CopyDeliveryRequestFromPrescriptionToSigningQueue(patientId, vibItemId));
		}
		
		public void RemoveDeliveryRequest(Guid patientId, Action<IResult<bool>> callback)
		{
			ExecuteAsync(
				() => service.RemoveDeliveryRequest(patientId),
				callback,
				true);
		}

		/// <summary>
		/// The callback receives a pair of VibItemUndoResponse values as returned by the service.
		/// </summary>
		public void Undo(Guid vibItemId, Guid patientId, bool returnSamstemmingItem, Action<IResult<System.Tuple<VibItemUndoResponse, VibItemUndoResponse>>> callback)
		{
			ExecuteAsync(
				() => service.Undo(vibItemId, patientId, returnSamstemmingItem), 
				callback, 
				true);
		}

		/// <summary>
		/// Blocking undo that targets a pending recall by its string resept id rather than by a
		/// VibItem id.
		/// </summary>
		public VibItemUndoResponse UndoPendingRecallByMessageId(Guid patientId, string reseptId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.UndoPendingRecallByMessageId(patientId, reseptId), 
				true);
		}

		public DeleteVibResponse DeleteFromVib(Guid vibItemId, CodedString reason)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.DeleteFromVib(vibItemId, reason),
				true);
		}

		public IList<VibItemInfoBase> LoadDeletedPrescriptions(Guid patientId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.LoadDeletedPrescriptions(patientId),
				true);
		}

		/// <summary>
		/// Both dates go to the service unchanged; this method does not check that startDate
		/// precedes endDate.
		/// </summary>
		public List<VibCompare> GetVibStatusComparison(Guid patientId, DateTime startDate, DateTime endDate)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.GetVibStatusComparison(patientId, startDate, endDate),
				true);
		}

		/// <summary>
		/// Forwards to ChangeVibItem; patientId is nullable here and passed through as null when
		/// absent.
		/// </summary>
		public VibItemInfoBase ChangeVibitem(Guid vibItemId, MedicationPrescriptionData vibItemData, IList<Guid> discontinuationIds, Guid? patientId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.ChangeVibItem(vibItemId, vibItemData, discontinuationIds, patientId),
				true);
		}

		/// <summary>
		/// List overload: forwards to the service's Accept and returns the resulting items.
		/// </summary>
		public IList<VibItemInfoBase> Accept(IList<Guid> ids, Guid patientId, IList<Guid> recallIds)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.Accept(ids, patientId, recallIds),
				true);
		}

		/// <summary>
		/// Single-id overload: forwards to AcceptDraftInSamstemming and returns a SamstemmingItem
		/// rather than a list.
		/// </summary>
		public SamstemmingItem Accept(Guid id, Guid patientId, bool recallPreviousItem)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.AcceptDraftInSamstemming(id, patientId, recallPreviousItem),
				true);
		}

		/// <summary>
		/// List overload forwarding to the service's Reject.
		/// </summary>
		public IList<VibItemInfoBase> Reject(IList<Guid> ids, Guid patientId, bool rejectImportOnDraftChains)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.Reject(ids, patientId, rejectImportOnDraftChains),
				true);
		}

		/// <summary>
		/// Single-id overload forwarding to RejectDraftInSamstemming.
		/// </summary>
		public SamstemmingItem Reject(Guid id, Guid patientId, bool rejectImportOnDraftChains)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.RejectDraftInSamstemming(id, patientId, rejectImportOnDraftChains),
				true);
		}
		/// <summary>
		/// Uses the ExecuteAsyncAndWaitForReturn overload without the boolean argument.
		/// </summary>
		public void DeleteTemplate(string templateId)
		{
			ExecuteAsyncAndWaitForReturn(
				() => service.DeleteTemplate(templateId));
		}
		/// <summary>
		/// Goes through ExecuteAsyncAction rather than the two helpers used elsewhere, and returns
		/// no result to the caller.
		/// </summary>
		public void UpdateRequestedByDoctorId(Guid requestingDoctorId, DateTime created, Guid patientId, bool isPll, bool testDoctorForPll)
		{
			ExecuteAsyncAction(
				() => service.UpdateRequestedByDoctorId(requestingDoctorId, created, patientId, isPll, testDoctorForPll));
		}

		/// <summary>
		/// The service's third argument is fixed to false; the callback receives the list the
		/// service returns.
		/// </summary>
		public void PerformCaveCheck(Guid patientId, IList<LibItemInfo> items, Action<IResult<IList<LibItemInfo>>> callback)
		{
			ExecuteAsync(
				() => service.PerformCaveCheck(patientId, items, false),
				callback,
				true);
		}

		/// <summary>
		/// Also uses ExecuteAsyncAction, so nothing from the service is returned.
		/// </summary>
		public void CreateTemplateFromPrescription(PrescriptionTemplateDataAbstract data)
		{
			ExecuteAsyncAction(
				() => service.CreateTemplateFromPrescription(data));
		}
		
		public void GetPrescriptionTemplates(BaseTemplateSearchCriteria criteria, Action<IResult<IList<VibItemInfoBase>>> callback)
		{
			ExecuteAsync(
				() => service.GetPrescriptionTemplates(criteria),
				callback, 
				true);
		}

		public void UpdateTemplateName(string templateId, string templateName)
		{
			ExecuteAsyncAndWaitForReturn(
				() => service.UpdateTemplateName(templateId, templateName));
		}

		/// <summary>
		/// Returns the VibItem the service gives back, which callers should use in place of the one
		/// they passed.
		/// </summary>
		public VibItem PersistVibItem(VibItem item)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.PersistVibItem(item),
				true);
		}

		public VibItemInfoBase AcceptProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment, Guid? historyGroupId = null)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.AcceptProposedChangesToPrescription(vibItemId, questionId, comment, historyGroupId),
				true);
		}

		public Tuple<VibItemInfoBase, Guid> RejectProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.RejectProposedChangesToPrescription(vibItemId, questionId, comment),
				true);
		}

		public VibItemInfoBase RegisterDoctorComment(Guid treatmentId, string comment)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.RegisterDoctorComment(treatmentId, comment),
				true);
		}

		public VibItemInfoBase UpdateAnswerComment(Guid answerId, string comment, Guid vibItemId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.UpdateAnswerComment(answerId, comment, vibItemId),
				true);
		}

		public Guid? GetHeadOfChainId(Guid prescriptionId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.GetHeadOfChainId(prescriptionId),
				true);
		}

		/// <summary>
		/// Returns the Guid produced by the service for the checkpoint.
		/// </summary>
		public Guid SetUndoCheckpoint(Guid prescriptionId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.SetUndoCheckpoint(prescriptionId), 
				true);
		}
        
		/// <summary>
		/// Callback overload that links through the service's LinkToVibItem, with question, comment
		/// and delivery options.
		/// </summary>
		public void LinkToVibItem(Guid oldPrescriptionId, Guid newPrescriptionId, bool recallPrescription, Guid? questionId, string comment, Guid patientId, bool localPrescriptionIsHead, bool isLibAnsvarlig, bool linkAsDelivery, Action<IResult<LinkInfo>> callback)
		{
			ExecuteAsync(
				() => service.LinkToVibItem(oldPrescriptionId, newPrescriptionId, recallPrescription, questionId, comment, patientId, localPrescriptionIsHead, isLibAnsvarlig, linkAsDelivery),
				callback, 
				true);
		}

		/// <summary>
		/// This overload calls LinkInSamstemming instead, always sends false as its second-to-last
		/// argument, and forwards updateToReg, which defaults to false.
		/// </summary>
		public LinkOperationInfo LinkToVibItem(Guid oldPrescriptionId, Guid newPrescriptionId, VibItem matchedVibItem, Guid patientId, bool localPrescriptionIsHead, IList<Guid?> listOfLibsInM25,bool isRegisteringAsLibAnsvarlig, bool updateToReg = false)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.LinkInSamstemming(oldPrescriptionId, newPrescriptionId, matchedVibItem, patientId, localPrescriptionIsHead, listOfLibsInM25, isRegisteringAsLibAnsvarlig, false, updateToReg), 
				true);
		}
		
		public SamstemmingItem LinkExternalToLocalVibItemByMsgId(Guid patientId, Guid localPrescriptionId, string externalRfId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.LinkExternalToLocalVibItemByMsgId(patientId, localPrescriptionId, externalRfId), 
				true);
		}

		/// <summary>
		/// Passes the raw XElement and the coded state to the service without inspecting them.
		/// </summary>
		public VibItemInfoBase LoadLibItemInfoForRemoteItem(XElement item, Guid patientId, CodedString state)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.LoadLibItemInfoForRemoteItem(item, patientId, state),
				true);
		}

		public bool UpdateDeliveryMode(Guid vibItemId, DeliveryModes deliveryMode)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.UpdateDeliveryMode(vibItemId, deliveryMode), true);
		}

		public VibItemInfoBase UpdateM253DeliveryModeChangesToSeen(Guid vibItemId, Guid patientId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.UpdateM253DeliveryModeChangesToSeen(vibItemId, patientId),
				true);
		}

		public VibItem GetLastValidAkDosing(Guid historyId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.GetLastValidAkDosing(historyId), true);
		}

		/// <summary>
		/// includeNotInVib defaults to true and vibItemId to null; all four values reach the
		/// service as given.
		/// </summary>
		public bool ValidateSingleReseptIdUniqueness(string reseptId, bool includeDeleted, bool includeNotInVib = true, Guid? vibItemId = null)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.ValidateSingleReseptIdUniqueness(reseptId, includeDeleted, includeNotInVib, vibItemId), true);
		}

		public IList<MessageNode> LoadPrescriptionAndDeliveryInfoForPrescription(Guid vibItemId, Guid patientId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.LoadPrescriptionAndDeliveryInfoForPrescription(vibItemId, patientId),
				true);
		}

		public MessagePreviewInfo GetMsgHead(Guid id, Guid? publicId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.GetMsgHead(id, publicId),
				true);
		}

		public MessagePreviewInfo GetMsgHeadByPrescriptionRfId(string id)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.GetMsgHeadByPrescriptionRfId(id),
				true);
		}

		/// <summary>
		/// The cast converts the service's return value to the typed SisteUtlevering alias imported
		/// at the top of the file.
		/// </summary>
		public SisteUtlevering GetSisteUtlevering(Guid id)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => (SisteUtlevering)service.GetSisteUtlevering(id),
				true);
		}

		public SamstemmingItem CreateNewTreatmentFromVibItemInChain(Guid vibItemId, Guid treatmentId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.CreateNewTreatmentFromVibItemInChain(vibItemId, treatmentId),
				true);
		}

		public VibItemUndoResponse UndoPreviouslyCreatedTreatmentInSamstemming(Guid vibItemId, Guid undoableParentVibItemId)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.UndoPreviouslyCreatedTreatmentInSamstemming(vibItemId, undoableParentVibItemId),
				true);
		}

		/// <summary>
		/// Uses the overload without the boolean argument, and any result is dropped.
		/// </summary>
		public void SeponateRemotePrescription(SamstemmingItem item, Guid patientId)
		{
			ExecuteAsyncAndWaitForReturn(
				() => service.SeponateRemotePrescription(item, patientId));
		}

		/// <summary>
		/// Overload without the boolean argument; a null externalid is forwarded as null.
		/// </summary>
		public void UpdateTreatmentExternalId(Guid treatmentId, Guid? externalid)
		{
			ExecuteAsyncAndWaitForReturn(
				() => service.UpdateTreatmentExternalId(treatmentId, externalid));
		}

		/// <summary>
		/// Overload without the boolean argument, taking a concrete List of ids.
		/// </summary>
		public void DisableUndo(List<Guid> linkedIds)
		{
			ExecuteAsyncAndWaitForReturn(
				() => service.DisableUndo(linkedIds));
		}

		public VibItemInfoBase Discard(Guid reseptId, string recallReason)
		{
			return ExecuteAsyncAndWaitForReturn(
				() => service.Discard(reseptId, recallReason),
				true);
		}

		/// <summary>
		/// Forwards the id list, comment and forKjLookup flag to the service and returns its
		/// RemoveLocalLibResult as is.
		/// </summary>
		public RemoveLocalLibResult RemoveLocalLib(List<Guid> vibItemIds, string comment, Guid patientId, bool forKjLookup)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.RemoveLocalLib(vibItemIds, comment, patientId, forKjLookup),
				true);
		}

		/// <summary>
		/// Same as RemoveLocalLib but takes id pairs and forwards to RemoveAndLinkLocalLib.
		/// </summary>
		public RemoveLocalLibResult RemoveAndLinkLocalLib(List<RemoveAndLinkIdInfo> removeForPairs, string comment, Guid patientId, bool forKjLookup)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.RemoveAndLinkLocalLib(removeForPairs, comment, patientId, forKjLookup),
				true);
		}

		/// <summary>
		/// Callback form of CancelPatientDischarge below; both call the same service method and
		/// differ only in the helper used.
		/// </summary>
		public void CancelPatientDischargeAsync(Guid patientId, Action<IResult<string>> callback)
		{
			ExecuteAsync(() => service.CancelPatientDischarge(patientId), callback, true);
		}

		/// <summary>
		/// Blocking form; returns the service's string result directly.
		/// </summary>
		public string CancelPatientDischarge(Guid patientId)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.CancelPatientDischarge(patientId), true);
		}

		/// <summary>
		/// Overload without the boolean argument; nothing is returned.
		/// </summary>
		public void UpdateDischargeState(Guid prescriptionId, DischargeState dischargeState)
		{
			ExecuteAsyncAndWaitForReturn(() => service.UpdateDischargeState(prescriptionId, dischargeState));
		}

		public SamstemmingItem UpdateInVibFlag(Guid vibItemId, bool inVib)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.UpdateInVibFlag(vibItemId, inVib), true);
		}

		public SamstemmingItem RemoveDischargeSeponation(Guid vibItemId)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.RemoveDischargeSeponation(vibItemId), true);
		}

		/// <summary>
		/// Returns the PatientDischarge the service produces for the patient.
		/// </summary>
		public PatientDischarge CompletePatientDischarge(Guid patientId)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.CompletePatientDischarge(patientId), true);
		}

		/// <summary>
		/// Forwards the stop date unchanged and returns the service's TreatmentEditKurStopInfo.
		/// </summary>
		public TreatmentEditKurStopInfo SetStopDateForEndOfKur(Guid prescriptionId, DateTime stopDate)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.SetStopDateForEndOfKur(prescriptionId, stopDate), true);
		}

		public SamstemmingItem CancelPatientDischargeForItem(Guid patientId, Guid prescriptionId)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.CancelPatientDischargeForItem(patientId, prescriptionId), true);
		}
		
		/// <summary>
		/// Returns the SamstemmingItem the service selects for the given patient and prescription.
		/// </summary>
		public SamstemmingItem LoadLastNonDraftInDraftChain(Guid patientId, Guid prescriptionId)
		{
			return ExecuteAsyncAndWaitForReturn(() => service.LoadLastNonDraftInDraftChain(patientId, prescriptionId), true);
		}
	}
}
