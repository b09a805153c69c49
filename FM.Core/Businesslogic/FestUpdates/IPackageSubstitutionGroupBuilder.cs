/*
 * Rebuilds package substitution groups, reporting through the given console logger.
 */
using FM.Core.Framework;

namespace FM.Core.Businesslogic.FestUpdates
{
    public interface IPackageSubstitutionGroupBuilder
    {
        void Rebuild(IConsoleLogger logger);
    }
}
