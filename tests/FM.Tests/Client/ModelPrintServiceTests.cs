using System.Collections.Generic;
using System.Net;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's print service: printer settings (which printer and tray per printout type) are kept on the
    /// server per client computer, under this computer's host name in capitals.
    /// </summary>
    public class ModelPrintServiceTests
    {
        [Fact]
        public void Printer_settings_are_saved_and_loaded_under_this_computers_name()
        {
            var stored = new Dictionary<string, IList<PrinterConfigurationItem>>();
            var server = new ContractProxy<IWcfPrintService>()
                .On(nameof(IWcfPrintService.SavePrinterConfiguration), args => { stored[(string)args[0]] = (IList<PrinterConfigurationItem>)args[1]; return null; })
                .On(nameof(IWcfPrintService.LoadPrinterConfiguration), args => stored.TryGetValue((string)args[0], out var items) ? items : new List<PrinterConfigurationItem>());
            var settings = new List<PrinterConfigurationItem> { new PrinterConfigurationItem(PrintoutType.Medisinkort) { Printer = "Avdeling 3", InputBin = "Skuff 2" } };

            new PrintService(server.Contract).SavePrinterConfiguration(settings);
            var loaded = new PrintService(server.Contract).LoadPrinterConfiguration();

            Assert.Equal(new[] { Dns.GetHostName().ToUpper() }, stored.Keys);
            Assert.Same(settings, loaded);
        }
    }
}
