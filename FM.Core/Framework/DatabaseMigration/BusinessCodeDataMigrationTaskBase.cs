/*
 * Base for business-code data migration tasks: each task supplies its own name, and its priority
 * is always fixed at 100.
 */
using FM.Core.Framework.DatabaseMigration.BusinessCode;

namespace FM.Core.Framework.DatabaseMigration
{
    public abstract class BusinessCodeDataMigrationTaskBase : MigrationTaskBase, IBusinessCodeDataMigrationTask
    {
        protected BusinessCodeDataMigrationTaskBase(string name) : base(name, 100) { }
    }
}
