/*
 * Tests the allowed-medication repository against a temporary XML file, and the converter that
 * turns type letters and type names into HReseptMedicationType.
 */
using System;
using System.IO;
using System.Linq;
using FM.WebReports.FmDataAccess;
using Xunit;

namespace FM.Tests.WebReports
{
    public class AllowedMedicationsTests : IDisposable
    {
        /// <summary>
        /// A fresh path per test; the file is not created here, and a Load before any Add returns
        /// an empty list.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "allowed-" + Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void AddedItemsAreKeptInTheFile_AndRemoveTakesThemOutById()
        {
            var repository = new AllowedMedicationRepository(file);
            Assert.Empty(repository.Load().AllowedMedication);

            repository.Add(new HReseptMedication(HReseptMedicationType.LegemiddelMerkevare, "M1"));
            repository.Add(new HReseptMedication(HReseptMedicationType.LegemiddelVirkestoff, "V1"));
            // The same type and id added a second time is stored once.
            repository.Add(new HReseptMedication(HReseptMedicationType.LegemiddelVirkestoff, "V1"));

            // A second repository over the same file shows that each Add was written to the file,
            // not only kept in memory.
            var loaded = new AllowedMedicationRepository(file).Load().AllowedMedication;
            Assert.Equal(new[] { "M1", "V1" }, loaded.Select(x => x.Id).ToArray());
            Assert.Equal(HReseptMedicationType.LegemiddelVirkestoff, loaded[1].Type);

            // Remove takes only the id, not the type.
            repository.Remove("M1");
            Assert.Equal(new[] { "V1" }, repository.Load().AllowedMedication.Select(x => x.Id).ToArray());
        }

        [Fact]
        public void TypeConverter_ReadsTheSearchItemTypesAndTheTypeNames()
        {
            Assert.Equal(HReseptMedicationType.LegemiddelMerkevare, HReseptMedicationTypeConverter.FromChar('M'));
            Assert.Equal(HReseptMedicationType.LegemiddelVirkestoff, HReseptMedicationTypeConverter.FromChar('V'));
            // Only 'M' and 'V' are read; any other letter throws.
            Assert.Throws<ArgumentException>(() => HReseptMedicationTypeConverter.FromChar('P'));
            // FromString reads back the name that the enum's ToString gives.
            Assert.Equal(HReseptMedicationType.LegemiddelVirkestoff, HReseptMedicationTypeConverter.FromString(HReseptMedicationType.LegemiddelVirkestoff.ToString()));
        }
    }
}
