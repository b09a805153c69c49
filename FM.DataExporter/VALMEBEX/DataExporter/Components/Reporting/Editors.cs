namespace VALMEBEX.DataExporter.Components.Reporting
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;

    /// <summary>
    /// This converter turns a BindingExpression back into its Binding, so bindings are written as
    /// markup instead of as their evaluated values.
    /// </summary>
    internal class BindingConvertor : ExpressionConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(MarkupExtension);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(MarkupExtension))
            {
                BindingExpression bindingExpression = value as BindingExpression;
                if (bindingExpression == null)
                {
                    throw new Exception();
                }

                return bindingExpression.ParentBinding;
            }
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }

    /// <summary>
    /// Editor configuration
    /// </summary>
    internal static class EditorHelper
    {
        /// <summary>
        /// Represents a flag to mark whether the editor is registered or not.
        /// </summary>
        private static bool isRegistered;

        /// <summary>
        /// Registers editiro helper
        /// </summary>
        public static void Register()
        {
            Register<BindingExpression, BindingConvertor>();
        }

        /// <summary>
        /// Registers custom paramaterized types in the domain let C# like Expression Blend
        /// </summary>
        /// <typeparam name="TItem">The type to add an attribute to.</typeparam>
        /// <typeparam name="TC">The type of the TypeConverterAttribute</typeparam>
        private static void Register<TItem, TC>()
        {
            // The flag is shared across all type pairs, so only the first Register call for any
            // pair ever adds an attribute.
            if (isRegistered)
            {
                return;
            }

            // TypeDescriptor.AddAttributes changes the type's descriptor for the whole AppDomain,
            // not just one instance.
            TypeDescriptor.AddAttributes(typeof(TItem), new TypeConverterAttribute(typeof(TC)));
            isRegistered = true;
        }
    }
}
