/*
 * Indexes all kortdoses with logger output and separately fixes package links.
 */
using FM.Common.DataModel;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.Medication.SearchIndexing
{
    public interface IKortdoseIndexer
    {
        void IndexAll(IConsoleLogger logger);

        void FixPackageLinks();
    }
}
