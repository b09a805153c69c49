/*
 * Shows report documents in a preview view and sends report or fixed documents to a printer.
 * Printing resolves a print queue from the configuration or the local default. It then takes a
 * print ticket cached per queue and input bin, and applies duplexing and orientation. The print
 * dialog is shown only when no usable ticket was found. Each step appends to a trace list that
 * becomes the message of the AggregateException thrown on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows.Controls;
using System.Windows.Documents;
using FM.Client.Model.Printing;
using FM.Client.View;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.Framework
{
	public class ReportPresenter : IReportPresenter
	{
		public ReportPresenter(IViewAndModelProvider provider, IViewNavigator navigator)
		{
			this.provider = provider;
			this.navigator = navigator;
		}

		public ViewAndViewModel<T> GetReport<T>() where T : ViewModelBase<T>, IReportViewModel
		{
			return provider.For<T>();
		}

		public void PrintPreview<T>(ViewAndViewModel<T> reportAndViewModel) where T : ViewModelBase<T>, IReportViewModel
		{
			DispatcherHelper.AllowUiToUpdate();
			// The report's document is moved into the preview's viewer, and the navigator is sent
			// to the preview rather than to the report view.
			ViewAndViewModel<S48PrintPreviewViewModel> report = provider.For<S48PrintPreviewViewModel>();
			(report.View as S48PrintPreviewView).reportViewer.Document = reportAndViewModel.ViewModel.Document;
			navigator.NavigateTo(report);
		}

		public bool Print<T>(ViewAndViewModel<T> reportAndViewModel, PrinterConfigurationItem printerConfiguration, bool landscape = false, Duplexing? duplexing = null) where T : ViewModelBase<T>, IReportViewModel
		{
			return PrintReport(reportAndViewModel.ViewModel.Document.DocumentPaginator, printerConfiguration, landscape, duplexing);
		}

		public bool PrintDocument(FixedDocument document, PrinterConfigurationItem printerConfiguration, bool landscape = false, Duplexing? duplexing = null)
		{
			return PrintReport(document.DocumentPaginator, printerConfiguration, landscape, duplexing);
		}

		private static bool PrintReport(DocumentPaginator paginator, PrinterConfigurationItem printerConfiguration, bool landscape = false, Duplexing? configuredDuplex = null)
		{
			// Stays false when the user cancels the dialog; it becomes true only after
			// PrintDocument returns.
			bool printed = false;
			List<string> trace = new List<string>(25);

			DispatcherHelper.AllowUiToUpdate();
			try
			{
				trace.Add("Create PrintDialog");
				PrintDialog printDialog = new PrintDialog();
				trace.Add("PrintDialog created");

				trace.Add("Set PrintQueue on printDialog");
				PrintQueue printQueue = GetPrintQueue(printerConfiguration, trace);
				printDialog.PrintQueue = printQueue;
				trace.Add("PrintQueue on printDialog set");

				trace.Add("GetPrintTicket");
				Tuple<PrintTicket, bool> printTicketWithError = GetPrintTicket(printQueue, printerConfiguration, trace);
				// Cloned so that the duplex and orientation changes below don't alter the ticket
				// cached in PrintTickedByPrintQueue.
				PrintTicket printTicket = printTicketWithError.Item1.Clone();
				bool isFaulted = printTicketWithError.Item2;
				trace.Add("PrintTicket gotten");

				trace.Add("Set PrintTicket on printDialog");
				printDialog.PrintTicket = printTicket;

				// Duplex is set only if the queue's capabilities list the requested value;
				// otherwise the ticket keeps its own setting.
				if (configuredDuplex != null)
				{
					trace.Add("Set duplex settings in print dialog");
					ChangeDuplexIfPossible(printQueue, printTicket, configuredDuplex.Value);
				}

				printTicket.PageOrientation = landscape ? PageOrientation.Landscape : PageOrientation.Portrait;

				trace.Add("PrintTicket set on  printDialog");

				// The dialog appears only when the ticket fell back to the queue default, and
				// cancelling it returns false. With a cached ticket, printing goes straight to the
				// queue without a dialog.
				if (isFaulted && printDialog.ShowDialog() != true)
				{
					return printed;
				}

				trace.Add("PrintDocument");
				// Applied again against the dialog's current queue and ticket, which can differ
				// from the earlier ones once the dialog has been shown.
				if (configuredDuplex != null)
				{
					ChangeDuplexIfPossible(printDialog.PrintQueue, printDialog.PrintTicket,
						configuredDuplex.Value);
				}
				printDialog.PrintDocument(paginator, "Print Job");
				printed = true;
			}
			catch (Exception e)
			{
				// Numbers the trace from 0, e.g. "0 Create PrintDialog\n1 PrintDialog created", so
				// the last entry shows the step reached before the failure.
				string message = string.Join("\n", trace.Select((msg,index) => string.Format("{0} {1}", index, msg)));
				throw new AggregateException(message, new PrintingFailedException(e));
			}

			return printed;
		}

		/// <summary>
		/// Falls back to the local default queue when there is no configuration or PrinterUtils
		/// returns no queue for the configured printer.
		/// </summary>
		private static PrintQueue GetPrintQueue(PrinterConfigurationItem configuration, List<String> trace)
		{
			PrintQueue printQueue = null;

			if (configuration != null)
			{
				trace.Add("Get PrintQueue from configuration");
				printQueue = PrinterUtils.GetPrintQueue(configuration.Printer);
			}
			if (printQueue == null)
			{
				trace.Add("Get default local PrintQueue");
				printQueue = LocalPrintServer.GetDefaultPrintQueue();
			}
			trace.Add("PrintQueue gotten");

			return printQueue;
		}

		/// <summary>
		/// Leaves the ticket unchanged when the value isn't supported or reading capabilities
		/// throws PrintQueueException; other exceptions reach PrintReport's catch.
		/// </summary>
		private static void ChangeDuplexIfPossible(PrintQueue queue, PrintTicket ticket, Duplexing duplexingToSet)
		{
			try
			{
				PrintCapabilities capabilities = queue.GetPrintCapabilities();
				if (capabilities.DuplexingCapability.Contains(duplexingToSet))
				{
					ticket.Duplexing = duplexingToSet;
				}
			}
			catch (PrintQueueException)
			{
				// ignore in case of printing issues (e.g. if printer is offline)
			}
		}

		/// <summary>
		/// Static, so it is shared by all instances; keyed by queue and input bin and only touched
		/// under a lock on itself.
		/// </summary>
		private static readonly IDictionary<Tuple<PrintQueue, string>, PrintTicket> PrintTickedByPrintQueue = new Dictionary<Tuple<PrintQueue, string>, PrintTicket>();
		private readonly IViewAndModelProvider provider;
		private readonly IViewNavigator navigator;

		/// <summary>
		/// Returns the ticket and a flag that is true when it fell back to the queue's default
		/// ticket. Without a configuration the cache is skipped and the flag is always set.
		/// </summary>
		private static Tuple<PrintTicket, bool> GetPrintTicket(PrintQueue printQueue, PrinterConfigurationItem configuration, List<string> trace)
		{
			PrintTicket printTicket = null;
			bool isFaulted = false;

			if (configuration != null)
			{
				lock (PrintTickedByPrintQueue)
				{
					string inputBin = configuration.InputBin;
					var key = new Tuple<System.Printing.PrintQueue, String>(printQueue, inputBin);
					if (!PrintTickedByPrintQueue.TryGetValue(key, out printTicket))
					{
						try
						{
							// Tries the user ticket first and then the default ticket.
							// GetPrintCapabilities serves as a check, and any exception discards
							// that candidate.
							printTicket = printQueue.UserPrintTicket;
							printQueue.GetPrintCapabilities(printTicket);
						}
						catch (Exception)
						{
							printTicket = null;
						}

						if (printTicket == null)
						{
							try
							{
								printTicket = printQueue.DefaultPrintTicket;
								printQueue.GetPrintCapabilities(printTicket);
							}
							catch (Exception)
							{
								printTicket = null;
							}
						}

						if (printTicket != null)
						{
							// The input bin is applied before caching, so later hits return a
							// ticket with the bin already set.
							printTicket = PrinterUtils.SetInputBinForPrintTicket(printTicket, inputBin);
							PrintTickedByPrintQueue.Add(key, printTicket);
						}
					}

					// Keeps at most one cached entry per queue. Example: printing with bin "A" and
					// then "B" on one queue leaves only (queue, "B").
					var printTickedByPrintQueueToRemove = PrintTickedByPrintQueue.Keys.Where(item => item.Item1 == printQueue && item.Item2 != inputBin).ToList();
					foreach (Tuple<PrintQueue, string> entryToRemove in printTickedByPrintQueueToRemove)
					{
						PrintTickedByPrintQueue.Remove(entryToRemove);
					}
				}
			}

			// Reached when there is no configuration or both candidate tickets failed.
			if (printTicket == null)
			{
				trace.Add("Ticket could not be retrieved. Falling back to default ticket.");
				printTicket = printQueue.DefaultPrintTicket;
				isFaulted = true;
			}

			return Tuple.Create(printTicket, isFaulted);
		}
	}
}
