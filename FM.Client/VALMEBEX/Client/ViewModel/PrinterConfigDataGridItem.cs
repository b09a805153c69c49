/*
 * Combobox row for the printer configuration storage mode: the user sees translated texts, while
 * the stored value is the PrinterConfigurationMode integer. The constructor maps a stored integer
 * to the selected text and clears HasChanged. The Value setter maps a chosen text back to the
 * integer.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.Framework.I18N;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Item containing printer configuration data that will map from the combo box to the config db,
    /// 0 - store in users private store, 1 - store in computer, 2 - store on computer and user
    /// </summary>
    class PrinterConfigDataGridItem : ComboboxControlItem
    {
        private static readonly I18NProperties I18N = I18NProperties.Instance;

        /// <summary>
        /// Static and built once, so the texts come from the language active at first use. The list
        /// order is the combobox order.
        /// </summary>
        private static readonly ObservableCollection<PrinterConfigurationComboboxItem> ValuesAndText
            = new ObservableCollection<PrinterConfigurationComboboxItem> 
            {
                new PrinterConfigurationComboboxItem(PrinterConfigurationMode.User, I18N.S34PrinterConfigStorageModeUser),
                new PrinterConfigurationComboboxItem(PrinterConfigurationMode.Computer, I18N.S34PrinterConfigStorageModeComputer),
                new PrinterConfigurationComboboxItem(PrinterConfigurationMode.ComputerAndUser, I18N.S34PrinterConfigStorageModeComputerAndUser)
            };

        public override string Value
        {
            get { return base.Value; }
            set
            {
                // A text that matches no entry is ignored, and the earlier Value is kept.
                PrinterConfigurationComboboxItem item = ValuesAndText.FirstOrDefault(v => v.ToString() == value);
                if (item != null)
                {
                    base.Value = ((int)item.Mode).ToString();
                }                
            }
        }

        public PrinterConfigDataGridItem(string key, string value) : base(key, value, new ObservableCollection<string>(ValuesAndText.Select(v => v.ToString()).ToList()))
        {
            // A blank, non-numeric or undefined stored value leaves no selection.
            if (!String.IsNullOrWhiteSpace(value))
            {
                int mode;
                if (Int32.TryParse(value, out mode) && Enum.IsDefined(typeof(PrinterConfigurationMode), mode))
                {
                    // Set display list
                    this.SelectedValue = ValuesAndText.First(v => v.Mode == (PrinterConfigurationMode)Enum.ToObject(typeof(PrinterConfigurationMode), mode)).ToString();
                    // Cleared after selecting the stored mode, so a row loaded from configuration
                    // starts unchanged.
                    this.HasChanged = false;
                }
            }
        }
    }


    /// <summary>
    /// Container for displaying a printer storage config class in the combobox
    /// </summary>
    public class PrinterConfigurationComboboxItem
    {
        private readonly string text;

        public PrinterConfigurationComboboxItem(PrinterConfigurationMode mode, string text)
        {
            this.Mode = mode;
            this.text = text;
        }

        public PrinterConfigurationMode Mode { get; private set; }

        /// <summary>
        /// Returning the text lets the combobox strings and the Value lookup match on display text.
        /// </summary>
        public override string ToString()
        {
            return text;
        }
    }
}
