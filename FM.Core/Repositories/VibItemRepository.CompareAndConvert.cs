/*
 * Turns stored prescription rows into in-memory items and classifies a draft against the version
 * before it. CompareDraftToPrevious depends on
 * GetPrescriptionPropertyPairsForPreviousOrLatestVersion. That method first loads the previous
 * item by id; failing that, it rebuilds one from the newest inactive version of the same
 * prescription, using a new data context. Loader helpers get questions, lib comments and messages
 * either from entity sets already attached to an entity or through precompiled queries on a fresh
 * data context. Static converters parse stored XML strings into typed message objects and map
 * stored error characters to enum values.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// Returns true only when the document reports kortdose with interval-one dosing and the
        /// kortdose lookup answers false, meaning interval one is neither found in the dosing nor
        /// reported as not found. A null document gives false.
        /// </summary>
        public bool HasMismatchingDosing(FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel reseptDok)
        {
            bool mismatching = false;
            // Comparing with true makes a null document, or a null flag, count as no mismatch, so
            // the database is not touched.
            if (reseptDok?.HasKortdoseAndDosingWithIntervallOne == true)
            {
                using (var dataContext = dataContextProvider.GetNewDataContext())
                {
                    mismatching = !KortdoseRepository.HasIntervalOneInDosingOrNotFound(dataContext, converter,
                        reseptDok?.Forskrivning?.Kortdose?.V);
                }
            }

            return mismatching;
        }

        /// <summary>
        /// Picks the item's source with this precedence. First, an external id together with a
        /// known stored source that is not M25 gives an M25 source. Second, a stored value with no
        /// DN is derived from deliveries or state. Otherwise the stored value is kept. For example,
        /// hasExternalId with a stored Epj value gives M25FromRf, or M25FromKj when the patient's
        /// last lookup came from Kj.
        /// </summary>
        private CodedString GetVibItemSource(Guid? patientId, string currentValue, IList<M8Item> deliveries,
            CodedString currentState, bool inVib, bool hasExternalId)
        {
            var source = CodingSystems.ItemSource.Ukjent;
            CodedString itemSourceFromValue = CodingSystems.ItemSource.FromValue(currentValue);
            if (hasExternalId && !CodingSystems.ItemSource.FromM25(itemSourceFromValue) &&
                itemSourceFromValue != CodingSystems.ItemSource.Ukjent)
            {
                source = CodingSystems.ItemSource.M25FromRf;
                // The empty or null check guards the .Value access and skips the Kj lookup when
                // there is no patient.
                if (!GuidUtils.IsNullOrEmpty(patientId) && this.patientRepository.LastLookupWasFromKj(patientId.Value))
                {
                    source = CodingSystems.ItemSource.M25FromKj;
                }
            }
            else if (itemSourceFromValue == null || itemSourceFromValue.DN == null)
            {
                // Deliveries decide the source only for items not in Vib that have at least one
                // delivery; otherwise the RF state or the Epj fallback applies.
                if (!inVib && deliveries != null && deliveries.Count > 0)
                {
                    // The first argument is whether any delivery is flagged as a paper
                    // prescription. The second is whether any delivery is not M8.
                    source = CodingSystems.ItemSource.GetM8Source(deliveries.FirstOrDefault(i =>
                            { return i.UtleveringsrapportFastlege.Papirresept.HasValue && i.UtleveringsrapportFastlege.Papirresept.Value; }) !=
                           null,
                           deliveries.Any(d => !d.IsM8));
                }
                else if (currentState == VibItemStates.InRf || currentState == VibItemStates.RecalledRf)
                {
                    source = CodingSystems.ItemSource.Rf;
                }
                else
                {
                    source = CodingSystems.ItemSource.Epj;
                }
            }
            else
            {
                source = itemSourceFromValue;
            }

            return source;
        }

        /// <summary>
        /// Only the head draft of a history chain with draft state None is classified. With no
        /// usable previous item it is New. If both are drafts, it takes the older draft's state. If
        /// the previous one was an import or was replaced by linking, and the draft is
        /// registration-only, it is RegistrationOnly. If the pairs differ it is Changed; otherwise
        /// it is ReExecuted. Any other item keeps its current draft state.
        /// </summary>
        public DraftStates CompareDraftToPrevious(VibItem vib)
        {
            DraftStates draftState = vib.CurrentDraftState;
            if (vib != null && vib.CurrentState == VibItemStates.Draft && vib.IsHeadOfHistoryChain)
            {
                if (vib.CurrentDraftState == DraftStates.None)
                {
                    // A null result, or a diff that is not a PrescriptionPropertyDiff, falls to
                    // the else branch and makes the draft New.
                    if (GetPrescriptionPropertyPairsForPreviousOrLatestVersion(vib) is PrescriptionPropertyDiff prescriptionPropertyDiff)
                    {
                        if (!prescriptionPropertyDiff.BothAreDraftPrescriptions)
                        {
                            if ((prescriptionPropertyDiff.PreviousIsImport || prescriptionPropertyDiff.ReplacedByLinking) &&
                                vib.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly)
                            {
                                draftState = DraftStates.RegistrationOnly;
                            }
                            else if (prescriptionPropertyDiff.PairsNotEqual)
                            {
                                draftState = DraftStates.Changed;
                            }
                            else
                            {
                                draftState = DraftStates.ReExecuted;
                            }
                        }
                        else
                        {
                            draftState = prescriptionPropertyDiff.OlderDraftState;
                        }
                    }
                    else
                    {
                        draftState = DraftStates.New;
                    }
                }
                else
                {
                    draftState = vib.CurrentDraftState;
                }
            }

            return draftState;
        }

        /// <summary>
        /// Builds a comparison between the current item and its predecessor. A draft import marked
        /// Reseptfornyelse gets a ReseptComparison and anything else gets a
        /// PrescriptionPropertyDiff. It returns null when neither a previous item nor an inactive
        /// version exists.
        /// </summary>
        public DiffBase GetPrescriptionPropertyPairsForPreviousOrLatestVersion(VibItem currentItem)
        {
            VibItem previousVibItem = LoadPreviousVibItemById(currentItem.PreviousVibItemId, false, true);

            if (previousVibItem == null)
            {
                // Object tracking is switched on here, and the same flag is passed to
                // ConvertToVibItem below.
                var dataContext = dataContextProvider.GetNewDataContext();
                dataContext.ObjectTrackingEnabled = true;
                // A null IsDeleted counts as not deleted, so only rows explicitly marked true are
                // skipped.
                var p = dataContext.PrescriptionEntities.FirstOrDefault(x =>
                    x.Id == currentItem.Id && (x.IsDeleted == null || x.IsDeleted == false));
                // The newest inactive version of the same prescription, by CreateTime, stands in
                // as the previous item when no previous id resolves.
                if (p?.PrescriptionVersionEntities
                        .Where(x => !x.IsActive)
                        .OrderByDescending(x => x.CreateTime)
                        .FirstOrDefault() is PrescriptionVersionEntity prescriptionVersionEntity)
                {
                    var m1Document = dataContext.DocumentEntities.FirstOrDefault(d =>
                        d.Id == prescriptionVersionEntity.M1DocumentId);
                    var m5Document = dataContext.DocumentEntities.FirstOrDefault(d =>
                        d.Id == prescriptionVersionEntity.M5DocumentId);
                    // Takes the status that no other status beats: a later
                    // SlvApplicationStatusDate wins, and on equal dates a later Created wins. With
                    // no statuses, DefaultIfEmpty yields a single null, the inner set is empty so
                    // the predicate holds without touching x, and null is returned.
                    var slvStatusEntity = p.PrescriptionSlvStatusEntities
                        .DefaultIfEmpty()
                        .FirstOrDefault(x =>
                            !p.PrescriptionSlvStatusEntities.Where(slv =>
                                    slv.SlvApplicationStatusDate > x.SlvApplicationStatusDate ||
                                    (slv.SlvApplicationStatusDate == x.SlvApplicationStatusDate &&
                                     slv.Created > x.Created))
                                .Any());
                    // Deliveries are ordered newest first by their last delivery time before
                    // conversion.
                    IOrderedEnumerable<PrescriptionDeliverySummaryEntity> deliverySummaryEntitie =
                        p.PrescriptionDeliverySummaryEntities
                            .OrderByDescending(d => d.TimeOfLastDelivery);
                    M25DatesInfo lastReceivedM25Dates = m25Repository.GetLastReceivedM25Dates(p.TreatmentEntity.PatientId);
                    previousVibItem = ConvertToVibItem(p, prescriptionVersionEntity,
                        slvStatusEntity, m1Document, m5Document, p.TreatmentEntity, deliverySummaryEntitie, true,
                        dataContext.ObjectTrackingEnabled, lastReceivedM25Dates.LastM251Date,
                        lastReceivedM25Dates.LastM253Date,
                        false, HasOtherHeadTreatment(dataContext, clock, p.TreatmentEntity, p, prescriptionVersionEntity),
                        GetHistoryRfIdsForVibItem(dataContext, p.TreatmentId));
                }
            }

            if (previousVibItem != null)
            {
                // Both conditions are required: a draft import whose draft state is
                // Reseptfornyelse.
                if (VibItemStates.IsDraftImport(currentItem.CurrentState, currentItem.CurrentDraftState,
                        currentItem.PrescriptionType) &&
                    currentItem.CurrentDraftState == DraftStates.Reseptfornyelse)
                {
                    return new ReseptComparison(currentItem, previousVibItem);
                }

                return new PrescriptionPropertyDiff(currentItem, previousVibItem);
            }

            return null;
        }

        /// <summary>
        /// When loadFromDb is set, questions come from the precompiled query for the treatment,
        /// with the Pll filter flag and the pharmacy source string. Otherwise the given entity set
        /// is used, and null gives an empty list. Each question is mapped to a contract object
        /// carrying its latest answer.
        /// </summary>
        private IList<PrescriptionQuestion> LoadPrescriptionQuestions(EntitySet<PrescriptionQuestionEntity> questionEntitites,
            bool loadFromDb, Guid treatmentId, bool filterOutPllQuestions)
        {
            List<PrescriptionQuestionEntity> questions;
            if (loadFromDb)
            {
                FmDataContext dataContext = this.dataContextProvider.GetNewDataContext();
                questions = loadPrescriptionQuestionsPrecompiledQuery
                    .Invoke(dataContext, treatmentId, filterOutPllQuestions, PrescriptionQuestion.SourceToString(QuestionSource.Pharmacy))
                    .ToList();
            }
            else
            {
                questions = questionEntitites != null ? questionEntitites.ToList() : new List<PrescriptionQuestionEntity>();
            }

            return questions.Select(item =>
            {
                // Only the answer with the newest Timestamp is kept; a question without answers
                // gets a null Answer.
                var answer = item.PrescriptionAnswerEntities
                    .OrderByDescending(a => a.Timestamp).FirstOrDefault();
                var question = new PrescriptionQuestion
                {
                    Comment = item.Comment,
                    Institution = item.Institution,
                    Pharmacy = item.Pharmacy,
                    Id = item.Id,
                    Timestamp = item.Timestamp,
                    Type = CodingSystems.PrescriptionQuestionTypes.FromValue(item.Type).ToQuestionType(),
                    Sent = item.Sent,
                    SentTimestamp = item.SentTimestamp,
                    NotVisible = item.NotVisible.GetValueOrDefault(false),
                    Source = PrescriptionQuestion.StringToQuestionSource(item.Source),
                    Pll = item.Pll,
                    Answer = answer == null
                        ? (PrescriptionAnswer)null
                        : new PrescriptionAnswer
                        {
                            Comment = answer.Comment,
                            Id = answer.Id,
                            QuestionId = answer.QuestionId,
                            Timestamp = answer.Timestamp,
                            Type = CodingSystems.PrescriptionAnswerTypes.FromValue(answer.Type),
                            Sent = answer.Sent,
                            SentTimestamp = answer.SentTimestamp,
                            Accepted = answer.Accepted,
                        }
                };

                return question;
            }).ToList();
        }

        /// <summary>
        /// Returns a comment only for lib prescriptions with a non-empty TreatmentId, and null
        /// otherwise. The database path uses the precompiled query for the treatment's last
        /// comment. The in-memory path takes the newest attached comment by Created.
        /// </summary>
        private LibCommentItem LoadCommentForVibItem(PrescriptionEntity prescription, bool loadFromDb)
        {
            LibCommentItem comment = null;

            if (prescription != null && prescription.IsLib)
            {
                if (prescription.TreatmentId.GetValueOrDefault(Guid.Empty) != Guid.Empty)
                {
                    if (loadFromDb)
                    {
                        FmDataContext dataContext = dataContextProvider.GetNewDataContext();
                        comment = libCommentRepository.ContractFromEntity(
                            loadLastTreatmentCommentPrecompiledQuery.Invoke(dataContext,
                                prescription.TreatmentId.Value));
                    }
                    else
                    {
                        if (prescription.TreatmentEntity != null &&
                            prescription.TreatmentEntity.LibCommentEntities != null &&
                            prescription.TreatmentEntity.LibCommentEntities.Any())
                        {
                            // The Any check above guarantees FirstOrDefault yields an entity here.
                            comment = libCommentRepository.ContractFromEntity(prescription.TreatmentEntity.LibCommentEntities
                                .OrderByDescending(x => x.Created)
                                .FirstOrDefault());
                        }
                    }
                }
            }

            return comment;
        }

        /// <summary>
        /// Deletes every answer of every question on the treatment while leaving the questions
        /// themselves. A missing treatment returns without changes.
        /// </summary>
        public void RemoveAnswers(Guid treatmentId)
        {
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                TreatmentEntity treatmentEntity = dataContext.TreatmentEntities.FirstOrDefault(x => x.Id == treatmentId);
                if (treatmentEntity == null)
                {
                    return;
                }

                foreach (PrescriptionQuestionEntity q in treatmentEntity.PrescriptionQuestionEntities)
                {
                    dataContext.PrescriptionAnswerEntities.DeleteAllOnSubmit(q.PrescriptionAnswerEntities);
                }

                // All deletions are queued first and written in one submit.
                dataContext.SubmitChanges();
            }
        }

        /// <summary>
        /// Clears the deleted flag so the prescription passes the IsDeleted filter used in the
        /// previous-version lookup again. An unknown id does nothing.
        /// </summary>
        public void MarkUndelete(Guid vibItemId)
        {
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                PrescriptionEntity prescription = dataContext.PrescriptionEntities.FirstOrDefault(x => x.Id == vibItemId);

                if (prescription != null)
                {
                    prescription.IsDeleted = false;
                    dataContext.SubmitChanges();
                }
            }
        }

        private IList<Tuple<PrescriptionMessageEntity, DocumentEntity>> LoadPrescriptionMessages(Guid prescriptionId)
        {
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                // ToList reads the rows before the using block disposes the context. A deferred
                // query would otherwise be enumerated against a disposed context.
                return prescriptionMessagesPrecompiledQuery.Invoke(dataContext, prescriptionId).ToList();
            }
        }

        private static List<PrescriptionProperties.FestCondition> CreateConditionsInFest(
            PrescriptionVersionEntity prescriptionVersion)
        {
            // The stored SourceType is cast straight to the enum, so its stored numbers must match
            // the enum's values.
            return prescriptionVersion.PrescriptionFestConditionEntities.Select(
                (PrescriptionFestConditionEntity entity) =>
                {
                    return new PrescriptionProperties.FestCondition(entity.FestConditionId,
                        (PrescriptionProperties.FestCondition.ConditionSourceType)entity.SourceType);
                }).ToList();
        }

        /// <summary>
        /// A null document gives null. Otherwise the id is kept as a string and the stored XML is
        /// parsed into a MsgHead for UpdateM5.
        /// </summary>
        private static M5Info ConvertM5Info(DocumentEntity m5Entity)
        {
            var m5Info = m5Entity == null ? null : new M5Info {DocumentId = m5Entity.Id.ToString()};
            m5Info?.UpdateM5(ConvertXmlStringToTypedObject<FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead>(m5Entity.Data));

            return m5Info;
        }

        /// <summary>
        /// Null XML gives default(T) without parsing. Any other string, including an empty one,
        /// goes through XElement.Parse, which throws on text that is not well-formed XML.
        /// </summary>
        private static T ConvertXmlStringToTypedObject<T>(string xml)
        {
            bool hasXml = xml != null;
            return hasXml ? ObjectRepositoryCastingSupport.TypeCastXElementToT<T>(System.Xml.Linq.XElement.Parse(xml)) : default(T);
        }

        private static IList<M15Item> ConvertM15Item(
            IEnumerable<Tuple<PrescriptionMessageEntity, DocumentEntity>> prescriptionMessages)
        {
            // Only M15 messages that have a linked document are kept, and each document's XML is
            // parsed into a SvarSLV.
            return prescriptionMessages
                .Where(tuple => tuple.Item1.MessageType == CodingSystems.MessageType.MessageTypeM15().V && tuple.Item2 != null)
                .Select((Tuple<PrescriptionMessageEntity, DocumentEntity> tuple) => new M15Item
                {
                    SvarSlv = ConvertXmlStringToTypedObject<FM.Common.DataModel.M15.V2006_07_01.SvarSLV>(tuple.Item2.Data)
                })
                .ToList();
        }

        /// <summary>
        /// Each of the four errors is created only when its stored text is not null or whitespace.
        /// RF errors parse that text as AppRec XML. Technical errors keep the raw text as
        /// Exception, together with the converted code and the stored message.
        /// </summary>
        private static ErrorInfo ConvertErrorInfo(PrescriptionVersionEntity versionEntity)
        {
            return new ErrorInfo
            {
                M1RfError = string.IsNullOrWhiteSpace(versionEntity.M1RfError)
                    ? (M1RfError)null
                    : new M1RfError {AppRec = ConvertXmlStringToTypedObject<FM.Common.DataModel.AppRec.V2004_11_20.AppRec>(versionEntity.M1RfError)},
                M1TechnicalError = string.IsNullOrWhiteSpace(versionEntity.M1RfTechnicalError)
                    ? (M1TechnicalError)null
                    : new M1TechnicalError
                    {
                        Exception = versionEntity.M1RfTechnicalError,
                        TechnicalErrorCode = ConvertTechnicalErrorCode(versionEntity.M1RfTechnicalErrorCode),
                        Message = versionEntity.M1RfTechnicalErrorMessage
                    },
                M5RfError = string.IsNullOrWhiteSpace(versionEntity.M5RfError)
                    ? (M5RfError)null
                    : new M5RfError { AppRec = ConvertXmlStringToTypedObject<FM.Common.DataModel.AppRec.V2004_11_20.AppRec>(versionEntity.M5RfError) },
                M5TechnicalError = string.IsNullOrWhiteSpace(versionEntity.M5RfTechnicalError)
                    ? (M5TechnicalError)null
                    : new M5TechnicalError
                    {
                        Exception = versionEntity.M5RfTechnicalError,
                        TechnicalErrorCode = ConvertTechnicalErrorCode(versionEntity.M5RfTechnicalErrorCode),
                        Message = versionEntity.M5RfTechnicalErrorMessage
                    }
            };
        }

        /// <summary>
        /// Used for both the M1 and the M5 stored code. It compares the character's numeric value
        /// with the character that TechnicalErrorCodeConverter assigns to each known code. Null
        /// gives null, and any character matching none of the five checked codes becomes
        /// DatabaseError.
        /// </summary>
        private static TechnicalErrorCode? ConvertTechnicalErrorCode(char? m1RfTechnicalErrorCode)
        {
            if (m1RfTechnicalErrorCode == null)
            {
                return (TechnicalErrorCode?)null;
            }

            var errorCode = (int?)m1RfTechnicalErrorCode;
            if (errorCode == (int?)TechnicalErrorCodeConverter.ToChar(TechnicalErrorCode.ConnectionBreakup))
            {
                return TechnicalErrorCode.ConnectionBreakup;
            }

            if (errorCode == (int?)TechnicalErrorCodeConverter.ToChar(TechnicalErrorCode.RejectedByRf))
            {
                return TechnicalErrorCode.RejectedByRf;
            }

            if (errorCode == (int?)TechnicalErrorCodeConverter.ToChar(TechnicalErrorCode.SentByRfWithErrorInDocument))
            {
                return TechnicalErrorCode.SentByRfWithErrorInDocument;
            }

            if (errorCode == (int?)TechnicalErrorCodeConverter.ToChar(TechnicalErrorCode.SendTimeout))
            {
                return TechnicalErrorCode.SendTimeout;
            }

            if (errorCode == (int?)TechnicalErrorCodeConverter.ToChar(TechnicalErrorCode.Unknown))
            {
                return TechnicalErrorCode.Unknown;
            }

            return TechnicalErrorCode.DatabaseError;
        }
    }
}
