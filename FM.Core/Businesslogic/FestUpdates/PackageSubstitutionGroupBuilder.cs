/*
 * Rebuilds the package substitution group table from scratch: it first deletes every existing row
 * with a raw SQL command, then reads active and latest inactive package records and bulk inserts
 * one row per package that has a substitution group. Both steps share the single data context
 * created in Rebuild. Clearing must run before rebuilding, or old rows would remain beside the new
 * ones.
 */
using FM.Common.Utilities;
using FM.Core.Framework;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using System.Diagnostics;
using System.Linq;

namespace FM.Core.Businesslogic.FestUpdates
{
    public class PackageSubstitutionGroupBuilder : IPackageSubstitutionGroupBuilder
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IFestRecordRepository<Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning> pakningRepository;

        public PackageSubstitutionGroupBuilder(IDataContextProvider dataContextProvider, IFestRecordRepository<Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning> pakningRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.pakningRepository = pakningRepository;
        }

        public void Rebuild(IConsoleLogger logger)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // One fresh context per Rebuild call, passed to both steps so they use the same
            // connection.
            var db = dataContextProvider.GetNewDataContext();
            ClearPackageSubstitutionData(db, logger);
            RebuildPackageSubstitutionData(db, logger);
        }

        private void RebuildPackageSubstitutionData(FmDataContext db, IConsoleLogger logger)
        {
            logger.WritePadded("Building package substitution group data");

            // Packages without a PakningByttegruppe are dropped by the null filter, so five
            // records where two lack a group yield three rows, each with a new sequential Id.
            var groups = pakningRepository.GetAllActiveAndLatestInactiveRecords()
                .Select(oppfLegemiddelpakning =>
                    new
                    {
                        oppfLegemiddelpakning = oppfLegemiddelpakning,
                        substitutionGroup = oppfLegemiddelpakning.Legemiddelpakning.PakningByttegruppe
                    })
                .Where(a => a.substitutionGroup != null)
                .Select(a =>
                    new PackageSubstitutionGroup()
                    {
                        Id = SequentialGuid.NewGuid(),
                        SubstitutionGroup = a.substitutionGroup.RefByttegruppe,
                        Varenummer = a.oppfLegemiddelpakning.Legemiddelpakning.Varenr
                    })
                .ToList();

            // The list is fully built before the insert starts.
            db.PackageSubstitutionGroups.BulkInsert(groups);

            logger.WriteDone();
        }

        private void ClearPackageSubstitutionData(FmDataContext db, IConsoleLogger logger)
        {
            logger.WritePadded("Cleaning old package substitution group data");
            // Has no WHERE clause, so every existing row is removed.
            db.ExecuteCommand("delete from PackageSubstitutionGroups");
            logger.WriteDone();
        }
    }
}
