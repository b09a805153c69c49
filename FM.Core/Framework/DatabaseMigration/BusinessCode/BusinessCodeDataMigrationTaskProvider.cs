/*
 * Business-code migration task provider for one assembly: it returns MigrationForVersionAttribute
 * as its attribute filter and IBusinessCodeDataMigrationTask as its task type, and everything else
 * comes from CodeBasedMigrationTaskProvider.
 */
using System;
using System.Reflection;
using FM.Common.Framework;
using FM.Core.Framework.DatabaseMigration.BusinessCode;

namespace FM.Core.Framework.DatabaseMigration.BusinessCode
{
  // ReSharper disable once InconsistentNaming
  public class BusinessCodeDataMigrationTaskProvider : CodeBasedMigrationTaskProvider, IBusinessCodeDataMigrationTaskProvider
  {
    public BusinessCodeDataMigrationTaskProvider(Assembly assembly, IServiceLocator serviceLocator)
      : base(assembly, serviceLocator)
    {
    }

    protected override Type GetAttributeTypeFilter()
    {
      return typeof(MigrationForVersionAttribute);
    }

    protected override Type GetTypeOfTask()
    {
      return typeof(IBusinessCodeDataMigrationTask);
    }
  }
}
