/*
 * Works out the data migration version the system needs by asking every registered business-code
 * task provider for its most recent version and keeping the largest.
 */
using System;
using System.Linq;
using FM.Common.Framework;

namespace FM.Core.Framework.DatabaseMigration.BusinessCode
{
  // ReSharper disable once InconsistentNaming
  public class BusinessCodeDataMigrationRequirementsProvider : IBusinessCodeDataMigrationRequirementsProvider
  {
    private IServiceLocator serviceLocator;

    public BusinessCodeDataMigrationRequirementsProvider(IServiceLocator serviceLocator)
    {
      this.serviceLocator = serviceLocator;
    }

    public int GetRequiredMigrationVersion()
    {
      // The seed of 0 means no providers yields 0; providers reporting 3 and 5 yield 5.
      return serviceLocator.GetAll<IBusinessCodeDataMigrationTaskProvider>().Aggregate(
        0, (current, provider) => Math.Max(current, provider.GetMostRecentVersion()));
    }
  }
}
