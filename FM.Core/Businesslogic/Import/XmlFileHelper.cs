using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FM.Core.Businesslogic.Import
{
    /// <summary>
    /// The XML import's file access: the .xml files of a folder, in name order, and each file as a document.
    /// </summary>
    public class XmlFileHelper : IXmlFileHelper
    {
        public IEnumerable<string> GetXmlFileNamesInFolder(string path)
        {
            return Directory.GetFiles(Path.GetFullPath(path), "*.xml").OrderBy(name => name).ToList();
        }

        public XDocument LoadFile(string fileName)
        {
            return XDocument.Load(fileName);
        }
    }
}
