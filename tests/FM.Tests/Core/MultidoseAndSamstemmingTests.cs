/*
 * Tests the multidose (PLL) helpers. MultidoseHandler.GetMultidoseStatus reads the questions on an
 * M25 entry or on a stored prescription. Utilities.ConvertSeponering turns an M25 stop into a
 * treatment stop. RecallGenerator builds and rebuilds M5 recall content. Entry parses M25 XML into
 * a typed entry, Question writes a coded question into that XML, and Asked builds a stored
 * question that is either answered or open.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Core.Businesslogic.MultidoseHandlers;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Businesslogic.Samstemming;

    using Xunit;

    using EnkeltoppforingLIB = FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB;
    using Tilbakekalling = FM.Common.DataModel.M5.V2013_04_16.Tilbakekalling;

    /// <summary>
    /// The multidose (PLL) list jobs: the proposal status of a list entry (M25) and of a stored prescription from their
    /// questions, the stop an M25 entry carries, and the recall (M5) content a queued recall is sent with.
    /// </summary>
    public class MultidoseAndSamstemmingTests
    {
        private const string M25 = "http://www.kith.no/xmlstds/eresept/m25/2013-10-08";

        /// <summary>
        /// The content goes inside an EnkeltoppforingLIB element in the M25 namespace before it is
        /// parsed and cast to the typed entry.
        /// </summary>
        private static EnkeltoppforingLIB Entry(string content)
        {
            return (EnkeltoppforingLIB)XElement.Parse($"<EnkeltoppforingLIB xmlns=\"{M25}\">{content}</EnkeltoppforingLIB>");
        }

        /// <summary>
        /// The code is written with the question-type coding system, so the handler recognises it
        /// by system and value.
        /// </summary>
        private static string Question(CodedString type)
        {
            return $"<Sporsmal><Kode V=\"{type.V}\" S=\"{CodingSystems.PrescriptionQuestionTypes.Oid}\" DN=\"{type.DN}\"/></Sporsmal>";
        }

        /// <summary>
        /// An open question has a null Answer; any answer object, even an empty one, counts as
        /// answered.
        /// </summary>
        private static PrescriptionQuestion Asked(CodedString type, bool answered)
        {
            return new PrescriptionQuestion
            {
                Id = Guid.NewGuid(),
                Type = new CodedValue { S = CodingSystems.PrescriptionQuestionTypes.Oid, V = type.V, DN = type.DN },
                Answer = answered ? new PrescriptionAnswer() : null
            };
        }

        /// <summary>
        /// All dependencies are null; computing the status needs none of them.
        /// </summary>
        private static MultidoseHandler Handler() => new MultidoseHandler(null, null, null, null, null, null, null);

        [Fact]
        public void AnM25EntrysStatusComesFromItsMostWeightyQuestion()
        {
            var handler = Handler();
            var q = CodingSystems.PrescriptionQuestionTypes.OtherQuestion;

            // Stop outweighs a plain question on the same entry.
            Assert.Equal(MultidoseProposedLibStatus.Stop, handler.GetMultidoseStatus(Entry(Question(q) + Question(CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped))));
            // Renew together with inclusion in the list gives New.
            Assert.Equal(MultidoseProposedLibStatus.New, handler.GetMultidoseStatus(Entry(Question(CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed) + Question(CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib))));
            // A plain question alone gives Question.
            Assert.Equal(MultidoseProposedLibStatus.Question, handler.GetMultidoseStatus(Entry(Question(q))));
            // A message from the doctor alone sets no status.
            Assert.Null(handler.GetMultidoseStatus(Entry(Question(CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor))));
        }

        [Fact]
        public void AStoredPrescriptionsStatusCountsOnlyOpenQuestionsAndIsHandledWhenAllAreAnswered()
        {
            var handler = Handler();
            var item = new VibItem
            {
                Questions = new List<PrescriptionQuestion>
                {
                    Asked(CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped, answered: true),
                    Asked(CodingSystems.PrescriptionQuestionTypes.ShouldBeRenewed, answered: false)
                }
            };

            // The answered stop question is ignored; only the open renew question counts, giving
            // Renew.
            Assert.Equal(MultidoseProposedLibStatus.Renew, handler.GetMultidoseStatus(item));

            item.Questions[1].Answer = new PrescriptionAnswer();
            // Once every question is answered the status is Handled, no longer null.
            Assert.Equal(MultidoseProposedLibStatus.Handled, handler.GetMultidoseStatus(item));

            item.Questions.Clear();
            // With no questions at all there is no status.
            Assert.Null(handler.GetMultidoseStatus(item));
        }

        [Fact]
        public void AnM25EntrysStopBecomesATreatmentStopActiveOnlyWhenSomeoneIsNamedAsHavingStoppedIt()
        {
            var stop = "<Seponering><Tidspunkt>2026-03-01T10:30:00</Tidspunkt><Arsak V=\"3\" DN=\"Bivirkning\"/><Merknad>Kvalme</Merknad></Seponering>";
            // The role code marks a health person as the one who stopped the treatment.
            var stoppedBy = $"<Rolle><Rolle V=\"{CodingSystems.RoleToPatientM25.TreatmentStoppedBy.V}\" DN=\"Seponert av\"/><Helseperson><Etternavn>Lege</Etternavn></Helseperson></Rolle>";

            var byDoctor = Entry(stoppedBy + stop);
            // StoppedByExternalUser reads the entry's roles, and its result is what
            // ConvertSeponering uses to set StoppedActivelyByUser.
            var treatmentStop = Utilities.ConvertSeponering(byDoctor.Seponering, null, Utilities.StoppedByExternalUser(byDoctor));

            // StopDate keeps only the day, while PersistedStopDateTime and ActionTime keep the
            // full time of the stop.
            Assert.Equal(new DateTime(2026, 3, 1), treatmentStop.StopDate);
            Assert.Equal(new DateTime(2026, 3, 1, 10, 30, 0), treatmentStop.PersistedStopDateTime);
            Assert.Equal(treatmentStop.PersistedStopDateTime, treatmentStop.ActionTime);
            Assert.Equal("3", treatmentStop.Reason.V);
            Assert.Equal("Kvalme", treatmentStop.Comment);
            Assert.True(treatmentStop.StoppedActivelyByUser);
            // The stopper is an external person, so no local user id is set.
            Assert.Null(treatmentStop.StoppedByUserId);

            var expired = Entry(stop);
            // The same stop with no stopped-by role is not active.
            Assert.False(Utilities.ConvertSeponering(expired.Seponering, null, Utilities.StoppedByExternalUser(expired)).StoppedActivelyByUser);
            // An entry with a role but no Seponering gives no treatment stop, with the third
            // argument left out.
            Assert.Null(Utilities.ConvertSeponering(Entry(stoppedBy).Seponering, null));
        }

        [Fact]
        public void ARecallNamesThePrescriptionItsReasonAndRemarkAndIsTakenBackFromItsContent()
        {
            var generator = new RecallGenerator();
            var reason = new CodedValue { S = "2.16.578.1.12.4.1.1.7500", V = "1", DN = "Feil" };

            // The third argument is left null; the prescription id, remark and reason go into the
            // recall.
            var recall = (Tilbakekalling)generator.NewTilbakekalling("RID-1", "Feil dose", null, reason);

            Assert.Equal("RID-1", recall.ReseptId);
            Assert.Equal("1", recall.Arsak.V);
            // The reason's coding system is carried over along with its value.
            Assert.Equal(reason.S, recall.Arsak.S);
            Assert.Equal("Feil dose", recall.Merknad);

            var again = (Tilbakekalling)generator.UpdateTilbakekalling(recall);
            // Rebuilding a recall from its own content gives the same XML, compared by deep
            // equality.
            Assert.True(XNode.DeepEquals(recall.Untyped, again.Untyped));
            // A null recall gives null instead of an exception.
            Assert.Null(generator.UpdateTilbakekalling(null));
        }
    }
}
