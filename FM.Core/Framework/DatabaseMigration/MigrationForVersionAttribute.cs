/*
 * Abstract base for the version attributes; it holds the version number that providers read to
 * group tasks.
 */
using System;

namespace FM.Core.Framework.DatabaseMigration
{
    public abstract class MigrationForVersionAttribute : Attribute
    {
        public int Version { get; private set; }

        protected MigrationForVersionAttribute(int version)
        {
            Version = version;
        }
    }
}
