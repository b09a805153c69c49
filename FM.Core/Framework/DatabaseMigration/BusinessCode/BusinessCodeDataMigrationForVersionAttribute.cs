/*
 * Marks a class with the version number it belongs to as a business-code data migration; it can
 * only be applied to classes.
 */
using System;

namespace FM.Core.Framework.DatabaseMigration.BusinessCode
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BusinessCodeDataMigrationForVersionAttribute : MigrationForVersionAttribute
    {
        public BusinessCodeDataMigrationForVersionAttribute(int version) : base(version) { }
    }
}
