/*
 * Fakes the print service so that SavePrinterConfiguration captures the list it is given and every
 * other call returns the stored list. The S37 screen gets two printer names and the Bins lookup of
 * paper sources per printer. The first test loads the settings, edits the blue form's shifts and
 * the other printer, saves, and inspects the saved item for each printout type. The second drives
 * a single PrinterSetting and switches printers to see when the chosen input bin is kept.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S37;
using FM.Common.ClientServerApi;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The user's printer configuration (S37): one printer and paper source per printout type, the
    /// blue form's shifts, saved with the stored settings the screen does not show.
    /// </summary>
    public class PrinterConfigurationTests
    {
        /// <summary>
        /// Maps display names to bin ids; "Office" has two sources and any other printer has only
        /// Tray 1.
        /// </summary>
        private static IDictionary<string, string> Bins(string printer)
        {
            return printer == "Office"
                ? new Dictionary<string, string> { { "Tray 1", "psk:Tray1" }, { "Manual", "psk:ManualFeed" } }
                : new Dictionary<string, string> { { "Tray 1", "psk:Tray1" } };
        }

        [Fact]
        public void The_printers_are_saved_per_printout_type()
        {
            var stored = new List<PrinterConfigurationItem>
            {
                new PrinterConfigurationItem(PrintoutType.PaperPrescriptionBlue) { Printer = "Office", InputBin = "psk:ManualFeed", IsManualFeed = true }
            };
            IList<PrinterConfigurationItem> saved = null;
            // Every call other than the save, including the load, returns the stored list.
            var printService = Service.For<IPrintService>(call =>
            {
                if (call.MethodName == "SavePrinterConfiguration")
                {
                    saved = (IList<PrinterConfigurationItem>)call.Args[0];
                    return null;
                }
                return stored;
            });
            var screen = new S37EditUserInfoViewModel(Service.For<IViewNavigator>(call => null), Service.For<IUserService>(call => null), printService, Service.For<IMessageBoxPresenter>(call => null))
            {
                GetPrinters = () => new List<string> { "Office", "Ward" },
                GetInputBins = Bins
            };

            screen.LoadPrinterConfiguration();
            // The loaded blue setting keeps its manual-feed bin because Office offers it.
            Assert.Equal("psk:ManualFeed", screen.BluePrinter.InputBin);
            screen.BlaReseptVerticalShift = 0.3;
            screen.BlaReseptHorizontalShift = -0.2;
            screen.OtherPrinter.Printer = "Ward";
            screen.OtherPrinter.InputBin = "psk:Tray1";
            screen.SavePrinterConfiguration();

            var blue = saved.Single(x => x.PrintoutType == PrintoutType.PaperPrescriptionBlue);
            Assert.Equal("Office", blue.Printer);
            // The printer and manual feed come from the stored item, and the shifts come from the
            // screen.
            Assert.True(blue.IsManualFeed);
            Assert.Equal(0.3, blue.VerticalShift);
            Assert.Equal(-0.2, blue.HorizontalShift);
            // Both card printout types follow OtherPrinter, so both are saved with "Ward".
            Assert.All(saved.Where(x => x.PrintoutType == PrintoutType.Medisinkort || x.PrintoutType == PrintoutType.MedicationCard),
                x => Assert.Equal("Ward", x.Printer));
            // The white prescription had nothing stored and was not edited, so its printer stays
            // null.
            Assert.Null(saved.Single(x => x.PrintoutType == PrintoutType.PaperPrescriptionWhite).Printer);
        }

        [Fact]
        public void Another_printer_keeps_the_paper_source_only_when_it_has_it()
        {
            var setting = new PrinterSetting(new PrinterConfigurationItem(PrintoutType.PaperPrescriptionWhite) { Printer = "Office", InputBin = "psk:Tray1" }, Bins);

            // Ward also offers psk:Tray1, so the bin survives the switch.
            setting.Printer = "Ward";
            Assert.Equal("psk:Tray1", setting.InputBin);

            setting.Printer = "Office";
            setting.InputBin = "psk:ManualFeed";
            // Ward has no psk:ManualFeed, so the bin is cleared and the list of bins shows only
            // Ward's Tray 1.
            setting.Printer = "Ward";
            Assert.Null(setting.InputBin);
            Assert.Equal(new[] { "Tray 1" }, setting.InputBins.Keys);
        }
    }
}
