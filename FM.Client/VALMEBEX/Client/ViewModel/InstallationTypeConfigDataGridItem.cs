/*
 * Combobox row that shows installation types as translated text but stores the enum's integer
 * value. The constructor turns a stored integer into the selected text. The Value setter turns a
 * chosen text back into the integer.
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
    /// Class is a combobox datagriditem, to set the IsHospital data
    /// </summary>
    class InstallationTypeConfigDataGridItem : ComboboxControlItem
    {
        private static readonly I18NProperties I18N = I18NProperties.Instance;

        /// <summary>
        /// Static and built once per process, so the texts come from the language that is active
        /// when the class is first used. The list order is the combobox order.
        /// </summary>
        private static readonly ObservableCollection<InstallationTypeConfigurationComboboxItem> ValuesAndText
            = new ObservableCollection<InstallationTypeConfigurationComboboxItem> 
            {
                new InstallationTypeConfigurationComboboxItem(InstallationType.Hospital, I18N.S34InstallationTypeIsHospital),
                new InstallationTypeConfigurationComboboxItem(InstallationType.PLO, I18N.S34InstallationTypeIsPlo),
                new InstallationTypeConfigurationComboboxItem(InstallationType.GP, I18N.S34InstallationTypeIsFastlege),
                new InstallationTypeConfigurationComboboxItem(InstallationType.Dentist, I18N.S34InstallationTypeIsDentist),
                new InstallationTypeConfigurationComboboxItem(InstallationType.Other, I18N.S34InstallationTypeIsOther)
            };

        public override string Value
        {
            get { return base.Value; }
            set
            {
                // Lookup is by displayed text. A text that matches no entry leaves Value
                // unchanged. A match stores the enum value as a decimal string.
                InstallationTypeConfigurationComboboxItem item = ValuesAndText.FirstOrDefault(v => v.ToString() == value);
                if (item != null)
                {
                    base.Value = ((int)item.TypeOfInstallation).ToString();
                }                
            }
        }

        /// <summary>
        /// The combobox choices are the display texts, in list order.
        /// </summary>
        public InstallationTypeConfigDataGridItem(string key, string value) : base(key, value, new ObservableCollection<string>(ValuesAndText.Select(v => v.ToString()).ToList()))
        {
            // A blank, non-numeric or undefined stored value leaves the selection unset.
            if (!String.IsNullOrWhiteSpace(value))
            {
                int installationType;
                if (Int32.TryParse(value, out installationType) && Enum.IsDefined(typeof(InstallationType), installationType))
                {
                    // Set display list
                    this.SelectedValue = ValuesAndText.First(v => v.TypeOfInstallation == (InstallationType)Enum.ToObject(typeof(InstallationType), installationType)).ToString();
                }
            }
        }
    }

    
    /// <summary>
    /// Container for displaying a installation type config class in the combobox, needs text and enum value and overriding ToString
    /// </summary>
    public class InstallationTypeConfigurationComboboxItem
    {
        /// <summary>
        /// ToString returns this text, so the combobox strings and the Value lookup both work with
        /// the display text.
        /// </summary>
        private readonly string text;

        public InstallationTypeConfigurationComboboxItem(InstallationType type, string text)
        {
            this.TypeOfInstallation = type;
            this.text = text;
        }

        public InstallationType TypeOfInstallation { get; private set; }

        public override string ToString()
        {
            return text;
        }
    }
}
