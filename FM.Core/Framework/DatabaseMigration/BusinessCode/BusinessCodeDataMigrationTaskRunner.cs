/*
 * Migration task runner for business-code data: the base runner gets its providers here, and each
 * call resolves every IBusinessCodeDataMigrationTaskProvider registered with the service locator.
 */
using System.Collections.Generic;
using FM.Common.Framework;

namespace FM.Core.Framework.DatabaseMigration.BusinessCode
{
  // ReSharper disable once InconsistentNaming
  public class BusinessCodeDataMigrationTaskRunner : MigrationTaskRunner, IBusinessCodeDataMigrationTaskRunner
  {
    private readonly IServiceLocator serviceLocator;
    public BusinessCodeDataMigrationTaskRunner(IServiceLocator serviceLocator)
    {
      this.serviceLocator = serviceLocator;
    }
    protected override IEnumerable<IMigrationTaskProvider> GetAllProviders()
    {
      return serviceLocator.GetAll<IBusinessCodeDataMigrationTaskProvider>();
    }
  }
}
