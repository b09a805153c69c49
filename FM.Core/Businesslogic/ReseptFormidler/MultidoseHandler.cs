/*
 * Records answers to multidose proposal questions on a VibItem and saves the result. Accept and
 * reject follow the same path: load the item, refresh its MultidoseStatus through
 * MultidoseProposedLibStatus.SetMultidoseStatus, answer the chosen question, answer conflicting
 * unanswered questions automatically, refresh the status again, update through the repository,
 * reload, mark the patient's lib updated with the reloaded PrescriptionVersionId, and return the
 * item wrapped by the wrapper. Reject can also delete the item, and it reports this through a
 * returned history group id. The GetMultidoseStatus overloads derive a status from question types
 * in a fixed priority order.
 */
using System;
using System.Linq;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using CodedString = FM.Common.DataModel.CodedString;
using CodedValue = FM.Common.DataModel.CodedValue;
using PrescriptionAnswer = FM.Common.ClientServerApi.PrescriptionAnswer;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public class MultidoseHandler : IMultidoseHandler
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemWrapper;
        private readonly IUserInformation userInformation;
        private readonly I18NProperties I18N = I18NProperties.Instance;
        private readonly IClock clock;

        public MultidoseHandler(IVibItemRepository vibItemRepository, IClock clock, IPatientRepository patientRepository, IWrapVibItemsIntoVibItemInfo vibItemWrapper, IUserInformation userInformation)
        {
            this.vibItemRepository = vibItemRepository;
            this.clock = clock;
            this.patientRepository = patientRepository;
            this.vibItemWrapper = vibItemWrapper;
            this.userInformation = userInformation;
        }

        /// <summary>
        /// When historyGroupId is given, vibItemId is ignored and questionId is looked up on the
        /// head of the history chain. If no question matches, no answer is recorded and the
        /// auto-answer step does nothing, but the item is still saved and returned.
        /// </summary>
        public VibItemInfoBase AcceptProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment, Guid? historyGroupId = null)
        {
            // load head of chain when historyGroupId is supplied, and assume questionId is head of chain question
            var vibItem = historyGroupId.HasValue ? vibItemRepository.LoadHeadOfHistoryChain(historyGroupId.Value) : vibItemRepository.LoadVibItemById(vibItemId, false);
            var patientId = vibItem.PatientId;
            var question = vibItem.Questions.FirstOrDefault(x => x.Id == questionId);

            // The status must be set before the answer type is chosen, because
            // GetAnswerTypeForStatus reads the status from before this answer; for example, a
            // Change status yields no specific type.
            MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);

            // answerType is null for an unknown question type, a Change status or a missing
            // question, so the answer falls back to QuestionAnswered.
            var answerType = GetAnswerTypeForStatus(question, vibItem.MultidoseStatus, true);

            if (question != null)
            {
                question.Answer = new PrescriptionAnswer
                {
                    Type = answerType ?? PrescriptionAnswerTypesForFakeQuestions.QuestionAnswered,
                    Comment = comment,
                    Timestamp = clock.Now,
                    Accepted = true
                };
            }

            AutoAnswerPrescriptionQuestions(vibItem, question);

            // The status is refreshed again after every answer is in place, so the saved status
            // reflects both the chosen answer and the automatic ones.
            MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);

            vibItemRepository.Update(vibItem, VibItemUpdateFlags.AllowUndo, true, true, false);

            // The item is reloaded so that the returned data and the PrescriptionVersionId passed
            // to the patient repository come from the stored state.
            var updatedVibItem = vibItemRepository.LoadVibItemById(vibItem.Id, false);
            patientRepository.SetPatientLibUpdated(patientId, updatedVibItem.PrescriptionProperties.PrescriptionVersionId);

            return vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(updatedVibItem, patientId);
        }

        /// <summary>
        /// Only unanswered questions are touched. Accepting a renew answers stop questions as
        /// declined ItemNotStopped and include questions as accepted ItemAddedToVib. Accepting a
        /// stop declines renew questions as ItemNotRenewed and include questions as
        /// ItemNotAddedToVib. Accepting an include declines stop questions as ItemNotStopped. Any
        /// other question type changes nothing.
        /// </summary>
        private void AutoAnswerPrescriptionQuestions(VibItem item, PrescriptionQuestion question)
        {
            if (item == null || item.Questions == null || question == null) return;
            // Automatically answer all other questions if needed. If you decline one of the conflicting propositions, or accept one of the legacy propositions,
            // you are implicitly also declining/accepting all other propositions of legacy type

            // accept a renew -> decline all others
            if (question.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V)
            {
                if (item.Questions.Any(x => (x.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V || x.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V) && x.Answer == null))
                {
                    var stopOrAddQuestions = item.Questions.
                        Where(q => (q.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V || q.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V) && q.Answer == null)
                        .ToList();
                    foreach (var renewQuestion in stopOrAddQuestions)
                    {
                        // answer as accepted if it's an 'included' question, since Renew means declining stop and prescribing anyway
                        renewQuestion.Answer = new PrescriptionAnswer { Accepted = renewQuestion.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V, Type = renewQuestion.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V ? PrescriptionAnswerTypes.ItemAddedToVib : PrescriptionAnswerTypes.ItemNotStopped, Timestamp = clock.Now };
                    }
                }
            }
            // accept a stop -> decline all others
            else if (question.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V)
            {
                if (item.Questions.Any(x => (x.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V || x.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V) && x.Answer == null))
                {
                    var renewOrAddQuestions = item.Questions.
                        Where(q => (q.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V || q.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V) && q.Answer == null)
                        .ToList();
                    foreach (var stopQuestion in renewOrAddQuestions)
                    {
                        // answer as declined if it's an 'included' question, since Stop means declining renew
                        stopQuestion.Answer = new PrescriptionAnswer { Accepted = false, Type = stopQuestion.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V ? PrescriptionAnswerTypes.ItemNotAddedToVib : PrescriptionAnswerTypes.ItemNotRenewed, Timestamp = clock.Now };
                    }
                }
            }
            // accept an include -> decline a stop question
            else if (question.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V)
            {
                if (item.Questions.Any(x => x.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V && x.Answer == null))
                {
                    var stopQuestions = item.Questions.
                        Where(q => q.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V && q.Answer == null)
                        .ToList();
                    foreach (var stopQuestion in stopQuestions)
                    {
                        // answer as declined, since include means declining stop (but only accept selected question)
                        stopQuestion.Answer = new PrescriptionAnswer { Accepted = false, Type = PrescriptionAnswerTypes.ItemNotStopped, Timestamp = clock.Now };
                    }
                }
            }

        }

        /// <summary>
        /// Unlike accept, this always loads by vibItemId. The returned Guid is Guid.Empty when the
        /// item is kept, and the item's HistoryGroupId when a New proposal was rejected and the
        /// item was deleted.
        /// </summary>
        public Tuple<VibItemInfoBase, Guid> RejectProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment)
        {
            var vibItem = vibItemRepository.LoadVibItemById(vibItemId, false);
            var patientId = vibItem.PatientId;
            var question = vibItem.Questions.Where(q => q.Id == questionId).FirstOrDefault();
            MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);

            var answerType = GetAnswerTypeForStatus(question, vibItem.MultidoseStatus, false);
            // rejectNew uses the status from before this answer. For example, on a New item,
            // rejecting a ShouldBeStopped question or an unknown questionId gives true, while
            // rejecting a ShouldBeRenewed question gives false.
            var rejectNew = vibItem.MultidoseStatus == MultidoseProposedLibStatus.New && (question == null || question.Type?.V != PrescriptionQuestionTypes.ShouldBeRenewed.V);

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

            // handle NOT accepted 'Ny' propositions: if the user is REJECTING a ny, then automatically reject any stop questions
            if (rejectNew)
            {
                if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V))
                {
                    var stopQuestions = vibItem.Questions.Where(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V).ToList();
                    // These stop questions are stored as accepted, with the fake-question type
                    // StopQuestionAnswered rather than a stop or not-stopped answer.
                    stopQuestions.ForEach(x => x.Answer = new PrescriptionAnswer { Accepted = true, Type = PrescriptionAnswerTypesForFakeQuestions.StopQuestionAnswered, Timestamp = clock.Now });
                }
            }

            //handle NOT accepted propositions TO add: if the user is REJECTING a proposition about including the item in the liste/vib, then automatically refuse all conflicting renew-questions
            if (question != null && question.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V)
            {
                if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V))
                {
                    var renewQuestions = vibItem.Questions.Where(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V).ToList();
                    renewQuestions.ForEach(x => x.Answer = new PrescriptionAnswer { Accepted = false, Type = PrescriptionAnswerTypes.ItemNotRenewed, Timestamp = clock.Now });
                }
            }

            // The status is refreshed after the automatic answers so that the update saves it
            // together with them.
            MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
            
            // The update runs before any deletion, so the answers are stored on the item even when
            // it is deleted next.
            vibItemRepository.Update(vibItem, VibItemUpdateFlags.AllowUndo, true, true, false);

            var historyGroupId = Guid.Empty;
            if (rejectNew)
            {
                // The id is captured before deletion so that the caller can act on the product's
                // history group.
                historyGroupId = vibItem.HistoryGroupId;
                // delete vibitem if it's only "Ny" and it's rejected
                vibItemRepository.Delete(vibItem.Id, userInformation.UserId, VibItemDeletionReasonExtension.RejectedProposal); // no need to handle historikk; new vibitem never has any focus
            }

            // includeDeleted is set only when the item was just deleted, so that it can still be
            // loaded for the version id and the wrapped result.
            var updatedVibItem = vibItemRepository.LoadVibItemById(vibItem.Id, false, includeDeleted: rejectNew);
            patientRepository.SetPatientLibUpdated(patientId, updatedVibItem.PrescriptionProperties.PrescriptionVersionId);

            // return both wrapped vibitem, and whether it was deleted or not so calling class can handle the deletion of the product
            return new Tuple<VibItemInfoBase, Guid>(vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(updatedVibItem, patientId), historyGroupId);
        }

        /// <summary>
        /// The comment is stored by HistoryGroupId rather than by item id. The patient lib is
        /// marked with the version id from the load before the comment. Returns null when no item
        /// is found.
        /// </summary>
        public VibItemInfoBase RegisterDoctorComment(Guid vibItemId, string comment)
        {
            var vibItem = vibItemRepository.LoadVibItemById(vibItemId, false);
            if (vibItem != null)
            {
                vibItemRepository.RegisterDoctorComment(vibItem.HistoryGroupId, comment);
                patientRepository.SetPatientLibUpdated(vibItem.PatientId, vibItem.PrescriptionProperties.PrescriptionVersionId);

                var updatedVibItem = vibItemRepository.LoadVibItemById(vibItem.Id, false);
                return vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(updatedVibItem, updatedVibItem.PatientId);
            }
            return null;
        }

        /// <summary>
        /// The answer is updated by answerId alone; vibItemId is used only to reload and wrap the
        /// item afterwards.
        /// </summary>
        public VibItemInfoBase UpdateAnswerComment(Guid answerId, string comment, Guid vibItemId)
        {
            vibItemRepository.UpdateAnswerComment(answerId, comment);
            
            var updatedVibItem = vibItemRepository.LoadVibItemById(vibItemId, false);
            patientRepository.SetPatientLibUpdated(updatedVibItem.PatientId, updatedVibItem.PrescriptionProperties.PrescriptionVersionId);

            return vibItemWrapper.WrapSingleVibItemWithCaveAndSlvCheck(updatedVibItem, updatedVibItem.PatientId);
        }

        /// <summary>
        /// Checks Sporsmal codes whether answered or not, in priority order New, Stop, Renew,
        /// Question. For example, an entry with both a stop and a renew question gives Stop.
        /// Returns null when no code matches.
        /// </summary>
        public CodedString GetMultidoseStatus(EnkeltoppforingLIB eVib)
        {
            if (eVib.Sporsmal.Any(x => x.Kode?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V)) return MultidoseProposedLibStatus.New;
            if (eVib.Sporsmal.Any(x => x.Kode?.V == PrescriptionQuestionTypes.ShouldBeStopped.V)) return MultidoseProposedLibStatus.Stop;
            if (eVib.Sporsmal.Any(x => x.Kode?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V)) return MultidoseProposedLibStatus.Renew;
            if (eVib.Sporsmal.Any(x => x.Kode?.V == PrescriptionQuestionTypes.OtherQuestion.V)) return MultidoseProposedLibStatus.Question;
            return null;
        }

        /// <summary>
        /// Counts only unanswered questions, with the same priority as the other overload, and a
        /// ProposedToAddWithoutQuestion question also gives New. For example, an answered stop
        /// question plus an unanswered renew question gives Renew.
        /// </summary>
        public CodedString GetMultidoseStatus(VibItem vibItem)
        {
            if (vibItem.Questions.Any(x => x.Answer == null &&
                (x.Type?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V || x.Type?.V == PrescriptionQuestionTypes.ProposedToAddWithoutQuestion.V)))
                return MultidoseProposedLibStatus.New;
            
            if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeStopped.V))
                return MultidoseProposedLibStatus.Stop;
            
            if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.ShouldBeRenewed.V))
                return MultidoseProposedLibStatus.Renew;
            
            if (vibItem.Questions.Any(x => x.Answer == null && x.Type?.V == PrescriptionQuestionTypes.OtherQuestion.V))
                return MultidoseProposedLibStatus.Question;

            // Handled needs at least one question and every question answered. An empty list, or
            // unanswered questions of other types only, falls through to null.
            if (vibItem.Questions.Any() && vibItem.Questions.All(x => x.Answer != null)) return MultidoseProposedLibStatus.Handled;

            return null;
        }


        /// <summary>
        /// Maps a question type and accept or reject to an answer type. Both directions of include,
        /// stop and renew have their own type, while OtherQuestion gets OtherAnswer either way.
        /// Returns null for a null question, a type outside PrescriptionQuestionTypesKodeverk.All,
        /// or a Change status.
        /// </summary>
        private CodedValue GetAnswerTypeForStatus(PrescriptionQuestion question, CodedString status, bool accept)
        {
            CodedValue answerType = null;

            // This guard returns before any of the question.Type.V reads below, which have no
            // null-conditional.
            if (question != null && !PrescriptionQuestionTypesKodeverk.All.Contains(question.Type)) return answerType;
            if (status == null || status.V != MultidoseProposedLibStatus.Change.V)
            {
                if (question != null && question.Type.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V)
                {
                    answerType = accept ? PrescriptionAnswerTypes.ItemAddedToVib : PrescriptionAnswerTypes.ItemNotAddedToVib;
                }
                else if (question != null && question.Type.V == PrescriptionQuestionTypes.ShouldBeStopped.V)
                {
                    answerType = accept ? PrescriptionAnswerTypes.ItemStopped : PrescriptionAnswerTypes.ItemNotStopped;
                }
                else if (question != null && question.Type.V == PrescriptionQuestionTypes.ShouldBeRenewed.V)
                {
                    answerType = accept ? PrescriptionAnswerTypes.ItemRenewed : PrescriptionAnswerTypes.ItemNotRenewed;
                }
                else if (question != null && question.Type.V == PrescriptionQuestionTypes.OtherQuestion.V)
                {
                    answerType = PrescriptionAnswerTypes.OtherAnswer;
                }
            }
            return answerType;
        }
    }
}
