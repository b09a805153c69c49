using VALMEBEX.Core.Framework.DatabaseMigration.BusinessCode;

namespace VALMEBEX.Core.Framework.DatabaseMigration
{
    public abstract class BusinessCodeDataMigrationTaskBase : MigrationTaskBase, IBusinessCodeDataMigrationTask
    {
        protected BusinessCodeDataMigrationTaskBase(string name) : base(name, 100) { }
    }
}
