using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.Utilities;

namespace FM.Common.DataModel
{
    /// <summary>
    /// The multidose (PLL) proposal status of a prescription (VibItem.MultidoseStatus, stored by its V): what the
    /// pharmacy's open questions on the item propose. Written from its callers (MailboxItem, the multidose handlers,
    /// M25Processor, the repositories, the client); the status rule is the one MultidoseHandler.GetMultidoseStatus(VibItem)
    /// describes: open questions decide in the order New, Stop, Renew, Question; Handled when every question is
    /// answered; no questions give null. Change is set by the M25 processing itself.
    /// </summary>
    public static class MultidoseProposedLibStatus
    {
        public static CodedString New => new CodedString { V = "1", DN = "Ny" };
        public static CodedString Stop => new CodedString { V = "2", DN = "Seponering" };
        public static CodedString Renew => new CodedString { V = "3", DN = "Fornyelse" };
        public static CodedString Question => new CodedString { V = "4", DN = "Spørsmål" };
        public static CodedString Handled => new CodedString { V = "5", DN = "Håndtert" };
        public static CodedString Change => new CodedString { V = "6", DN = "Endring" };

        public static IList<CodedString> All => new List<CodedString> { New, Stop, Renew, Question, Handled, Change };

        public static CodedString FromValue(string value) => All.FirstOrDefault(x => x.V == value);

        public static void SetMultidoseStatus(VibItem vibItem)
        {
            var questions = vibItem.Questions ?? new List<PrescriptionQuestion>();
            var open = questions.Where(x => x.Answer == null).ToList();
            if (open.Any(x => IsOfType(x, CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib)))
            {
                vibItem.MultidoseStatus = New;
            }
            else if (open.Any(x => IsOfType(x, CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped)))
            {
                vibItem.MultidoseStatus = Stop;
            }
            else if (open.Any(x => IsOfType(x, CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed)))
            {
                vibItem.MultidoseStatus = Renew;
            }
            else if (open.Any(x => IsOfType(x, CodingSystems.PrescriptionQuestionTypes.OtherQuestion)))
            {
                vibItem.MultidoseStatus = Question;
            }
            else
            {
                vibItem.MultidoseStatus = questions.Any() ? Handled : null;
            }
        }

        /// <summary>
        /// The newest open question of the item (null when it has none). With creteIfMissing, an item without one
        /// gets a new open question of the type its status proposes, added to its Questions.
        /// </summary>
        public static PrescriptionQuestion GetMultidoseQuestion(VibItem vibItem, bool creteIfMissing)
        {
            if (vibItem == null)
            {
                return null;
            }

            var question = vibItem.Questions?.Where(x => x.Answer == null).OrderByDescending(x => x.Timestamp).FirstOrDefault();
            if (question == null && creteIfMissing)
            {
                var type = vibItem.MultidoseStatus == New ? CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib
                    : vibItem.MultidoseStatus == Stop ? CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped
                    : vibItem.MultidoseStatus == Renew ? CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed
                    : CodingSystems.PrescriptionQuestionTypes.OtherQuestion;
                question = new PrescriptionQuestion
                {
                    Id = SequentialGuid.NewGuid(),
                    Type = new CodedValue { S = CodingSystems.PrescriptionQuestionTypes.Oid, V = type.V, DN = type.DN },
                    Timestamp = DateTime.Now
                };
                if (vibItem.Questions == null)
                {
                    vibItem.Questions = new List<PrescriptionQuestion>();
                }
                vibItem.Questions.Add(question);
            }

            return question;
        }

        private static bool IsOfType(PrescriptionQuestion question, CodedString type) => question.Type != null && question.Type.V == type.V;
    }
}
