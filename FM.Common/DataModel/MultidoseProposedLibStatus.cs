using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.Utilities;

namespace FM.Common.DataModel
{
    /// <summary>
    /// What the multidose pharmacy proposes for a list item (VibItem.MultidoseStatus), read from the item's
    /// questions; values numbered in declared order (the codes are not in the sources).
    /// </summary>
    public static class MultidoseProposedLibStatus
    {
        public static CodedString New => new CodedString { V = "1", DN = "Ny" };
        public static CodedString Stop => new CodedString { V = "2", DN = "Seponer" };
        public static CodedString Renew => new CodedString { V = "3", DN = "Forny" };
        public static CodedString Question => new CodedString { V = "4", DN = "Spørsmål" };
        public static CodedString Change => new CodedString { V = "5", DN = "Endring" };
        public static CodedString Handled => new CodedString { V = "6", DN = "Behandlet" };
        public static IList<CodedString> All => new List<CodedString> { New, Stop, Renew, Question, Change, Handled };

        public static CodedString FromValue(string value) => string.IsNullOrEmpty(value) ? null : All.FirstOrDefault(x => x.V == value);

        /// <summary>
        /// The question types in the order they decide the status: a question that the item should be
        /// added to the list first, then stop, renew and other questions.
        /// </summary>
        private static IEnumerable<KeyValuePair<CodedString, CodedString>> StatusByQuestionType => new[]
        {
            new KeyValuePair<CodedString, CodedString>(CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib, New),
            new KeyValuePair<CodedString, CodedString>(CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped, Stop),
            new KeyValuePair<CodedString, CodedString>(CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed, Renew),
            new KeyValuePair<CodedString, CodedString>(CodingSystems.PrescriptionQuestionTypes.OtherQuestion, Question)
        };

        /// <summary>
        /// Sets the item's MultidoseStatus from its unanswered questions (see StatusByQuestionType); Handled
        /// when it has questions and all are answered; null when it has none.
        /// </summary>
        public static void SetMultidoseStatus(VibItem vibItem)
        {
            var questions = vibItem.Questions ?? new List<PrescriptionQuestion>();
            var open = StatusByQuestionType.FirstOrDefault(s => questions.Any(q => q.Answer == null && q.Type?.V == s.Key.V));
            vibItem.MultidoseStatus = open.Value ?? (questions.Any() && questions.All(q => q.Answer != null) ? Handled : null);
        }

        /// <summary>
        /// The unanswered question the status comes from (the latest of the first type in
        /// StatusByQuestionType that has one). With none: null, or when creteIfMissing a new question the
        /// program makes itself (FakeConfirmAutoStop, source System), added to the item's questions.
        /// </summary>
        public static PrescriptionQuestion GetMultidoseQuestion(VibItem item, bool creteIfMissing)
        {
            var questions = item?.Questions ?? new List<PrescriptionQuestion>();
            foreach (var status in StatusByQuestionType)
            {
                var question = questions.Where(q => q.Answer == null && q.Type?.V == status.Key.V).OrderBy(q => q.Timestamp).LastOrDefault();
                if (question != null)
                {
                    return question;
                }
            }

            if (!creteIfMissing || item == null)
            {
                return null;
            }

            var created = new PrescriptionQuestion
            {
                Id = SequentialGuid.NewGuid(),
                Type = new CodedValue { S = CodingSystems.PrescriptionQuestionTypes.Oid, V = CodingSystems.PrescriptionQuestionTypes.FakeConfirmAutoStop.V, DN = CodingSystems.PrescriptionQuestionTypes.FakeConfirmAutoStop.DN },
                Source = QuestionSource.System
            };
            if (item.Questions == null)
            {
                item.Questions = new List<PrescriptionQuestion>();
            }
            item.Questions.Add(created);
            return created;
        }
    }
}
