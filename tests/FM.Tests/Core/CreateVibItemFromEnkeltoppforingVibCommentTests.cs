/*
 * Tests how CreateVibItemFromEnkeltoppforingVib turns multidose list entries (M25
 * EnkeltoppforingLIB), parsed from XML strings, into list items, with recorders for the
 * dependencies each path uses and null for the others. The first test converts one entry whose
 * question comment holds braces, with an empty patient id, and expects false. The second test
 * sends two entries through the batch overload with a state machine that allows only one save. It
 * checks that exactly one save happened and that exactly one id was passed on to be loaded.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.DocumentConverter;
    using FM.Common.Framework;
    using FM.Core.Businesslogic;
    using FM.Core.Businesslogic.MultidoseHandlers;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Businesslogic.StateMachine;
    using FM.Core.Repositories;

    using Xunit;

    using EnkeltoppforingLIB = FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB;

    /// <summary>
    /// A question on a multidose list entry (M25) carries the pharmacy's comment as free text, which may hold braces.
    /// </summary>
    public class CreateVibItemFromEnkeltoppforingVibCommentTests
    {
        /// <summary>
        /// Both tests put this namespace on the root element only, so every child element inherits
        /// it.
        /// </summary>
        private const string M25 = "http://www.kith.no/xmlstds/eresept/m25/2013-10-08";

        [Fact]
        public void AnEntryWhoseQuestionCommentHoldsBracesIsConverted()
        {
            // The Merknad line is a plain string, not an interpolated one, so its braces reach the
            // XML as written; the question code and coding system are taken from CodingSystems.
            var entry = (EnkeltoppforingLIB)XElement.Parse(
                $"<EnkeltoppforingLIB xmlns=\"{M25}\"><Id>{Guid.NewGuid()}</Id><Type V=\"E\" DN=\"Eresept\"/><ReseptId>R1</ReseptId>" +
                "<SistEndret>2026-01-01T00:00:00</SistEndret>" +
                $"<ReseptDokLegemiddelB64>{Convert.ToBase64String(Encoding.UTF8.GetBytes("<ReseptDokLegemiddel/>"))}</ReseptDokLegemiddelB64>" +
                $"<Sporsmal><Kode V=\"{CodingSystems.PrescriptionQuestionTypes.OtherQuestion.V}\" S=\"{CodingSystems.PrescriptionQuestionTypes.Oid}\" DN=\"\"/>" +
                "<Merknad>Dose {morning}</Merknad><Tidspunkt>2026-01-01T00:00:00</Tidspunkt></Sporsmal></EnkeltoppforingLIB>");
            // Only the clock and the document converter get recorders; the other six dependencies
            // are null.
            var creator = new CreateVibItemFromEnkeltoppforingVib(null, new CallRecorder<IClock>().Instance, null, new CallRecorder<IRootDocumentConverter>().Instance, null, null, null, null);

            // No patient is given, so nothing is saved; the entry is only converted.
            Assert.False(creator.CreateVibItem(entry, false, Guid.Empty, false));
        }

        [Fact]
        public void WhenALaterEntryCannotBeSavedTheCallerGetsTheOnesThatWere()
        {
            // This entry has no question, so only the save path differs from the first test.
            var entry = (EnkeltoppforingLIB)XElement.Parse(
                $"<EnkeltoppforingLIB xmlns=\"{M25}\"><Id>{Guid.NewGuid()}</Id><Type V=\"E\" DN=\"Eresept\"/><ReseptId>R1</ReseptId>" +
                $"<SistEndret>2026-01-01T00:00:00</SistEndret><ReseptDokLegemiddelB64>{Convert.ToBase64String(Encoding.UTF8.GetBytes("<ReseptDokLegemiddel/>"))}</ReseptDokLegemiddelB64></EnkeltoppforingLIB>");
            // The CanSave answer reads this counter: the first entry sees 0 and may save, and
            // every later entry sees 1 and may not.
            var saved = 0;
            // Trace: entry one gets CanSave true and Save raises saved to 1; entry two gets
            // CanSave false, since 1 is not 0.
            var stateMachines = new CallRecorder<IStateMachineProvider>().Answer("GetStateMachineForItem", a => new CallRecorder<IStateMachineActions>()
                .Answer("get_CanSave", b => saved == 0).Answer("Save", b => { saved++; return null; }).Instance);
            // Each call builds a fresh item with its own Id, so the two entries never share an
            // item.
            var builder = new CallRecorder<IVibItemBuilder>().Answer("CreateNewVibItem", a => new VibItem { Id = Guid.NewGuid(), PrescriptionProperties = new PrescriptionProperties { Dssn = "1" } });
            var loaded = new List<Guid>();
            // Records every id asked for, treating a null argument as none; returning an empty
            // list keeps loading from adding anything.
            var repository = new CallRecorder<IVibItemRepository>().Answer("LoadVibItemsByIds", a => { loaded.AddRange((IEnumerable<Guid>)a[0] ?? new Guid[0]); return new List<VibItem>(); });
            var creator = new CreateVibItemFromEnkeltoppforingVib(repository.Instance, new CallRecorder<IClock>().Instance, null, new CallRecorder<IRootDocumentConverter>().Instance,
                stateMachines.Instance, builder.Instance, new CallRecorder<IPatientRepository>().Instance, new CallRecorder<IReseptGenerator>().Instance);

            // The same entry is passed twice, so any difference in the outcome comes only from the
            // save counter.
            creator.CreateVibItem(new[] { Tuple.Create(entry, false), Tuple.Create(entry, false) }, Guid.NewGuid(), false);

            Assert.Equal(1, saved);
            // Exactly one id reached the load, which is the item that was saved; the refused
            // second item is not asked for.
            Assert.Single(loaded);
        }
    }
}
