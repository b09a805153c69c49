/*
 * Tests DatabaseMergeRepository without a database. Two calls to the static
 * MergePrescriptionsForSingleTreatment check which copy of a duplicated prescription is kept and
 * what order the merged chain takes. IsDatabaseReadable is checked against a data context provider
 * that throws. Prescription gives every primary prescription PrimaryTreatment and every secondary
 * one SecondaryTreatment.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;

    using FM.Common.Framework;
    using FM.Core.Businesslogic.DatabaseMerge;
    using FM.Core.Businesslogic.Medication;
    using FM.Core.Exceptions;
    using FM.Core.Repositories;
    using FM.Core.Repositories.Impl;

    using Xunit;

    /// <summary>
    /// Rules of the database merge that run without the database: how one treatment's prescriptions from both
    /// databases are merged into one chain, and the readability check of a secondary database that cannot be read.
    /// </summary>
    public class DatabaseMergeRepositoryMergeRulesTests
    {
        private static readonly Guid PrimaryTreatment = Guid.NewGuid();
        private static readonly Guid SecondaryTreatment = Guid.NewGuid();

        /// <summary>
        /// Fills PrescriptionInfo with a new id, the RF id, null, the head flag, the creation time,
        /// the type and the primary flag. The treatment id is chosen by isPrimary.
        /// </summary>
        private static PrescriptionInfo Prescription(string rfId, DateTime created, string type, bool isPrimary, bool isHead = false)
        {
            return new PrescriptionInfo(Guid.NewGuid(), rfId, null, isHead, created, type, isPrimary, isPrimary ? PrimaryTreatment : SecondaryTreatment);
        }

        [Fact]
        public void TheSamePrescriptionInBothDatabasesKeepsThePrimaryCopy()
        {
            var created = new DateTime(2020, 3, 1, 10, 0, 0);
            var primary = Prescription("RF-1", created, "E", true);
            // Same RF id, creation time and type as the primary prescription; only the database
            // side differs.
            var secondary = Prescription("RF-1", created, "E", false);

            var merged = DatabaseMergeRepository.MergePrescriptionsForSingleTreatment(
                new List<PrescriptionInfo> { primary }, new List<PrescriptionInfo> { secondary }, new Dictionary<Guid, IList<string>>());

            Assert.Single(merged);
            // Assert.Same proves the primary instance itself is returned, not the secondary one or
            // a copy.
            Assert.Same(primary, merged[0]);
        }

        [Fact]
        public void AnIrpHeadAlreadyFoundInAnotherPrimaryTreatmentLeavesThePrimaryPrescriptionInPlace()
        {
            var primary = Prescription("RF-1", new DateTime(2020, 3, 1), "E", true);
            // The secondary iRp head carries RF-1, which primaryRfIds lists under PrimaryTreatment
            // and under a second, unrelated treatment.
            var secondaryHead = Prescription("RF-1", new DateTime(2020, 4, 1), "iRp", false, true);
            var secondaryOther = Prescription("RF-2", new DateTime(2020, 2, 1), "E", false);
            // Treatment id mapped to the RF ids that the primary database already holds for that
            // treatment.
            var primaryRfIds = new Dictionary<Guid, IList<string>>
            {
                { PrimaryTreatment, new List<string> { "RF-1" } },
                { Guid.NewGuid(), new List<string> { "RF-1" } }
            };

            var merged = DatabaseMergeRepository.MergePrescriptionsForSingleTreatment(
                new List<PrescriptionInfo> { primary }, new List<PrescriptionInfo> { secondaryHead, secondaryOther }, primaryRfIds);

            // The secondary head is left out. secondaryOther was created a month before primary
            // and comes first in the expected chain.
            Assert.Equal(new[] { secondaryOther, primary }, merged);
        }

        [Fact]
        public void ASecondaryDatabaseThatCannotBeReadIsReportedAsNotReadable()
        {
            // Only the data context provider takes part here; every other dependency is an empty
            // recorder.
            var repository = new DatabaseMergeRepository(
                new UnreadableDatabase(),
                new CallRecorder<ISecondaryDataContextProvider>().Instance,
                new CallRecorder<IDatabaseMergeLogRepository>().Instance,
                new CallRecorder<IOrganizationHierarchyRepository>().Instance,
                new CallRecorder<IAutomaticFestRecordLinkBuilder>().Instance,
                new CallRecorder<IServerConfigurationRepository>().Instance,
                new CallRecorder<IUserRepository>().Instance,
                new CallRecorder<IClock>().Instance);

            var result = repository.IsDatabaseReadable("NoSuchDatabase");

            Assert.False(result.Success);
            // The failure text must name the database that could not be read.
            Assert.Contains("NoSuchDatabase", result.Info);
        }

        /// <summary>Fails as the data context provider does when the database cannot be opened.</summary>
        private class UnreadableDatabase : IDataContextProvider
        {
            /// <summary>
            /// Throws on every call, so every attempt to open a context fails.
            /// </summary>
            public FmDataContext GetNewDataContext()
            {
                throw new DatabaseFaultException("Cannot open database \"NoSuchDatabase\".");
            }

            public void Flush()
            {
            }
        }
    }
}
