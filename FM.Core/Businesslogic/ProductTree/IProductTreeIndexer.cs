/*
 * Reindexes the product tree, taking an IConsoleLogger for its output.
 */
using FM.Core.Framework;

namespace FM.Core.Businesslogic.ProductTree
{
    public interface IProductTreeIndexer
{
        void ReIndex(IConsoleLogger logger);
    }
}
