using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel.EpjApi;
using Xml.Schema.Linq;

namespace FM.Core.Businesslogic.Import
{
    /// <summary>
    /// Reads the patient files of a folder: each file holds an ImportPasientInfo root with ImportPasient
    /// elements. The export (ExportTask) writes each patient's content without its ImportPasient element, so
    /// there a patient is its Pasient element with the elements that follow it up to the next Pasient. A file that
    /// cannot be read or has another root is left out, and why is kept in Errors.
    /// </summary>
    public class XmlFileLoader : IXmlFileLoader
    {
        private static readonly XName RootName = ((IXMetaData)new ImportPasientInfo()).SchemaName;
        private static readonly XName PatientName = ((IXMetaData)new ImportPasient()).SchemaName;

        private readonly IXmlFileHelper fileHelper;

        public XmlFileLoader(IXmlFileHelper fileHelper)
        {
            this.fileHelper = fileHelper;
        }

        public List<string> Errors { get; } = new List<string>();

        public List<ImportPasient> LoadFiles(string path)
        {
            Errors.Clear();
            var patients = new List<ImportPasient>();

            foreach (var fileName in fileHelper.GetXmlFileNamesInFolder(path))
            {
                try
                {
                    var root = fileHelper.LoadFile(fileName).Root;
                    if (root == null || root.Name != RootName)
                    {
                        Errors.Add(string.Format("{0}: rotelementet er ikke {1}", Path.GetFileName(fileName), RootName.LocalName));
                        continue;
                    }

                    patients.AddRange(root.Elements(PatientName).Any() ? ((ImportPasientInfo)root).ImportPasient : Unwrapped(root));
                }
                catch (Exception ex)
                {
                    Errors.Add(string.Format("{0}: {1}", Path.GetFileName(fileName), ex.Message));
                }
            }

            return patients;
        }

        private static IEnumerable<ImportPasient> Unwrapped(XElement root)
        {
            var patients = new List<XElement>();
            foreach (var element in root.Elements())
            {
                if (element.Name.LocalName == "Pasient" || !patients.Any())
                {
                    patients.Add(new XElement(PatientName));
                }

                patients.Last().Add(element);
            }

            return patients.Select(patient => (ImportPasient)patient);
        }
    }
}
