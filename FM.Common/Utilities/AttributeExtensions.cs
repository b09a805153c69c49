/*
 * Reads a value from a type's first matching custom attribute, inherited ones included. When the
 * type carries none it returns default(TValue) without calling the selector.
 */
using System;
using System.Linq;

namespace FM.Common.Utilities
{
    public static class AttributeExtensions
    {
        public static TValue GetAttributeValue<TAttribute, TValue>(this Type type, Func<TAttribute, TValue> valueSelector)
            where TAttribute : Attribute
        {
            var att = type.GetCustomAttributes(typeof(TAttribute), true)
                .FirstOrDefault() as TAttribute;
            if (att == null)
            {
                return default(TValue);
            }

            return valueSelector(att);
        }
    }
}
