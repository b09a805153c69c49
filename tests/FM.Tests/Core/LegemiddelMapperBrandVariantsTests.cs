/*
 * Builds brand entries from M30 XML and a recorded ILegemiddelMapper that returns them for any
 * package. It then asks the administration mapper and the validity mapper about an empty
 * Legemiddelpakning. Both tests mix one brand that has the value asked for with one that lacks it
 * or does not fit.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Core.Businesslogic.Medication;

    using Xunit;

    /// <summary>
    /// A package names several brands; the administration data and the prescription validity of
    /// the package are taken from its brands, one of which may lack the value asked for.
    /// </summary>
    public class LegemiddelMapperBrandVariantsTests
    {
        private const string M30 = "http://www.kith.no/xmlstds/eresept/m30/2013-10-08";
        private const string F = "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08";

        /// <summary>
        /// Wraps the given content and the brand id in a LegemiddelMerkevare inside an active
        /// catalogue entry whose own id is "E" plus the brand id.
        /// </summary>
        private static OppfLegemiddelMerkevare Brand(string id, string content) => (OppfLegemiddelMerkevare)XElement.Parse(
            $"<OppfLegemiddelMerkevare xmlns=\"{M30}\"><Id>E{id}</Id><Tidspunkt>2026-01-02T00:00:00</Tidspunkt><Status V=\"A\" DN=\"\"/>" +
            $"<LegemiddelMerkevare xmlns=\"{F}\">{content}<Id>{id}</Id></LegemiddelMerkevare></OppfLegemiddelMerkevare>");

        /// <summary>
        /// The duration is an ISO 8601 span: "P365D" is 365 days and "P3Y" three years.
        /// </summary>
        private static string Validity(CodedString gender, string duration) =>
            $"<Reseptgyldighet><Kjonn V=\"{gender.V}\" DN=\"\"/><Varighet>{duration}</Varighet></Reseptgyldighet>";

        /// <summary>
        /// Every call returns a new list of the same brands whatever package is passed, so an empty
        /// Legemiddelpakning is enough.
        /// </summary>
        private static ILegemiddelMapper PackageOf(params OppfLegemiddelMerkevare[] brands) =>
            new CallRecorder<ILegemiddelMapper>().Answer("MapLegemiddelpakningToLegemiddelMerkevare", a => new List<OppfLegemiddelMerkevare>(brands)).Instance;

        [Fact]
        public void APackageKeepsTheAdministrationDataOfItsOnlyBrandThatHasIt()
        {
            // B1 carries administration data and B2 has none; a non-null result is expected.
            var mapper = new LegemiddelAdministreringLegemiddelMapper(PackageOf(
                Brand("B1", "<AdministreringLegemiddel><Kortdose V=\"1\" DN=\"\"/></AdministreringLegemiddel>"),
                Brand("B2", string.Empty)));

            Assert.NotNull(mapper.GetAdministreringLegemiddelForLegemiddelpakning(new Legemiddelpakning()));
        }

        [Fact]
        public void APackageSkipsABrandWithAValidityOnlyForTheOtherSex()
        {
            // B1's validity applies to males only and B2's to no specified gender.
            var mapper = new LegemiddelReseptgyldighetMapper(PackageOf(
                Brand("B1", Validity(CodingSystems.Gender.Male, "P3Y")),
                Brand("B2", Validity(CodingSystems.Gender.NotSpecified, "P365D"))));

            // Asked for a female patient, B1 is expected to be skipped, so B2's 365 days is the
            // result and not B1's three years.
            var validity = mapper.GetReseptgyldighetForLegemiddelpakning(new Legemiddelpakning(), CodingSystems.Gender.Female);

            Assert.Equal(TimeSpan.FromDays(365), validity.Varighet);
        }
    }
}
