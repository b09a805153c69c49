/*
 * Each test builds its data from Data(), adjusts it, and calls NewResept on a generator from
 * Generator(). That generator is wired to recorders for the clock, the FEST repository and the
 * medication part. NewResept returns nothing these tests read, so Generated() takes the Resept
 * from the arguments the generator passed to the recorded message head generator. xUnit makes a
 * new instance of the class for each test, so the heads recorder starts with no calls every time.
 * That fresh start is what lets Single() and Empty() count the head generator's calls.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.Stds;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Exceptions;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// A new prescription (M1): the generator builds the Resept for a medication from the prescription data (dates,
    /// amount, reiterations, substitution, dosing text, use, remark) and hands it to the message head generator; a
    /// discharge date heads the remark; data of the wrong kind for the medication is refused. FEST data, the medication's
    /// own part of the prescription (IUpdateLegemiddel, which reads FEST) and the message head come from recorders.
    /// </summary>
    public class ReseptGeneratorTests
    {
        /// <summary>
        /// The Resept under test is read back from this recorder's calls instead of from a return
        /// value, so every assertion on the prescription goes through NewMsgHead's arguments.
        /// </summary>
        private readonly CallRecorder<IMsgHeadGenerator> heads = new CallRecorder<IMsgHeadGenerator>();

        private ReseptGenerator Generator()
        {
            // The clock's day becomes Forskrivningsdato, and the expiry the first test expects is
            // exactly one year after it.
            var clock = new CallRecorder<IClock>().Answer("get_Today", a => new DateTime(2026, 3, 2));
            // The FEST fetch date, a day before the clock's day, is what the first test expects to
            // find as OppdatertFest.
            var fest = new CallRecorder<IFestRepository>().Answer("GetLastHentetDato", a => (DateTime?)new DateTime(2026, 3, 1));
            // UpdateLegemiddelInstance answers with its own first argument, so whatever the
            // generator hands the medication part comes back to it unchanged.
            var medicationPart = new CallRecorder<IUpdateLegemiddel>().Answer("UpdateLegemiddelInstance", a => a[0]);
            return new ReseptGenerator(this.heads.Instance, clock.Instance, fest.Instance, null, null, null, medicationPart.Instance, null, null, null, null, null);
        }

        private static LegemiddelVirkestoff Medication() => new LegemiddelVirkestoff();

        /// <summary>
        /// Both NumberOfPackages (2) and PrescribeAmount (200 ml) are set. The first test shows the
        /// amount wins: Antall is null and Mengde is 200 ml. The second test clears the amount, and
        /// Antall becomes 2 with Mengde null.
        /// </summary>
        private static MedicationPrescriptionData Data() => new MedicationPrescriptionData
        {
            NumberOfPackages = 2,
            PrescribeAmount = new PQ { V = 200, U = "ml" }.Untyped,
            AllowedReUseCount = 3,
            GenericSubstitutionNotAllowed = true,
            SimpleDose = "5 ml ved behov",
            Application = "mot smerter",
            Note = "Gis i skje",
            PrescriptionType = CodingSystems.PrescriptionType.ElectronicPrescription,
            PrescriptionProperties = new PrescriptionProperties()
        };

        /// <summary>
        /// Item2[2] is the third argument of NewMsgHead. Single throws if the generator asked for a
        /// head zero times or more than once.
        /// </summary>
        private Resept Generated() => (Resept)this.heads.Calls.Single(c => c.Item1 == "NewMsgHead").Item2[2];

        [Fact]
        public void AMedicationIsPrescribedAsAnM1WithTheDataGiven()
        {
            this.Generator().NewResept(null, Medication(), Data());

            // Single() over every recorded call also proves the head generator was called exactly
            // once; its first argument is the message type.
            var messageType = (ICodedString)this.heads.Calls.Single().Item2[0];
            Assert.Equal(CodingSystems.MessageType.MessageTypeM1().V, messageType.V);
            var resept = this.Generated();
            Assert.Equal(new DateTime(2026, 3, 2), resept.Forskrivningsdato);
            // The clock's day plus one year gives the expiry.
            Assert.Equal(new DateTime(2027, 3, 2), resept.Utloper);
            Assert.Equal(new DateTime(2026, 3, 1), resept.OppdatertFest);
            var dok = resept.ReseptDokLegemiddel;
            Assert.Null(dok.Antall);
            Assert.Equal(200, dok.Mengde.V);
            Assert.Equal("ml", dok.Mengde.U);
            Assert.Equal(3, dok.Reiterasjon);
            // GenericSubstitutionNotAllowed set to true is written as BytteresRekvirent true; the
            // second test shows that false leaves the field null.
            Assert.Equal(CodingSystems.Boolean.True.V, dok.BytteresRekvirent.V);
            Assert.Equal("Gis i skje", dok.Merknad);
            Assert.Equal("5 ml ved behov", dok.Forskrivning.DosVeiledEnkel);
            // Application is stored upper-cased: "mot smerter" comes out as "MOT SMERTER".
            Assert.Equal("MOT SMERTER", dok.Forskrivning.Bruksomrade);
            // Without a DischargeDate, UtskrevetSykehus stays null rather than false.
            Assert.Null(resept.UtskrevetSykehus);
        }

        [Fact]
        public void APrescriptionAtDischargeHasTheDischargeDateAboveItsRemarkAndItsAmountInPackagesWhenNoneIsPrescribed()
        {
            var data = Data();
            data.DischargeDate = new DateTime(2026, 3, 5);
            data.PrescribeAmount = null;
            data.GenericSubstitutionNotAllowed = false;

            this.Generator().NewResept(null, Medication(), data);

            var dok = this.Generated().ReseptDokLegemiddel;
            // The discharge date is written as two-digit day, two-digit month and four-digit year
            // after the "Utskrivningsdato: " label. A single line feed separates it from the
            // unchanged Note.
            Assert.Equal("Utskrivningsdato: 05.03.2026\nGis i skje", dok.Merknad);
            Assert.True(this.Generated().UtskrevetSykehus);
            Assert.Equal(2m, dok.Antall);
            Assert.Null(dok.Mengde);
            Assert.Null(dok.BytteresRekvirent);
        }

        [Fact]
        public void DataOfAnotherKindThanTheMedicationIsRefused()
        {
            // Handelsvare data given with a LegemiddelVirkestoff is refused. The empty call list
            // on the next line shows the refusal comes before any message head is requested.
            Assert.Throws<ArgumentFaultException>(() => this.Generator().NewResept(null, Medication(), new HandelsvarePrescriptionData()));
            Assert.Empty(this.heads.Calls);
        }
    }
}
