/*
 * Saves an M30 XML document to file, logging to the given logger.
 */
using System.Xml.Linq;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.FestUpdates
{
    public interface IWriteM30ToFile
    {
        void Save(XDocument m30, IConsoleLogger logger);
    }
}
