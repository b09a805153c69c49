/*
 * Models editable system configuration entries. The base class holds an id, a value, a change flag
 * and a caption looked up from translations, and subclasses add control-specific data such as
 * watermarks, value lists or a button. HasChanged starts false and is set by the setters of the
 * editable values. Constructors reset it after any initial assignment, so only later edits count.
 * Several subclasses differ from TextControlItem only in their type.
 */
using System;
using FM.Common.Framework.I18N;


namespace FM.Client.ViewModel
{

    public abstract class SystemConfigurationItemBase
    {
        public bool HasChanged { get; protected set; }

        public virtual string Value { get; set; }

        public string Id { get; private set; }

        /// <summary>
        /// The translation key is "S34" plus the id with dots replaced by underscores; for example,
        /// id "A.B" looks up "S34A_B". An empty translation, or any exception (including the one a
        /// null Id causes in Replace), falls back to the raw Id.
        /// </summary>
        public virtual string Caption
        {
            get
            {
                try
                {
                    var translated = I18NProperties.Instance.Translate($"S34{Id.Replace(".", "_")}");
                    return string.IsNullOrEmpty(translated) ? Id : translated;
                }
                catch (Exception)
                {
                    return Id;
                }
            }
        }

        protected SystemConfigurationItemBase(string id, string value)
        {
            // Value is assigned through the virtual setter, so an override such as
            // TextControlItem's runs here and sets HasChanged. The reset below then clears that
            // flag.
            Value = value;
            Id = id;
            HasChanged = false;
        }        
    }

    public class TextControlItem : SystemConfigurationItemBase
    {
        /// <summary>
        /// Backing field for the overridden Value; in TextControlItem the base auto-property stays
        /// unused.
        /// </summary>
        private string value;
        private string watermark;

        public override string Value
        {
            get => value;
            set
            {
                this.value = value;
                // Any assignment marks the item changed, even with the same text.
                HasChanged = true;
            }
        }

        public string Watermark
        {
            get => watermark;
            set => watermark = value;
        }

        public TextControlItem(string id, string value) : base(id, value)
        {
        }

        public TextControlItem(string id, string value, string watermark) : base(id, value)
        {
            this.watermark = watermark;
        }
    }

    public class HospitalTextControlItem : TextControlItem
    {
        public HospitalTextControlItem(string id, string value) : base(id, value)
        {
        }
    }

    public class NumericControlItem : TextControlItem
    {
        public NumericControlItem(string id, string value) : base(id, value)
        {
        }
    }

    public class PositiveIntegerControlItem : TextControlItem
    {
        public PositiveIntegerControlItem(string id, string value) : base(id, value)
        {
        }
    }

    public class WebServiceUrlItem : TextControlItem
    {
        /// <summary>
        /// Adds a button's command, caption, tooltip and enabled state next to the text; all of
        /// them are fixed at construction.
        /// </summary>
        public WebServiceUrlItem(string id, string value, System.Windows.Input.ICommand command, string buttonCaption,
            string buttonTooltip, bool buttonEnabled) : base(id, value)
        {
            ButtonCommand = command;
            ButtonCaption = buttonCaption;
            ButtonTooltip = buttonTooltip;
            ButtonEnabled = buttonEnabled;
        }
        public System.Windows.Input.ICommand ButtonCommand { get; private set; }
        public string ButtonCaption { get; private set; }
        public string ButtonTooltip { get; private set; }
        public bool ButtonEnabled { get; private set; }
    }

    public class ComboboxControlItem : SystemConfigurationItemBase
    {
        private string selectedValue;

        public System.Collections.ObjectModel.ObservableCollection<string> Values { get; set; }

        public string SelectedValue
        {
            get => selectedValue;
            set
            {
                selectedValue = value;
                HasChanged = true;
                // SelectedValue also writes the base Value, so Value tracks the current selection.
                Value = selectedValue;
            }
        }

        public ComboboxControlItem(string id, string value, System.Collections.ObjectModel.ObservableCollection<string> comboboxValues) : base(id,
            value)
        {
            Values = comboboxValues;
            // A blank initial value leaves SelectedValue null. Otherwise the value is selected,
            // without being checked against Values, and HasChanged is reset because the setter has
            // just set it.
            if (string.IsNullOrWhiteSpace(value))
                return;

            SelectedValue = value;
            HasChanged = false;
        }                              
    }

    public class EditableComboboxControlItem : SystemConfigurationItemBase
    {
        public System.Collections.ObjectModel.ObservableCollection<string> FixedValues { get; set; }

        /// <summary>
        /// Stores the value in the base auto-property and marks the item changed. The assignment
        /// made from the base constructor is then cleared by its HasChanged reset.
        /// </summary>
        public override string Value
        {
            get => base.Value;
            set
            {
                base.Value = value;
                HasChanged = true;
            }
        }

        public EditableComboboxControlItem(string id, string value, System.Collections.ObjectModel.ObservableCollection<string> comboboxValues) : base(id,
            value)
        {
            FixedValues = comboboxValues;
        }
    }

    public class PasswordControlItem : TextControlItem
    {
        public PasswordControlItem(string id, string value) : base(id, value)
        {
        }
    }
}
