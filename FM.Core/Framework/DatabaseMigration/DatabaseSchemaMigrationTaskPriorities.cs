/*
 * Three priority constants bracket the SQL script step: 0 runs before it, 100 is the step itself,
 * and 200 runs after.
 */
namespace FM.Core.Framework.DatabaseMigration
{
    public static class DatabaseSchemaMigrationTaskPriorities
    {
        public const int BeforeSqlScript = 0;
        public const int SqlScript = 100;
        public const int AfterSqlScript = 200;
    }
}
