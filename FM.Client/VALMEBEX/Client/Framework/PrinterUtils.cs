/*
 * Looks up Windows print queues on the local print server and reads or rewrites the job input bin
 * (paper tray) in Print Schema XML. GetPrintQueue resolves a full printer name through a
 * process-wide cache filled from GetAvailablePrintQueues. GetInputBins lists bins from that
 * queue's capabilities document, and SetInputBinForPrintTicket can write one of those internal bin
 * names into a print ticket. Both XML paths query the same JobInputBin feature, using the psf/psk
 * prefixes that GetNamespaceManager registers.
 */
#region Using_Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Printing;
using System.Xml;

#endregion

namespace VALMEBEX.Client.Framework
{
    public static class PrinterUtils
    {
        /// <summary>
        /// Shared by all callers and guarded by a lock on itself. A name with no matching queue is
        /// stored as null, so later calls return null without enumerating queues again.
        /// </summary>
        private static readonly IDictionary<string, PrintQueue> PrintQueuesByPrinterName = new Dictionary<string, PrintQueue>();

        public static Dictionary<string, string> GetInputBins(string printerName)
        {
            var printQueue = GetPrintQueue(printerName);
            if (printQueue != null)
            {
                var xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.Load(printQueue.GetPrintCapabilitiesAsXml());
                    var nodes = xmlDoc.SelectNodes("//psf:Feature[@name='psk:JobInputBin']/psf:Option", GetNamespaceManager(xmlDoc));
                    if (nodes != null)
                    {
                        // Maps each option's last child's text (the display name) to the option's
                        // name attribute. Duplicate display names make ToDictionary throw, and the
                        // catch turns that into an empty result.
                        return nodes.Cast<XmlNode>().ToDictionary(node => node.LastChild.InnerText, node => node.Attributes["name"].Value);
                    }
                }
                catch (Exception)
                {

                }
            }
            // Reached when the queue is unknown, the query fails or nodes is null, so callers
            // always get a dictionary, possibly empty.
            return new Dictionary<string, string>();
        }

        private static XmlNamespaceManager GetNamespaceManager(XmlDocument xmlDoc)
        {
            var xmlns = new XmlNamespaceManager(xmlDoc.NameTable);
            xmlns.AddNamespace("psf", "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework");
            xmlns.AddNamespace("psk", "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords");
            return xmlns;
        }

        public static PrintQueue GetPrintQueue(string printerName)
        {
            lock (PrintQueuesByPrinterName)
            {
                PrintQueue queue;
                if (!PrintQueuesByPrinterName.TryGetValue(printerName, out queue))
                {
                    // Matches on FullName, while sorting uses the short Name, so callers must pass
                    // the full name.
                    queue = GetAvailablePrintQueues().Where(printer => printer.FullName == printerName).FirstOrDefault();
                    PrintQueuesByPrinterName.Add(printerName, queue);
                }

                return queue;
            }
        }

        public static IEnumerable<PrintQueue> GetAvailablePrintQueues()
        {
            var printServer = new LocalPrintServer();
            // Includes both locally installed queues and connections to shared printers.
            var queues = new List<PrintQueue>(printServer.GetPrintQueues(new[] { EnumeratedPrintQueueTypes.Local, EnumeratedPrintQueueTypes.Connections }));
            queues.Sort((printQueue, queue) => Comparison(printQueue, queue));
            return queues;
        }

        public static PrintQueue GetDefaultPrintQueue()
        {
            try
            {
                return new LocalPrintServer().DefaultPrintQueue;
            }
            catch (Exception)
            {
                // Any failure reaching the print server or its default queue yields null rather
                // than an exception.
                return null;
            }
        }

        private static int Comparison(PrintQueue printQueue, PrintQueue queue)
        {
            return printQueue.Name.CompareTo(queue.Name);
        }

        /// <summary>
        /// Set the input tray in the given print ticket if valid for this ticket.
        /// Print ticket can be null. 
        /// Returns the given print ticket unchanged if it was null or no new input value was supplied.
        /// </summary>
        public static PrintTicket SetInputBinForPrintTicket(PrintTicket ticket, string newValue)
        {
            if (ticket != null && !string.IsNullOrEmpty(newValue))
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.Load(ticket.GetXmlStream());
                var node = xmlDoc.SelectSingleNode("//psf:Feature[@name='psk:JobInputBin']/psf:Option", GetNamespaceManager(xmlDoc));
                if (node != null && node.Attributes != null)
                {
                    // Only the first JobInputBin option is renamed. A ticket without that feature
                    // is still reserialized, unchanged, into a new ticket.
                    node.Attributes["name"].Value = newValue;
                }
                var stream = new MemoryStream();
                xmlDoc.Save(stream);
                // Rewinds the stream so the PrintTicket constructor reads the saved XML from its
                // start.
                stream.Position = 0;
                return new PrintTicket(stream);
            }
            return ticket;
        }
    }
}
