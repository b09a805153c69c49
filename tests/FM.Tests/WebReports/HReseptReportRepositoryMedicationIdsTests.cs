/*
 * Tests GetAllMedicationIds with recorded fakes: the mapper answers substance-to-brand and
 * brand-to-package, the medication repository returns a substance, and ServiceLocatorFake hands
 * both to the repository. The expected list shows the expansion order: the substance id, then its
 * brand's id, then its package's item number.
 */
namespace FM.Tests.WebReports
{
    using System;
    using System.Collections.Generic;

    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.Medication;
    using FM.Core.Repositories;
    using FM.Tests.Core;
    using FM.WebReports.FmDataAccess;

    using Xunit;

    /// <summary>
    /// The medicines the special-reimbursement report looks for: a chosen active substance stands
    /// for its brands and their packages, and prescriptions name a package by its item number.
    /// </summary>
    public class HReseptReportRepositoryMedicationIdsTests
    {
        [Fact]
        public void AnActiveSubstanceStandsForItsBrandsAndTheItemNumbersOfTheirPackages()
        {
            // Each Answer ties one interface method, by name, to the value it returns, whatever
            // the arguments.
            var mapper = new CallRecorder<ILegemiddelMapper>()
                .Answer("MapLegemiddelVirkestoffToLegemiddelMerkevare", a => new[] { new OppfLegemiddelMerkevare { Id = "ID_MERKE" } })
                .Answer("MapLegemiddelMerkevareToLegemiddelpakning", a => new[] { new OppfLegemiddelpakning { Id = "ID_PAKNING", Legemiddelpakning = new Legemiddelpakning { Varenr = "123456" } } });
            var medications = new CallRecorder<ILegemiddelRepository>().Answer("GetLegemiddelVirkestoff", a => new OppfLegemiddelVirkestoff());
            var repository = new HReseptReportRepository(new ServiceLocatorFake().Add(mapper.Instance).Add(medications.Instance));

            var ids = repository.GetAllMedicationIds(new AllowedMedications
            {
                AllowedMedication = new List<HReseptMedication> { new HReseptMedication(HReseptMedicationType.LegemiddelVirkestoff, "ID_VIRKESTOFF") }
            });

            // The package adds its Varenr "123456", not its Id "ID_PAKNING".
            Assert.Equal(new[] { "ID_VIRKESTOFF", "ID_MERKE", "123456" }, ids);
        }
    }
}
