/*
 * Stands in for a web service by writing each request to a file in an outgoing folder and polling
 * an incoming folder for a response file with the same name. Subclasses supply the service name.
 * DropAndWait and DropAndWaitJson build the file extension, Drop writes the file under a new
 * sequential GUID name, and Wait or WaitJson poll until the registry's timeout in seconds runs
 * out, returning null if no readable response turns up. XML responses are passed through
 * decompression, and text that does not start with an XML declaration is first Base64-decoded.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;
    using FM.Common.Framework;
    using VALMEBEX.Common.Utilities;
    using FM.Common.Utilities;
    using FM.Core.Utilities;
    using SaveOptions = System.Xml.Linq.SaveOptions;

    public class FolderDroppingWebServiceForInternalTestingBase
    {
        private readonly IServerRegistryProvider serverRegistryProvider;

        private readonly IDecompressMessages decompress;

        protected readonly string webserviceName;

        protected FolderDroppingWebServiceForInternalTestingBase(
            string webserviceName,
            IServerRegistryProvider serverRegistryProvider,
            IDecompressMessages decompress)
        {
            this.webserviceName = webserviceName;
            this.serverRegistryProvider = serverRegistryProvider;
            this.decompress = decompress;
        }

        /// <summary>
        /// A non-blank hpr is put before the extension, so hpr "abc" gives a file named
        /// "&lt;guid&gt;.abc.xml"; otherwise it is "&lt;guid&gt;.xml". The XML is written without
        /// indentation.
        /// </summary>
        protected XElement DropAndWait(XElement contents, string type, string hpr = null)
        {
            var ext = "xml";

            if (!string.IsNullOrWhiteSpace(hpr))
            {
                ext = $"{hpr}.{ext}";
            }
            var fileName = this.Drop(contents.ToString(SaveOptions.DisableFormatting), type, ext);

            return this.Wait(fileName);
        }

        protected string DropAndWaitJson(string contents, string type, string hpr = null)
        {
            var ext = "json";

            if (!string.IsNullOrWhiteSpace(hpr))
            {
                ext = $"{hpr}.{ext}";
            }
            var fileName = this.Drop(contents, type, ext);

            return this.WaitJson(fileName);
        }

        private string Drop(string contents, string type, string postFix)
        {
            var id = SequentialGuid.NewGuid();
            var fileName = $"{id}.{postFix}";

            // The doubled braces survive interpolation as {0} and {1}, which Console.WriteLine
            // then fills with type and fileName.
            Console.WriteLine("Faking " + this.webserviceName + $" communication -> dropping {{0}} message to file '{{1}}'", type, fileName);

            // The writer opens in append mode, but each name carries a new GUID, so the file is
            // normally new.
            using (var writer = new StreamWriter(Path.Combine(this.serverRegistryProvider.RfFolderDroppingOutgoingFolder, fileName), true))
            {
                writer.Write(contents);
                writer.Flush();
            }

            return fileName;
        }

        /// <summary>
        /// Polls for the response file while the stopwatch shows fewer seconds than
        /// RfFolderDroppingResponseTimeout.
        /// </summary>
        private XElement Wait(string fileName)
        {
            var sw = new Stopwatch();
            sw.Start();

            var path = Path.Combine(this.serverRegistryProvider.RfFolderDroppingIncomingFolder, fileName);
            while (sw.Elapsed.TotalSeconds < this.serverRegistryProvider.RfFolderDroppingResponseTimeout)
            {
                try
                {
                    if (File.Exists(path))
                    {
                        // Waits briefly after the file appears before opening it.
                        Thread.Sleep(100);
                        using (var reader = new StreamReader(path))
                        {
                            var text = reader.ReadToEnd();

                            // Text starting with "<?xml" is taken as UTF-8 bytes, anything else as
                            // Base64, and DecompressIfNecessary turns the bytes into the XElement
                            // returned.
                            return this.decompress.DecompressIfNecessary(
                                text.StartsWith("<?xml")
                                    ? Encoding.UTF8.GetBytes(text)
                                    : Convert.FromBase64String(text));
                        }
                    }
                }
                catch (Exception)
                {
                }

                Thread.Sleep(100);
            }

            return null;
        }

        /// <summary>
        /// Same polling as Wait, but the response text is returned unchanged, with no decoding or
        /// decompression.
        /// </summary>
        private string WaitJson(string fileName)
        {
            var sw = new Stopwatch();
            sw.Start();

            var path = Path.Combine(this.serverRegistryProvider.RfFolderDroppingIncomingFolder, fileName);
            while (sw.Elapsed.TotalSeconds < this.serverRegistryProvider.RfFolderDroppingResponseTimeout)
            {
                try
                {
                    if (File.Exists(path))
                    {
                        Thread.Sleep(100);
                        using (var reader = new StreamReader(path))
                        {
                            var text = reader.ReadToEnd();
                            return text;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return null;
        }
    }
}
