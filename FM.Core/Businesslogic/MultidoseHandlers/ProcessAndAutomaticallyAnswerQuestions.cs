using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    /// <summary>
    /// The pharmacy's questions (Sporsmal) on the LIB lines of an M25 and their answers: the questions of a line are
    /// merged into the local item's questions, and those the state of the item already settles are answered without the
    /// doctor (a renewal question on an item whose new M1 is pending, an "include in LIB" proposal on an item that is
    /// no proposal, the open questions of a stopped or deleted item, of a linked or added item).
    /// </summary>
    public class ProcessAndAutomaticallyAnswerQuestions : IProcessAndAutomaticallyAnswerQuestions
    {
        private readonly IClock clock;
        private readonly I18NProperties I18N = I18NProperties.Instance;

        public ProcessAndAutomaticallyAnswerQuestions(IClock clock)
        {
            this.clock = clock;
        }

        /// <summary>
        /// Merges the questions of the line into vibItem.Questions and returns true when the list changed. An M25.2
        /// line first drops the answered local questions it no longer holds. Answers are only compared for messages
        /// from the doctor: any other question already held locally is not added again. A line without questions
        /// clears every local question except unsent messages from the doctor, which also counts as a change. A
        /// question without a time takes the M25.1's date, else now.
        /// </summary>
        public bool ProcessQuestions(VibItem vibItem, EnkeltoppforingLIB enkeltoppforingLIB, DateTime? m251Date)
        {
            var reportChange = false;
            var sporsmal = enkeltoppforingLIB?.Sporsmal;
            if (sporsmal != null && sporsmal.Any())
            {
                if (vibItem.Questions == null)
                {
                    vibItem.Questions = new List<PrescriptionQuestion>();
                }
                else if (sporsmal.Any(s => s.SourceInfo != null && s.SourceInfo.V == MessageType.MessageTypeM252().V))
                {
                    vibItem.Questions = vibItem.Questions.Where(q => q.Answer == null || sporsmal.Any(s => QuestionsAndOrAnswersAreEqual(q, s, compareAnswers: false))).ToList();
                }

                var sporsmalsToProcess = sporsmal.Where(q => !vibItem.Questions.Any(z => QuestionsAndOrAnswersAreEqual(z, q, compareAnswers: z.Type?.V == PrescriptionQuestionTypes.MessageFromDoctor.V))).ToList();
                foreach (var prescriptionQuestion in sporsmalsToProcess)
                {
                    var pQ = new PrescriptionQuestion
                    {
                        Id = SequentialGuid.NewGuid(),
                        Type = prescriptionQuestion.Kode,
                        Comment = !string.IsNullOrWhiteSpace(prescriptionQuestion.Merknad) ? prescriptionQuestion.Merknad : null,
                        Timestamp = prescriptionQuestion.Tidspunkt == DateTime.MinValue ? m251Date ?? clock.Now : prescriptionQuestion.Tidspunkt,
                        Institution = prescriptionQuestion.Mottaker,
                        Pharmacy = prescriptionQuestion.Stiller,
                        Sent = prescriptionQuestion.Kode.V == PrescriptionQuestionTypes.MessageFromDoctor.V && prescriptionQuestion.Svar != null,
                        Answer = prescriptionQuestion.Svar != null
                            ? new PrescriptionAnswer { Comment = prescriptionQuestion.Svar.Merknad, Type = PrescriptionAnswerTypes.FromValue(prescriptionQuestion.Svar.Kode.V) }
                            : null
                    };

                    if (pQ.Answer == null && prescriptionQuestion.Kode.V == PrescriptionQuestionTypes.ShouldBeRenewed.V && vibItem.CurrentState == VibItemStates.M1Pending)
                    {
                        pQ.Answer = GetAnswer(PrescriptionAnswerTypes.ItemRenewed, null);
                    }

                    if (pQ.Answer == null && prescriptionQuestion.Kode.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V &&
                        (vibItem.MultidoseStatus == null || vibItem.MultidoseStatus.V == MultidoseProposedLibStatus.Handled.V))
                    {
                        pQ.Answer = GetAnswer(PrescriptionAnswerTypes.ItemAddedToVib, null);
                    }

                    // An answered doctor's message replaces its unanswered local copy.
                    if (pQ.Type.V == PrescriptionQuestionTypes.MessageFromDoctor.V && prescriptionQuestion.Svar != null)
                    {
                        var messageForDoctor = vibItem.Questions.FirstOrDefault(q => QuestionsAndOrAnswersAreEqual(q, prescriptionQuestion, compareAnswers: false));
                        if (messageForDoctor != null)
                        {
                            vibItem.Questions.Remove(messageForDoctor);
                        }
                    }

                    vibItem.Questions.Add(pQ);
                    reportChange = true;
                }
            }
            else if (vibItem.Questions != null && vibItem.Questions.Any())
            {
                vibItem.Questions = vibItem.Questions.Where(x => x.Type?.V == PrescriptionQuestionTypes.MessageFromDoctor.V && !x.Sent.GetValueOrDefault(false)).ToList();
                reportChange = true;
            }

            return reportChange;
        }

        /// <summary>
        /// The doctor's answer to one question settles the item's other open questions of the same type with the
        /// same answer.
        /// </summary>
        public void AnswerAutomatically(VibItem item, PrescriptionQuestion question)
        {
            if (item?.Questions == null || question?.Answer == null)
            {
                return;
            }

            foreach (var open in OpenQuestions(item.Questions, question.Type?.V).Where(q => q != question))
            {
                open.Answer = GetAnswer(question.Answer.Type, question.Answer.Comment);
            }
        }

        /// <summary>
        /// The open questions of a line whose local item is stopped or deleted are answered: stop as stopped, renewal
        /// as not renewed, "include in LIB" and proposed additions as not added, another question with the stop date.
        /// The answered questions are kept on the local item.
        /// </summary>
        public void AnswerForStopped(VibItem vibItem, EnkeltoppforingLIB eVib, DateTime stopDate)
        {
            var answered = new List<Sporsmal>();
            foreach (var question in (eVib?.Sporsmal ?? new List<Sporsmal>()).Where(q => q.Svar == null && q.Kode != null))
            {
                var answer = question.Kode.V == PrescriptionQuestionTypes.ShouldBeStopped.V ? PrescriptionAnswerTypes.ItemStopped
                    : question.Kode.V == PrescriptionQuestionTypes.ShouldBeRenewed.V ? PrescriptionAnswerTypes.ItemNotRenewed
                    : IsAddQuestion(question.Kode.V) ? PrescriptionAnswerTypes.ItemNotAddedToVib
                    : question.Kode.V == PrescriptionQuestionTypes.OtherQuestion.V ? PrescriptionAnswerTypes.OtherAnswer
                    : null;
                if (answer == null)
                {
                    continue;
                }

                question.Svar = new Sporsmal.SvarLocalType
                {
                    Kode = answer,
                    Merknad = answer.V == PrescriptionAnswerTypes.OtherAnswer.V ? I18N.M25AutoAnswerOther(stopDate.ToShortDateString()) : null
                };
                answered.Add(question);
            }

            if (vibItem.Questions == null)
            {
                vibItem.Questions = new List<PrescriptionQuestion>();
            }

            answered.ForEach(q => vibItem.Questions.Add(new PrescriptionQuestion
            {
                Id = SequentialGuid.NewGuid(),
                Type = q.Kode,
                Comment = !string.IsNullOrWhiteSpace(q.Merknad) ? q.Merknad : null,
                Timestamp = q.Tidspunkt == DateTime.MinValue ? (DateTime?)clock.Now : q.Tidspunkt,
                Institution = q.Mottaker,
                Pharmacy = q.Stiller,
                Answer = GetAnswer(q.Svar.Kode, q.Svar.Merknad)
            }));
        }

        /// <summary>
        /// The rejected line carries only the negative answer to its "include in LIB" question; a line without one
        /// carries a message from the doctor (herId) with the generic comment.
        /// </summary>
        public void RejectIncludeInLib(EnkeltoppforingLIB ret, IList<Sporsmal> questions, string herId)
        {
            if (ret.Sporsmal == null)
            {
                ret.Sporsmal = new List<Sporsmal>();
            }

            var question = questions?.FirstOrDefault(x => x.Kode?.V == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V);
            if (question != null)
            {
                ret.Sporsmal.Add(new Sporsmal
                {
                    Kode = question.Kode,
                    Merknad = question.Merknad,
                    Mottaker = question.Mottaker,
                    Stiller = question.Stiller,
                    Tidspunkt = question.Tidspunkt,
                    Svar = new Sporsmal.SvarLocalType { Kode = PrescriptionAnswerTypes.ItemNotAddedToVib }
                });
            }
            else
            {
                ret.Sporsmal.Add(new Sporsmal
                {
                    Kode = PrescriptionQuestionTypesKodeverk.MessageFromDoctor,
                    Merknad = PrescriptionGenericCommentForType5Question,
                    Stiller = herId ?? string.Empty,
                    Tidspunkt = clock.Now
                });
            }
        }

        /// <summary>
        /// Linking settles the open "include in LIB" and proposed-addition questions of both items: as not added when
        /// asHeadOfChain (the proposal joins an item already in the list), else as added. The comment goes with the
        /// answer.
        /// </summary>
        public void AnswerWhenLinking(VibItem localVibItem, VibItem remoteVibItem, string comment, bool asHeadOfChain)
        {
            var answer = asHeadOfChain ? PrescriptionAnswerTypes.ItemNotAddedToVib : PrescriptionAnswerTypes.ItemAddedToVib;
            foreach (var item in new[] { localVibItem, remoteVibItem }.Where(x => x?.Questions != null))
            {
                foreach (var question in item.Questions.Where(q => q.Answer == null && IsAddQuestion(q.Type?.V)))
                {
                    question.Answer = GetAnswer(answer, string.IsNullOrEmpty(comment) ? null : comment);
                }
            }
        }

        /// <summary>
        /// An item added to the list answers its open "include in LIB" and proposed-addition questions as added.
        /// </summary>
        public void AnswerWhenAdd(VibItem item)
        {
            if (item?.Questions == null)
            {
                return;
            }

            foreach (var question in item.Questions.Where(q => q.Answer == null && IsAddQuestion(q.Type?.V)))
            {
                question.Answer = GetAnswer(PrescriptionAnswerTypes.ItemAddedToVib, null);
            }
        }

        private static bool IsAddQuestion(string type)
        {
            return type == PrescriptionQuestionTypes.ShouldBeIncludedInLib.V || type == PrescriptionQuestionTypes.ProposedToAddWithoutQuestion.V;
        }

        private static IEnumerable<PrescriptionQuestion> OpenQuestions(IEnumerable<PrescriptionQuestion> questions, string type)
        {
            return questions.Where(q => q.Answer == null && q.Type?.V == type);
        }

        /// <summary>
        /// Added, stopped and renewed count as accepted.
        /// </summary>
        private PrescriptionAnswer GetAnswer(CodedValue type, string comment)
        {
            return new PrescriptionAnswer
            {
                Type = type,
                Comment = comment,
                Timestamp = clock.Now,
                Accepted = type != null && (type.V == PrescriptionAnswerTypes.ItemAddedToVib.V || type.V == PrescriptionAnswerTypes.ItemStopped.V || type.V == PrescriptionAnswerTypes.ItemRenewed.V)
            };
        }

        /// <summary>
        /// A question type outside the known list always counts as equal. Known types must match on code, comment and
        /// time to the second (a local question without a time never matches); with compareAnswers both answers must
        /// be missing, or both present with the same code and comment.
        /// </summary>
        private static bool QuestionsAndOrAnswersAreEqual(PrescriptionQuestion prescriptionQuestion, Sporsmal sporsmal, bool compareAnswers)
        {
            var questionsEqual = !PrescriptionQuestionTypes.All.Any(t => t.V == prescriptionQuestion.Type?.V) ||
                                 prescriptionQuestion.Type.V == sporsmal.Kode?.V && prescriptionQuestion.Comment == sporsmal.Merknad &&
                                 prescriptionQuestion.Timestamp != null && DateTimeComparer.EqualsToSeconds(prescriptionQuestion.Timestamp.Value, sporsmal.Tidspunkt);

            if (compareAnswers)
            {
                var bothOrNeither = (prescriptionQuestion.Answer == null) == (sporsmal.Svar == null);
                if (bothOrNeither && prescriptionQuestion.Answer != null)
                {
                    bothOrNeither = prescriptionQuestion.Answer.Type?.V == sporsmal.Svar.Kode?.V && prescriptionQuestion.Answer.Comment == sporsmal.Svar.Merknad;
                }

                questionsEqual = questionsEqual && bothOrNeither;
            }

            return questionsEqual;
        }
    }
}
