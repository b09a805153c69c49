/*
 * Shows a "1"/"0" string value as two opposite boolean properties, with optional callbacks. Every
 * write to Value reports Value == "1" to valueChanged. BooleanValue and BooleanNotValue also run
 * their own action, but only when the write made their side true.
 */
using System;
using FM.Common.Framework.I18N;
using FM.Client.ViewModel;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace VALMEBEX.Client.ViewModel
{
    public class BooleanControlItem : TextControlItem
    {
        private readonly Action<bool> valueChanged;
        private readonly Action actionOnValue;
        private readonly Action actionOnNotValue;
        private string customCaption;

        public BooleanControlItem(string id, string value) : base(id, value){}

        public BooleanControlItem(string id, string value, Action<bool> valueChanged) : base(id, value)
        {
            this.valueChanged = valueChanged;
        }

        public BooleanControlItem(string id, string value, Action onValue, Action onNotValue, Action<bool> valueChanged)
            : base(id, value)
        {
            this.valueChanged = valueChanged;
            actionOnValue = onValue;
            actionOnNotValue = onNotValue;
        }

        public BooleanControlItem(string id, string value, Action onValue, Action onNotValue) : base(id, value)
        {
            actionOnValue = onValue;
            actionOnNotValue = onNotValue;
        }

        public BooleanControlItem(string id, string value, Action onValue, Action onNotValue, string customCaption) : base(id, value)
        {
            actionOnValue = onValue;
            actionOnNotValue = onNotValue;

            this.customCaption = customCaption;
        }

        public bool BooleanValue
        {
            // Any text other than "1", such as "0" or "true", reads as false here and as true in
            // BooleanNotValue.
            get { return Value.ToUpper() == "1"; }
            set
            {
                // The write goes through the overridden Value setter, so valueChanged fires before
                // actionOnValue. actionOnValue runs only when the new value is true.
                Value = value ? "1" : "0";

                if (actionOnValue != null && BooleanValue)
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
                // Setting true writes "0", and only that case runs actionOnNotValue.
                Value = value ? "0" : "1";

                if (actionOnNotValue != null && BooleanNotValue)
                {
                    actionOnNotValue();
                }
            }
        }

        public override string Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;

                if (valueChanged != null)
                {
                    valueChanged(Value == "1");
                }
            }
        }

        public string CaptionForValue
        {
            // The resource key is built from the id with dots replaced, so id "A.B" gives
            // "S34A_BCaptionTrue".
            get { return I18NProperties.Instance.Translate("S34" + Id.Replace(".", "_") + "CaptionTrue"); }
        }

        public string CaptionForNotValue
        {
            get { return I18NProperties.Instance.Translate("S34" + Id.Replace(".", "_") + "CaptionFalse"); }
        }

        public override string Caption
        {
            get
            {
                // Only the constructor that takes a caption string sets customCaption. A non-empty
                // custom caption takes precedence over the base caption.
                if (!String.IsNullOrEmpty(customCaption))
                {
                    return customCaption;
                }

                return base.Caption;
            }
        }
    }
}
