/*
 * Records a doctor's responses to multidose proposals on prescription items and derives each
 * item's multidose status from its open questions. Accept and reject load the item, answer the
 * chosen question, fill in related open questions, recompute the status with
 * MultidoseProposedLibStatus.SetMultidoseStatus, save, reload and mark the patient's list as
 * updated before returning a wrapped view. Rejecting a new proposal can also discard the item.
 * Stopping a remote prescription answers the message's open questions, attaches a stop and stores
 * a duplicate message. Every answer written here is timestamped from the injected clock.
 */
using System;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core.Repositories;
using FM.Common.DataModel.M25.V2013_10_08;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    public class MultidoseHandler : IMultidoseHandler
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemWrapper;
        private readonly IUserInformation userInformation;
        private readonly IClock clock;
        private readonly IProcessAndAutomaticallyAnswerQuestions processAndAutomaticallyAnswerQuestions;
        private readonly IM25MessagesRepository m25MessagesRepository;
        /// <summary>
        /// Supplies the localized note text for automatic answers to other-type questions in
        /// SeponateRemotePrescription.
        /// </summary>
        private readonly I18NProperties I18N = I18NProperties.Instance;

        public MultidoseHandler(IVibItemRepository vibItemRepository, IClock clock, IPatientRepository patientRepository, IWrapVibItemsIntoVibItemInfo vibItemWrapper, 
            IUserInformation userInformation, IProcessAndAutomaticallyAnswerQuestions processAndAutomaticallyAnswerQuestions, IM25MessagesRepository m25MessagesRepository)
        {
            this.vibItemRepository = vibItemRepository;
            this.clock = clock;
            this.patientRepository = patientRepository;
            this.vibItemWrapper = vibItemWrapper;
            this.userInformation = userInformation;
            this.processAndAutomaticallyAnswerQuestions = processAndAutomaticallyAnswerQuestions;
            this.m25MessagesRepository = m25MessagesRepository;
        }

        /// <summary>
        /// When historyGroupId is given, the head of that history chain is loaded and vibItemId is
        /// not used. If questionId matches no question, no answer is written, but automatic
        /// answering still runs with a null question.
        /// </summary>
        public VibItemInfoBase AcceptProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment, Guid? historyGroupId = null)
        {
            var vibItem = historyGroupId.HasValue 
                ? vibItemRepository.LoadHeadOfHistoryChain(historyGroupId.Value) 
                : vibItemRepository.LoadVibItemById(vibItemId, false);
            var patientId = vibItem.PatientId;
            var question = vibItem.Questions.FirstOrDefault(x => x.Id == questionId);

            // The status must be current before the answer type is chosen, because
            // GetAnswerTypeForStatus returns null for the Change status. It is computed again
            // after automatic answering so the saved status reflects the new answers.
            MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
            var answerType = GetAnswerTypeForStatus(question, vibItem.MultidoseStatus, true);
            if (question != null)
            {
                // A null answer type falls back to QuestionAnswered. This happens when the status
                // is Change or the question type is outside the known code set.
                question.Answer = new PrescriptionAnswer
                {
                    Type = answerType ?? PrescriptionAnswerTypesForFakeQuestions.QuestionAnswered,
                    Comment = comment,
                    Timestamp = clock.Now,
                    Accepted = true
                };
            }
            processAndAutomaticallyAnswerQuestions.AnswerAutomatically(vibItem, question);
            MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
            vibItemRepository.Update(vibItem, VibItemUpdateFlags.None);
            // Reloading after Update makes both the returned view and the version id passed to
            // SetPatientLibUpdated reflect the saved state.
            var vibItemUpdated = vibItemRepository.LoadVibItemById(vibItem.Id, false);

            patientRepository.SetPatientLibUpdated(patientId, vibItemUpdated.PrescriptionProperties.PrescriptionVersionId);

            return vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItemUpdated, patientId);
        }

        /// <summary>
        /// Returns the wrapped item paired with the history group id of the discarded item, or
        /// Guid.Empty when nothing was discarded.
        /// </summary>
        public Tuple<VibItemInfoBase, Guid> RejectProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment, bool preventDelete)
        {
            var vibItem = vibItemRepository.LoadVibItemById(vibItemId, false);
            var patientId = vibItem.PatientId;
            var question = vibItem.Questions.Where(q => q.Id == questionId).FirstOrDefault();

            MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
            var answerType = GetAnswerTypeForStatus(question, vibItem.MultidoseStatus, false);
            // Discarding requires that deletion is allowed, the status is New, and the question is
            // either missing or not a renewal question. For example, preventDelete false, status
            // New and a ShouldBeIncludedInLib question give true. The same case with a
            // ShouldBeRenewed question gives false.
            bool discardNew = !preventDelete && vibItem.MultidoseStatus == MultidoseProposedLibStatus.New
                && (question == null || question.Type?.V != PrescriptionQuestionTypes.ShouldBeRenewed.V);

            if (question != null)
            {
                question.Answer = new PrescriptionAnswer
                {
                    Type = answerType ?? PrescriptionAnswerTypesForFakeQuestions.QuestionAnswered,
                    Comment = comment,
                    Timestamp = clock.Now,
                    Accepted = false
                };
            }

            if (discardNew)
            {
                // Before a new item is discarded, its still-open stop questions receive an
                // accepted placeholder answer so that none remain unanswered.
                if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V))
                {
                    vibItem.Questions.Where(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V).ToList().ForEach(AddStopQuestionAnswer); //add fake answer only for discard or discard new cases
                }
            }

            // Rejecting inclusion in the list also answers any open renewal questions as not
            // renewed, since the item is not being added.
            if (question != null && question.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V)
            {
                if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V))
                {
                    vibItem.Questions.Where(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V).ToList().ForEach(AddNotRenewedAnswer);
                }
            }

            // Copies the decision to every other unanswered question of the same type, so one
            // rejection closes all of them. Other-type questions are excluded. The comment is not
            // copied, only Accepted and Type.
            if (question != null && question.Answer != null && question.Type?.V != PrescriptionQuestionTypes.OtherQuestion.V
                                     && vibItem.Questions.Any(x => x.Type == question.Type && x.Answer == null))
            {
                foreach (var q in vibItem.Questions.Where(q => q.Type == question.Type && q.Answer == null).ToList())
                {
                    q.Answer = new PrescriptionAnswer
                    {
                        Accepted = question.Answer.Accepted,
                        Type = question.Answer.Type,
                        Timestamp = clock.Now
                    };
                }
            }

            // The status is recomputed after every answer has been set, so Update saves a status
            // consistent with the questions. The discard happens only after that save.
            MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
            vibItemRepository.Update(vibItem, VibItemUpdateFlags.None);
            var historyGroupId = Guid.Empty;
            if (discardNew)
            {
                historyGroupId = vibItem.HistoryGroupId;
                vibItemRepository.Discard(vibItem.Id, null);
            }
            // Passes discardNew as the third argument, so the item is loaded differently exactly
            // when it was just discarded.
            var vibItemUpdated = vibItemRepository.LoadVibItemById(vibItem.Id, false, discardNew);

            patientRepository.SetPatientLibUpdated(patientId, vibItemUpdated.PrescriptionProperties.PrescriptionVersionId);

            return new Tuple<VibItemInfoBase, Guid>(vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItemUpdated, patientId), historyGroupId);
        }

        /// <summary>
        /// Returns null when no item has the given id. The comment is stored against the item's
        /// history group rather than its own id. The version id used to mark the list updated comes
        /// from the item as loaded before the comment was added.
        /// </summary>
        public VibItemInfoBase RegisterDoctorComment(Guid vibItemId, string comment)
        {
            var vibItem = vibItemRepository.LoadVibItemById(vibItemId, false);
            if (vibItem != null)
            {
                vibItemRepository.RegisterDoctorComment(vibItem.HistoryGroupId, comment);
                patientRepository.SetPatientLibUpdated(vibItem.PatientId, vibItem.PrescriptionProperties.PrescriptionVersionId);
                var vibItemUpdated = vibItemRepository.LoadVibItemById(vibItem.Id, false);

                return vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItemUpdated, vibItemUpdated.PatientId);
            }

            return null;
        }

        /// <summary>
        /// The answer comment is updated before the item is loaded, so the returned view includes
        /// the new comment.
        /// </summary>
        public VibItemInfoBase UpdateAnswerComment(Guid answerId, string comment, Guid vibItemId)
        {
            vibItemRepository.UpdateAnswerComment(answerId, comment);
            var vibItem = vibItemRepository.LoadVibItemById(vibItemId, false);
            patientRepository.SetPatientLibUpdated(vibItem.PatientId, vibItem.PrescriptionProperties.PrescriptionVersionId);
            
            return vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(vibItem, vibItem.PatientId);
        }

        /// <summary>
        /// Checks question codes in a fixed priority, whether or not they have answers: inclusion,
        /// then stop, then renewal, then other. For example, a message holding both stop and
        /// renewal questions yields Stop. Returns null when no question has one of these codes.
        /// </summary>
        public CodedString GetMultidoseStatus(EnkeltoppforingLIB eVib)
        {
            if (eVib.Sporsmal.Any(x => x.Kode?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V))
            {
                return MultidoseProposedLibStatus.New;
            }
            else if (eVib.Sporsmal.Any(x => x.Kode?.V == PrescriptionQuestionTypes.ShouldBeStopped.V))
            {
                return MultidoseProposedLibStatus.Stop;
            }
            else if (eVib.Sporsmal.Any(x => x.Kode?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V))
            {
                return MultidoseProposedLibStatus.Renew;
            }
            else if (eVib.Sporsmal.Any(x => x.Kode?.V == PrescriptionQuestionTypes.OtherQuestion.V))
            {
                return MultidoseProposedLibStatus.Question;
            }
            return null;
        }

        /// <summary>
        /// Uses the same priority as the message overload but counts only unanswered questions.
        /// When at least one question exists and all are answered, it returns Handled. An empty
        /// question list yields null.
        /// </summary>
        public CodedString GetMultidoseStatus(VibItem vibItem)
        {
            if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V))
            {
                return MultidoseProposedLibStatus.New;
            }
            else if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V))
            {
                return MultidoseProposedLibStatus.Stop;
            }
            else if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V))
            {
                return MultidoseProposedLibStatus.Renew;
            }
            else if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.OtherQuestion.V))
            {
                return MultidoseProposedLibStatus.Question;
            }
            else if (vibItem.Questions.Any() && vibItem.Questions.All(x => x.Answer != null))
            {
                return MultidoseProposedLibStatus.Handled;
            }
            return null;
        }

        /// <summary>
        /// Maps a question type and the accept/reject choice to an answer code. The result is null
        /// when the question is null, when its type is not in
        /// PrescriptionQuestionTypesKodeverk.All, when the status is Change, or when no branch
        /// matches. Callers substitute a fallback for null.
        /// </summary>
        private CodedValue GetAnswerTypeForStatus(PrescriptionQuestion question, CodedString status, bool accept)
        {
            CodedValue answerType = null;
            if (question == null || PrescriptionQuestionTypesKodeverk.All.Contains(question.Type))
            {
                if (status == null || status.V != MultidoseProposedLibStatus.Change.V)
                {
                    if (question != null && question.Type.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V)
                    {
                        answerType = accept ?
                                        PrescriptionAnswerTypes.ItemAddedToVib :
                                        PrescriptionAnswerTypes.ItemNotAddedToVib;
                    }
                    else if (question != null && question.Type.V == PrescriptionQuestionTypes.ShouldBeStopped.V)
                    {
                        answerType = accept ?
                                        PrescriptionAnswerTypes.ItemStopped :
                                        PrescriptionAnswerTypes.ItemNotStopped;
                    }
                    else if (question != null && question.Type.V == PrescriptionQuestionTypes.ShouldBeRenewed.V)
                    {
                        answerType = accept ?
                                        PrescriptionAnswerTypes.ItemRenewed :
                                        PrescriptionAnswerTypes.ItemNotRenewed;
                    }
                    else if (question != null && question.Type.V == PrescriptionQuestionTypes.OtherQuestion.V)
                    {
                        // Other-type questions get the same answer code whether accepted or
                        // rejected.
                        answerType = PrescriptionAnswerTypes.OtherAnswer;
                    }
                }
            }

            return answerType;
        }

        /// <summary>
        /// Acts only when the external id resolves to a head item that is not in the list;
        /// otherwise nothing is changed or stored. The message's unanswered questions are closed as
        /// follows: inclusion becomes not added, renewal becomes not renewed, stop becomes stopped,
        /// and other gets a dated note.
        /// </summary>
        public void SeponateRemotePrescription(EnkeltoppforingLIB enkeltoppforingLib, Guid patientId, Guid libId, string comment, Guid prescriptionVersionId)
        {
            var vibItem = vibItemRepository.LoadHeadOfHistoryChainByExternalId(libId);
            // The time is read once so that the fallback date in the note and the stop time use
            // the same instant.
            var clockNow = clock.Now;

            if (vibItem != null && !vibItem.InVib)
            {
                if (enkeltoppforingLib.Sporsmal != null && enkeltoppforingLib.Sporsmal.Any())
                {
                    if (enkeltoppforingLib.Sporsmal.Any(q => q.Kode != null && q.Kode.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V && q.Svar == null))
                    {
                        enkeltoppforingLib.Sporsmal.ToList().FindAll(q => q.Kode != null && q.Kode.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V && q.Svar == null)
                            .ForEach(x => { x.Svar = new Sporsmal.SvarLocalType { Kode = PrescriptionAnswerTypes.ItemNotAddedToVib }; });
                    }

                    if (enkeltoppforingLib.Sporsmal.Any(q => q.Kode != null && q.Kode.V == PrescriptionQuestionTypes.ShouldBeRenewed.V && q.Svar == null))
                    {
                        enkeltoppforingLib.Sporsmal.ToList().FindAll(q => q.Kode != null && q.Kode.V == PrescriptionQuestionTypes.ShouldBeRenewed.V && q.Svar == null)
                            .ForEach(x => { x.Svar = new Sporsmal.SvarLocalType { Kode = PrescriptionAnswerTypes.ItemNotRenewed }; });
                    }

                    if (enkeltoppforingLib.Sporsmal.Any(q => q.Kode != null && q.Kode.V == PrescriptionQuestionTypes.ShouldBeStopped.V && q.Svar == null))
                    {
                        enkeltoppforingLib.Sporsmal.ToList().FindAll(q => q.Kode != null && q.Kode.V == PrescriptionQuestionTypes.ShouldBeStopped.V && q.Svar == null)
                            .ForEach(x => { x.Svar = new Sporsmal.SvarLocalType { Kode = PrescriptionAnswerTypes.ItemStopped }; });
                    }


                    if (enkeltoppforingLib.Sporsmal.Any(q => q.Kode != null && q.Kode.V == PrescriptionQuestionTypes.OtherQuestion.V && q.Svar == null))
                    {
                        // This version supplies the date for the note. Its treatment stop date is
                        // used if set, otherwise its deletion time, otherwise the current date.
                        // For example, with no stop set and a deletion time recorded, the deletion
                        // date is used. DateTime.MinValue counts as unset.
                        var vibItemLatest = vibItemRepository.LoadVibItemById(prescriptionVersionId, false, true);

                        enkeltoppforingLib.Sporsmal.ToList().FindAll(q => q.Kode != null && q.Kode.V == PrescriptionQuestionTypes.OtherQuestion.V && q.Svar == null)
                            .ForEach(x => { x.Svar = new Sporsmal.SvarLocalType { Kode = PrescriptionAnswerTypes.OtherAnswer,
                                                                                  Merknad = I18N.M25AutoAnswerOther((vibItemLatest != null && vibItemLatest.TreatmentStop != null && vibItemLatest.TreatmentStop.StopDate != DateTime.MinValue) ? vibItemLatest.TreatmentStop.StopDate.ToShortDateString() :
                                                                                  (vibItemLatest != null && vibItemLatest.DeletionInfo != null && vibItemLatest.DeletionInfo.DeletedTime != DateTime.MinValue) ? vibItemLatest.DeletionInfo.DeletedTime.ToShortDateString() : clockNow.ToShortDateString()) }; });
                    }
                }


                // The stop is attached after the questions are answered, so the duplicate message
                // carries both. The reason is always Other, with the caller's comment as the note.
                enkeltoppforingLib.Seponering = new Seponering
                {
                    Tidspunkt = clockNow,
                    Arsak = CodingSystems.SeponeringReasonM25.Other,
                    Merknad = comment
                };

                m25MessagesRepository.CreateM25DuplicatePrescription(patientId, enkeltoppforingLib);

                // The list is marked updated with the caller's prescriptionVersionId, not with an
                // id read from the loaded item.
                patientRepository.SetPatientLibUpdated(patientId, prescriptionVersionId);
            }
        }

        /// <summary>
        /// Placeholder answer for open stop questions on a new item being discarded. It is marked
        /// accepted and uses the fake-question answer code.
        /// </summary>
        private void AddStopQuestionAnswer(PrescriptionQuestion x) { x.Answer = new PrescriptionAnswer { Accepted = true, Type = PrescriptionAnswerTypesForFakeQuestions.StopQuestionAnswered, Timestamp = clock.Now }; }

        /// <summary>
        /// Closes an open renewal question as rejected when inclusion in the list has been
        /// rejected.
        /// </summary>
        private void AddNotRenewedAnswer(PrescriptionQuestion x) { x.Answer = new PrescriptionAnswer { Accepted = false, Type = PrescriptionAnswerTypes.ItemNotRenewed, Timestamp = clock.Now }; }
    }
}
