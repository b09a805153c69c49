/*
 * Sends a validated, signature-checked M251 message to a prescription web service and reconciles
 * local state with the outcome. A success removes duplicate M25 prescriptions, marks M252 inbox
 * items read, registers the message and clears multidose questions on handled medication items. A
 * failure makes the code reset external IDs of items the web service did not take. Validation runs
 * before the try block, so its exceptions reach the caller, while any later exception is only
 * recorded on the returned response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M251.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Resept;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// Holds no state of its own beyond the injected collaborators, so one instance can serve calls
    /// for different patients.
    /// </summary>
    public class M251Sender : IM251Sender
    {
        private readonly IMsgHeadValidator validator;
        private readonly IReseptformidlerWebService webService;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemWrapper;
        private readonly IPatientRepository patientRepository;
        private readonly IInboxRepository inboxRepository;

        public M251Sender(IMsgHeadValidator validator, IReseptformidlerWebService webService, IM25MessagesRepository m25MessagesRepository, IVibItemRepository vibItemRepository, IWrapVibItemsIntoVibItemInfo vibItemWrapper, IPatientRepository patientRepository, IInboxRepository inboxRepository)
        {
            this.validator = validator;
            this.webService = webService;
            this.m25MessagesRepository = m25MessagesRepository;
            this.vibItemRepository = vibItemRepository;
            this.vibItemWrapper = vibItemWrapper;
            this.patientRepository = patientRepository;
            this.inboxRepository = inboxRepository;
        }

        /// <summary>
        /// Returns a response that gathers web-service errors, the wrapped medication items updated
        /// here and any technical error text.
        /// </summary>
        public M251Response ProcessAndSendM251(MsgHead m251, Guid patientId)
        {
            validator.AssertIsValid(m251);
            validator.AssertSignature(m251);
            var response = new M251Response();
            // The same ID is passed to the web service and later used to register the message
            // locally, which links the two records.
            var messageId = SequentialGuid.NewGuid();
            var successfullySentToResept = false;
            try
            {
                var wsResponse = webService.ProcessM251(m251, messageId);
                // Counts as success when the receipt status is Ok or every error is
                // MessageAlreadyReceived, including when there are no errors. Errors
                // [MessageAlreadyReceived] give success, and [MessageAlreadyReceived, X] do not.
                successfullySentToResept = wsResponse.AppRec != null && (wsResponse.AppRec.Status == AppRecStatus.Ok || wsResponse.AppRec.Error.Count(x => x != EReseptErrorCodes.MessageAlreadyReceived) == 0);

                if (wsResponse.AppRec != null)
                {
                    // When any other error exists, all errors are copied, including
                    // MessageAlreadyReceived. An Ok status with such errors still reports them.
                    if (wsResponse.AppRec.Error.Any(x => x != EReseptErrorCodes.MessageAlreadyReceived))
                        wsResponse.AppRec.Error.ToList().ForEach(response.AddError);
                }

                if (successfullySentToResept)
                {
                    // Points the patient's parent reference at the MsgId of the message just sent.
                    patientRepository.UpdatePatientRefToParent(patientId, m251.MsgInfo.MsgId);
                    patientRepository.SetPatientPendingAction(patientId, PatientPendingActions.LibSamstemming, false);

                    m25MessagesRepository.DeleteM25DuplicatePrescriptionsForPatient(patientId);

                    inboxRepository.MarkItemsAsReadBySubject(patientId, new List<CodedString> { MailBoxItemSubject.M252Received });

                    var legemidlerIBruk = m251.FindSingleDocument<LegemidlerIBruk>();

                    if (legemidlerIBruk?.EnkeltoppforingLIB != null && legemidlerIBruk.EnkeltoppforingLIB.Any())
                    {
                        legemidlerIBruk.EnkeltoppforingLIB.ToList().ForEach(x =>
                        {
                            Guid externalId;

                            // Entries whose Id does not parse as a Guid are skipped without
                            // notice.
                            if (Guid.TryParse(x.Id, out externalId))
                            {
                                vibItemRepository.UpdateExternalIdIfNeeded(externalId);

                                var dbLegemiddelmerking = vibItemRepository.LoadHeadOfHistoryChainByExternalId(externalId);

                                if (dbLegemiddelmerking != null)
                                {
                                    if (dbLegemiddelmerking.ItemSource.V == ItemSource.M25FromRf.V)
                                        vibItemRepository.UpdateItemSource(dbLegemiddelmerking.Id, dbLegemiddelmerking.ItemSource);

                                    // Derives the multidose status from the loaded item, and only
                                    // items that come out Handled are cleaned up below.
                                    MultidoseProposedLibStatus.SetMultidoseStatus(dbLegemiddelmerking);

                                    if (dbLegemiddelmerking.MultidoseStatus == MultidoseProposedLibStatus.Handled)
                                    {
                                        // The modified flag starts from whether marking the
                                        // question history group as sent changed anything.
                                        bool legemiddelmerkingWasModified = vibItemRepository.MarkQuestionsAndAnswersAsSent(dbLegemiddelmerking.HistoryGroupId);

                                        if (dbLegemiddelmerking.MultidoseStatus != null)
                                        {
                                            dbLegemiddelmerking.MultidoseStatus = null;
                                            legemiddelmerkingWasModified = true;
                                        }

                                        // Selects doctor messages that are marked sent and already
                                        // answered, and these are removed from the item.
                                        var sentQuestions = dbLegemiddelmerking.Questions.ToList().FindAll(q => q.Type?.V == PrescriptionQuestionTypes.MessageFromDoctor.V && q.Sent == true && q.Answer != null).ToList();

                                        if (sentQuestions.Any())
                                        {
                                            sentQuestions.ForEach(q => dbLegemiddelmerking.Questions.Remove(q));
                                            legemiddelmerkingWasModified = true;
                                        }

                                        // Saves the item once, and only if one of the steps above
                                        // changed it.
                                        if (legemiddelmerkingWasModified)
                                            vibItemRepository.Update(dbLegemiddelmerking, VibItemUpdateFlags.None);

                                        // Reloads the item after the save so the wrapper sees the
                                        // stored state. It is added to the response even when
                                        // nothing was modified.
                                        response.UpdatedItems.Add(vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItemRepository.LoadVibItemById(dbLegemiddelmerking.Id, false), patientId));
                                    }
                                }
                            }
                        });
                    }

                    // Registers the message as sent with the messageId used for the web-service
                    // call.
                    m25MessagesRepository.RegisterM251Message(messageId, patientId, m251, true);
                    patientRepository.UpdatePllFlag(patientId, true);
                }
            }
            catch (Exception ex)
            {
                // An exception from the success path can come after successfullySentToResept was
                // set, and undo is then still disabled below.
                response.TechnicalErrorMessage = ex.Message;
                response.TechnicalError = ex.ToString();
            }

            // Runs after the try block either way, so a failed send resets IDs even when an
            // exception occurred.
            if (!successfullySentToResept)
            {
                CompareAndUpdateExternalIds(patientId, m251);
            }
            else
            {
                /* sent til resept.no uten feil */
                vibItemRepository.DisableUndoForPatient(patientId);
            }

            return response;
        }

        /// <summary>
        /// Collects the external IDs to reset. Without a stored M251 for the patient, every
        /// parseable ID in the new message is taken. Otherwise only IDs absent from the stored
        /// message are taken, so stored {A,B} and new {A,B,C} give just C.
        /// </summary>
        private void CompareAndUpdateExternalIds(Guid patientId, MsgHead m251)
        {
            M25Item dbM251Message = m25MessagesRepository.GetM251(patientId);
            var treatmentsToUpdate = new List<Guid>();

            if (dbM251Message == null)
            {
                LegemidlerIBruk legemidlerIBruk = m251.FindSingleDocument<LegemidlerIBruk>();
                // A missing document or a null or empty entry list becomes an empty list, so
                // nothing is collected.
                IList<EnkeltoppforingLIB> treatments = legemidlerIBruk?.EnkeltoppforingLIB != null && legemidlerIBruk.EnkeltoppforingLIB.Any() ? legemidlerIBruk.EnkeltoppforingLIB : new List<EnkeltoppforingLIB>();
                treatments.ToList().ForEach(x =>
                {
                    Guid externalId;

                    if (Guid.TryParse(x.Id, out externalId))
                        treatmentsToUpdate.Add(externalId);
                });
            }
            else
            {
                /* Update external id if unknown items */
                LegemidlerIBruk legemidlerIBrukFirst = ((MsgHead)dbM251Message.M25Message).FindSingleDocument<LegemidlerIBruk>();
                // Uses the same empty-list fallback for the stored message, so a stored message
                // with no entries makes every new ID count as missing.
                IList<EnkeltoppforingLIB> libItemsFromFirstMessage = legemidlerIBrukFirst?.EnkeltoppforingLIB != null && legemidlerIBrukFirst.EnkeltoppforingLIB.Any() ? legemidlerIBrukFirst.EnkeltoppforingLIB : new List<EnkeltoppforingLIB>();

                // FindAll unikeUUIDer
                LegemidlerIBruk legemidlerIBrukLatest = m251.FindSingleDocument<LegemidlerIBruk>();
                IList<EnkeltoppforingLIB> libItemsFromLatestMessage = legemidlerIBrukLatest?.EnkeltoppforingLIB != null && legemidlerIBrukLatest.EnkeltoppforingLIB.Any() ? legemidlerIBrukLatest.EnkeltoppforingLIB : new List<EnkeltoppforingLIB>();
                // Compares raw Id strings exactly, before any Guid parsing, so IDs that differ
                // only in letter case count as different.
                var missingItemsIdsInExpectedMessage = libItemsFromLatestMessage.ToList().FindAll(x => !libItemsFromFirstMessage.Any(y => y.Id == x.Id));

                missingItemsIdsInExpectedMessage.ForEach(x =>
                {
                    Guid externalId;

                    if (Guid.TryParse(x.Id, out externalId))
                        treatmentsToUpdate.Add(externalId);
                });
            }

            if (treatmentsToUpdate.Any())
            {
                // Called only when at least one ID was collected.
                vibItemRepository.ResetExternalIds(treatmentsToUpdate);
            }
        }
    }
}
