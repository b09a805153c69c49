/*
 * Shared base for migration tasks: it stores the display name and the priority the runner sorts
 * by, and leaves Execute to subclasses.
 */
namespace FM.Core.Framework.DatabaseMigration
{
    public abstract class MigrationTaskBase : IMigrationTask
    {
        protected MigrationTaskBase(string name, int priority)
        {
            Name = name;
            Priority = priority;
        }

        public abstract void Execute(int version);

        public string Name { get; protected set; }

        public int Priority { get; protected set; }
    }
}
