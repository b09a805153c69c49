namespace FM.Tests.Core
{
    using System;
    using System.Text;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.DocumentConverter;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.MultidoseHandlers;

    using Xunit;

    using EnkeltoppforingLIB = FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB;

    /// <summary>
    /// A question on a multidose list entry (M25) carries the pharmacy's comment as free text, which may hold braces.
    /// </summary>
    public class CreateVibItemFromEnkeltoppforingVibCommentTests
    {
        private const string M25 = "http://www.kith.no/xmlstds/eresept/m25/2013-10-08";

        [Fact]
        public void AnEntryWhoseQuestionCommentHoldsBracesIsConverted()
        {
            var entry = (EnkeltoppforingLIB)XElement.Parse(
                $"<EnkeltoppforingLIB xmlns=\"{M25}\"><Id>{Guid.NewGuid()}</Id><Type V=\"E\" DN=\"Eresept\"/><ReseptId>R1</ReseptId>" +
                "<SistEndret>2026-01-01T00:00:00</SistEndret>" +
                $"<ReseptDokLegemiddelB64>{Convert.ToBase64String(Encoding.UTF8.GetBytes("<ReseptDokLegemiddel/>"))}</ReseptDokLegemiddelB64>" +
                $"<Sporsmal><Kode V=\"{CodingSystems.PrescriptionQuestionTypes.OtherQuestion.V}\" S=\"{CodingSystems.PrescriptionQuestionTypes.Oid}\" DN=\"\"/>" +
                "<Merknad>Dose {morning}</Merknad><Tidspunkt>2026-01-01T00:00:00</Tidspunkt></Sporsmal></EnkeltoppforingLIB>");
            var creator = new CreateVibItemFromEnkeltoppforingVib(null, new CallRecorder<IClock>().Instance, null, new CallRecorder<IRootDocumentConverter>().Instance, null, null, null, null);

            // No patient is given, so nothing is saved; the entry is only converted.
            Assert.False(creator.CreateVibItem(entry, false, Guid.Empty, false));
        }
    }
}
