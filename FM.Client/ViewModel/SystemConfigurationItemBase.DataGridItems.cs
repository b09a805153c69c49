/*
 * Grid item types for system configuration values, each built from an id and a string value.
 * Setting Value on any of them marks the item changed. The boolean item stores true as "1" and
 * false as "0", offers a negated view, builds caption keys from its id, and can run a callback
 * when either view is set true.
 */
using System.Collections.ObjectModel;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel
{
    public class TextDataGridItem : SystemConfigurationItemBase
    {
        #region GUI properties

        private string value;
        public override string Value
        {
            get { return value; }
            // Any assignment sets HasChanged, even one that writes the same text.
            set { this.value = value;  HasChanged = true; }
        }
        #endregion GUI properties
        public TextDataGridItem(string id, string value)
            : base(id, value)
        {
        }
    }

	public class NumericDataGridItem : TextDataGridItem
	{
		public NumericDataGridItem(string id, string value)
			: base(id, value)
		{
		}
	}

	public class EditableComboboxDataGridItem : SystemConfigurationItemBase
	{
		#region GUI properties

		public ObservableCollection<string> FixedValues { get; set; }

		public override string Value
		{
			get { return base.Value; }
			set { base.Value = value; HasChanged = true; }
		}
		#endregion GUI properties

		public EditableComboboxDataGridItem(string id, string value, ObservableCollection<string> comboboxValues)
			: base(id, value)
		{
			FixedValues = comboboxValues;
		}
	}

    public class PasswordDataGridItem : TextDataGridItem
    {
        public PasswordDataGridItem(string id, string value)
            : base(id, value)
        {
        }
    }

	public class BooleanDataGridItem : TextDataGridItem
	{
	    private readonly System.Action actionOnValue;
		private readonly System.Action actionOnNotValue;

		public bool BooleanValue
		{
			// Any text other than "1", such as "true", reads as false; Value must not be null
			// here.
			get { return Value.ToUpper() == "1"; }
			set
			{
			    Value = value ? "1" : "0";

			    // The callback runs only when the stored state reads back as true; setting false
			    // changes Value without invoking it.
			    if (actionOnValue != null && BooleanValue == true)
			    {
			        actionOnValue();
			    }
			}
		}

		public bool BooleanNotValue
		{
			get { return Value.ToUpper() != "1"; }
			set
			{
			    // Stores the inverse, so setting this to true writes "0".
			    Value = value ? "0" : "1";

			    if (actionOnNotValue != null && BooleanNotValue == true)
			    {
			        actionOnNotValue();
			    }
			}
		}

		public string CaptionForValue
		{
			// For id "A.B" the lookup key is "S34A_BCaptionTrue".
			get { return I18NProperties.Instance.Translate("S34" + Id.Replace(".", "_") + "CaptionTrue"); }
		}

		public string CaptionForNotValue
		{
			get { return I18NProperties.Instance.Translate("S34" + Id.Replace(".", "_") + "CaptionFalse"); }
		}

		public BooleanDataGridItem(string id, string value) : base(id, value)
		{
		}

		public BooleanDataGridItem(string id, string value, System.Action onValue, System.Action onNotValue)
			: base(id, value)
		{
			actionOnValue = onValue;
			actionOnNotValue = onNotValue;
		}
	}
}
