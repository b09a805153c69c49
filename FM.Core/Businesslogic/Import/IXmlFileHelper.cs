using System.Collections.Generic;
using System.Xml.Linq;

namespace FM.Core.Businesslogic.Import
{
    /// <summary>
    /// File access for the XML import, kept apart from the loader.
    /// </summary>
    public interface IXmlFileHelper
    {
        /// <summary>
        /// Returns a list of all xml file names int the specified folder
        /// </summary>
        /// <param name="path">Physical or relative path</param>
        IEnumerable<string> GetXmlFileNamesInFolder(string path);

        /// <summary>
        /// Loads a single file (given as absolute path)
        /// </summary>
        XDocument LoadFile(string fileName);
    }
}
