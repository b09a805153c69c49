using System;
using System.Collections.Generic;
using System.Linq;
using VALMEBEX.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses.S37
{
    /// <summary>
    /// One printout type's printer and paper source on the printer configuration tab of S37. Choosing
    /// a printer lists its paper sources (display text -> the source's print schema name) and keeps the
    /// chosen source only when the new printer has it.
    /// </summary>
    public class PrinterSetting : NotifyPropertyChangedBase<PrinterSetting>
    {
        private readonly Func<string, IDictionary<string, string>> getInputBins;
        private string printer;
        private IDictionary<string, string> inputBins = new Dictionary<string, string>();
        private string inputBin;

        public PrinterSetting(PrinterConfigurationItem item, Func<string, IDictionary<string, string>> getInputBins)
        {
            this.getInputBins = getInputBins;
            Item = item;
            Printer = item.Printer;
            InputBin = item.InputBin;
        }

        /// <summary>
        /// The stored configuration; its other settings (manual feed, plain paper, shifts) are kept.
        /// </summary>
        public PrinterConfigurationItem Item { get; private set; }

        public string Printer
        {
            get { return printer; }
            set
            {
                printer = value;
                RaisePropertyChanged(x => x.Printer);
                InputBins = string.IsNullOrEmpty(value) ? new Dictionary<string, string>() : getInputBins(value);
                if (InputBin != null && !InputBins.Values.Contains(InputBin))
                {
                    InputBin = null;
                }
            }
        }

        public IDictionary<string, string> InputBins
        {
            get { return inputBins; }
            private set
            {
                inputBins = value ?? new Dictionary<string, string>();
                RaisePropertyChanged(x => x.InputBins);
            }
        }

        public string InputBin
        {
            get { return inputBin; }
            set
            {
                inputBin = value;
                RaisePropertyChanged(x => x.InputBin);
            }
        }

        /// <summary>
        /// The configuration as it is saved: the stored item with the chosen printer and source.
        /// </summary>
        public PrinterConfigurationItem ToConfigurationItem()
        {
            Item.Printer = Printer;
            Item.InputBin = InputBin;
            return Item;
        }
    }
}
