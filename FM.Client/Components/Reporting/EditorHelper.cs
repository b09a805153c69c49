/*
 * Registers BindingConvertor as the TypeConverter of BindingExpression at run time through
 * TypeDescriptor.AddAttributes. One static flag guards all type pairs, so after the first
 * Register<T, TC> call, every later call for any pair does nothing.
 */
using System.ComponentModel;
using System.Windows.Data;

namespace FM.Client.Components.Reporting
{
    internal static class EditorHelper
    {
        private static bool isRegistered;

        public static void Register()
        {
            Register<BindingExpression, BindingConvertor>();
        }

        private static void Register<T, TC>()
        {
            if (!isRegistered)
            {
                TypeDescriptor.AddAttributes(typeof(T), new TypeConverterAttribute(typeof(TC)));
                isRegistered = true;
            }
        }
    }
}
