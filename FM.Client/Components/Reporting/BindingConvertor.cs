/*
 * Converts a WPF BindingExpression into a MarkupExtension by returning the Binding that produced
 * it, and EditorHelper registers it as the TypeConverter of BindingExpression. CanConvertTo
 * accepts only MarkupExtension as a target, and every other target is handled by
 * ExpressionConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace FM.Client.Components.Reporting
{
    class BindingConvertor : ExpressionConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(MarkupExtension);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(MarkupExtension))
            {
                BindingExpression val = value as BindingExpression;
                if (val == null)
                {
                    // Null input, or any value that is not a BindingExpression, ends here with a
                    // plain Exception.
                    throw new Exception();
                }
                return val.ParentBinding;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
