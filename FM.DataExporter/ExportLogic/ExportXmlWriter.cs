/*
 * Serializes the untyped XElement behind an export object to a stream as XML: one patient
 * asynchronously, or a whole ExportImport synchronously. Both methods return without writing
 * anything when given null. Both log any exception instead of throwing, so the call itself does
 * not reveal that the output failed.
 */
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
using System.IO;

namespace FM.DataExporter.ExportLogic
{
    public class ExportXmlWriter : IExportXmlWriter
    {
        private readonly IExportLog exportLog;

        public ExportXmlWriter(IExportLog exportLog)
        {
            this.exportLog = exportLog;
        }

        public async Task ArchivePatientDataToXmlAsync(Stream writer, PasientExport patient)
        {
            if (patient == null)
                return;
            // Serialization runs on a task from the default task factory, and the returned task
            // completes when that work ends.
            await Task.Factory.StartNew(() =>
            {
                try
                {
                    // With default settings, disposing the XmlWriter leaves the underlying stream
                    // open, so the caller still owns and closes it.
                    using (XmlWriter xmlWriter = XmlWriter.Create(writer))
                    {
                        var serializer = new XmlSerializer(typeof (XElement));
                        serializer.Serialize(xmlWriter, patient?.Untyped);
                    }
                }
                catch (System.Exception e)
                {
                    exportLog.Log(e.ToString());
                }
            });
        }

        public void WriteExportImportToXml(Stream writer, ExportImport exportImport)
        {
            if (exportImport == null)
                return;
            try
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(writer))
                {
                    var serializer = new XmlSerializer(typeof(XElement));
                    serializer.Serialize(xmlWriter, exportImport?.Untyped);
                }
            }
            catch (System.Exception e)
            {
                exportLog.Log(e.ToString());
            }
        }
    }
}
