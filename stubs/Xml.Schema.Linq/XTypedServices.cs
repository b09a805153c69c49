// Stand-in for an outside library (the LinqToXsd typed-XML runtime), which no package registry serves.
// Loading, parsing, saving and typing XML, and the conversion of values to and from their XML schema types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    public static class XTypedServices
    {
        private static readonly XName XsiType = XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance");

        internal static readonly Dictionary<XName, Type> EmptyDictionary = new Dictionary<XName, Type>();

        public static readonly Dictionary<Type, Type> EmptyTypeMappingDictionary = new Dictionary<Type, Type>();

        // ---- load, parse, save ----

        public static T Load<T>(string xmlFile) where T : XTypedElement, new()
        {
            return ToXTypedElement<T>(XDocument.Load(xmlFile).Root);
        }

        public static T Load<T>(TextReader reader) where T : XTypedElement, new()
        {
            return ToXTypedElement<T>(XDocument.Load(reader).Root);
        }

        public static W Load<W, T>(string xmlFile, ILinqToXsdTypeManager typeManager)
            where W : XTypedElement
            where T : XTypedElement
        {
            return ToXTypedElement<W, T>(XDocument.Load(xmlFile).Root, typeManager);
        }

        public static W Load<W, T>(TextReader reader, ILinqToXsdTypeManager typeManager)
            where W : XTypedElement
            where T : XTypedElement
        {
            return ToXTypedElement<W, T>(XDocument.Load(reader).Root, typeManager);
        }

        public static T Parse<T>(string xml) where T : XTypedElement, new()
        {
            return ToXTypedElement<T>(XDocument.Parse(xml).Root);
        }

        public static W Parse<W, T>(string xml, ILinqToXsdTypeManager typeManager)
            where W : XTypedElement
            where T : XTypedElement
        {
            return ToXTypedElement<W, T>(XDocument.Parse(xml).Root, typeManager);
        }

        public static void Save(string xmlFile, XElement xe)
        {
            AsDocument(xe).Save(xmlFile);
        }

        public static void Save(TextWriter tw, XElement xe)
        {
            AsDocument(xe).Save(tw);
        }

        public static void Save(XmlWriter xmlWriter, XElement xe)
        {
            AsDocument(xe).Save(xmlWriter);
        }

        private static XDocument AsDocument(XElement xe)
        {
            if (xe.Document != null && xe.Document.Root == xe)
                return xe.Document;
            return new XDocument(new XElement(xe));
        }

        // ---- typing ----

        public static T ToXTypedElement<T>(XElement xe) where T : XTypedElement, new()
        {
            return (T)ToXTypedElement(typeof(T), xe, null);
        }

        public static T ToXTypedElement<T>(XElement xe, ILinqToXsdTypeManager typeManager) where T : XTypedElement
        {
            return (T)ToXTypedElement(typeof(T), xe, typeManager);
        }

        /// <summary>Types an element wrapper W whose content is of type T.</summary>
        public static W ToXTypedElement<W, T>(XElement xe, ILinqToXsdTypeManager typeManager)
            where W : XTypedElement
            where T : XTypedElement
        {
            return (W)ToXTypedElement(typeof(W), xe, typeManager);
        }

        /// <summary>Types a global element by its name, or gives null when the type manager does not know the name.</summary>
        public static XTypedElement ToXTypedElement(XElement xe, ILinqToXsdTypeManager typeManager)
        {
            if (xe == null)
                return null;
            Type type;
            if (typeManager == null || !typeManager.GlobalElementDictionary.TryGetValue(xe.Name, out type))
                return null;
            return ToXTypedElement(type, xe, typeManager);
        }

        /// <summary>The typed object of an element: the one already made for it when it fits, else a new one
        /// (of the xsi:type the element names, when that is a subtype) that wraps the same element.</summary>
        internal static XTypedElement ToXTypedElement(Type type, XElement xe, ILinqToXsdTypeManager typeManager)
        {
            if (xe == null)
                return null;
            XTypedElement existing = xe.Annotation<XTypedElement>();
            if (existing != null)
            {
                if (type.IsInstanceOfType(existing))
                    return existing;
                XTypedElement content = ((IXMetaData)existing).Content;
                if (content != null && type.IsInstanceOfType(content))
                    return content;
            }
            Type actual = type;
            if (typeManager != null)
            {
                XAttribute xsiType = xe.Attribute(XsiType);
                if (xsiType != null)
                {
                    XName typeName = ResolveQName(xe, xsiType.Value);
                    Type derived;
                    if (typeName != null && typeManager.GlobalTypeDictionary.TryGetValue(typeName, out derived) &&
                        type.IsAssignableFrom(derived))
                        actual = derived;
                }
                Type byElement;
                if (actual.IsAbstract && typeManager.GlobalElementDictionary.TryGetValue(xe.Name, out byElement) &&
                    type.IsAssignableFrom(byElement))
                    actual = byElement;
            }
            XTypedElement typed = (XTypedElement)Activator.CreateInstance(actual, true);
            typed.Untyped = xe;
            return typed;
        }

        private static XName ResolveQName(XElement context, string qname)
        {
            string value = qname.Trim();
            int colon = value.IndexOf(':');
            string prefix = colon < 0 ? string.Empty : value.Substring(0, colon);
            string local = colon < 0 ? value : value.Substring(colon + 1);
            XNamespace ns = prefix.Length == 0 ? context.GetDefaultNamespace() : context.GetNamespaceOfPrefix(prefix);
            return ns == null ? null : ns + local;
        }

        /// <summary>An element wrapper takes the element of its content, renamed to the wrapper's name.</summary>
        public static void SetName(XTypedElement root, XTypedElement type)
        {
            XElement xe = type.Untyped;
            xe.Name = ((IXMetaData)root).SchemaName;
            root.Untyped = xe;
        }

        public static T CloneXTypedElement<T>(T xTypedElement) where T : XTypedElement, new()
        {
            T clone = new T();
            clone.Untyped = new XElement(xTypedElement.Untyped);
            return clone;
        }

        /// <summary>The content itself, or a copy when its element already stands in a tree.</summary>
        public static T GetCloneIfRooted<T>(T innerType) where T : XTypedElement
        {
            XElement xe = innerType.Untyped;
            if (xe.Parent == null && xe.Document == null)
                return innerType;
            return (T)innerType.Clone();
        }

        public static void SetList<T>(IList<T> list, IList<T> value)
        {
            List<T> items = value.ToList();
            list.Clear();
            foreach (T item in items)
                list.Add(item);
        }

        // ---- values ----

        public static T ParseValue<T>(XElement element, XmlSchemaDatatype datatype)
        {
            if (element == null)
                return default(T);
            return ParseValue<T>(element.Value, element, datatype);
        }

        public static T ParseValue<T>(XElement element, XmlSchemaDatatype datatype, T defaultValue)
        {
            if (element == null)
                return defaultValue;
            return ParseValue<T>(element.Value, element, datatype);
        }

        public static T ParseValue<T>(XAttribute attribute, XmlSchemaDatatype datatype)
        {
            if (attribute == null)
                return default(T);
            return ParseValue<T>(attribute.Value, attribute.Parent, datatype);
        }

        public static T ParseValue<T>(XAttribute attribute, XmlSchemaDatatype datatype, T defaultValue)
        {
            if (attribute == null)
                return defaultValue;
            return ParseValue<T>(attribute.Value, attribute.Parent, datatype);
        }

        /// <summary>Reads the text of an element or attribute as a value of type T, by the XML schema type.</summary>
        public static T ParseValue<T>(string text, XElement context, XmlSchemaDatatype datatype)
        {
            return (T)FromXmlString(text, typeof(T), datatype, context);
        }

        internal static object FromXmlString(string text, Type target, XmlSchemaDatatype datatype, XElement context)
        {
            XmlTypeCode code = datatype != null ? datatype.TypeCode : XmlTypeCode.String;
            Type type = Nullable.GetUnderlyingType(target) ?? target;
            if (type == typeof(string) || type == typeof(object))
            {
                if (code == XmlTypeCode.String || code == XmlTypeCode.AnyAtomicType || code == XmlTypeCode.None)
                    return text;
                if (code == XmlTypeCode.NormalizedString)
                    return text.Replace('\t', ' ').Replace('\n', ' ').Replace('\r', ' ');
                return Collapse(text);
            }
            string s = text.Trim();
            if (type == typeof(bool))
                return XmlConvert.ToBoolean(s);
            if (type == typeof(decimal))
                return XmlConvert.ToDecimal(s);
            if (type == typeof(int))
                return XmlConvert.ToInt32(s);
            if (type == typeof(long))
                return XmlConvert.ToInt64(s);
            if (type == typeof(short))
                return XmlConvert.ToInt16(s);
            if (type == typeof(byte))
                return XmlConvert.ToByte(s);
            if (type == typeof(sbyte))
                return XmlConvert.ToSByte(s);
            if (type == typeof(uint))
                return XmlConvert.ToUInt32(s);
            if (type == typeof(ulong))
                return XmlConvert.ToUInt64(s);
            if (type == typeof(ushort))
                return XmlConvert.ToUInt16(s);
            if (type == typeof(double))
                return XmlConvert.ToDouble(s);
            if (type == typeof(float))
                return XmlConvert.ToSingle(s);
            if (type == typeof(DateTime))
            {
                // An xs:date is a calendar day: a time-zone suffix does not move it to another day.
                DateTime day;
                if (code == XmlTypeCode.Date && s.Length >= 10 &&
                    DateTime.TryParseExact(s.Substring(0, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out day))
                    return day;
                return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.RoundtripKind);
            }
            if (type == typeof(DateTimeOffset))
                return XmlConvert.ToDateTimeOffset(s);
            if (type == typeof(TimeSpan))
                return XmlConvert.ToTimeSpan(s);
            if (type == typeof(byte[]))
                return code == XmlTypeCode.HexBinary ? FromHex(s) : Convert.FromBase64String(s);
            if (type == typeof(Uri))
                return new Uri(s, UriKind.RelativeOrAbsolute);
            if (type == typeof(XmlQualifiedName))
            {
                XName name = context != null ? ResolveQName(context, s) : XName.Get(s);
                return new XmlQualifiedName(name.LocalName, name.NamespaceName);
            }
            if (type == typeof(Guid))
                return XmlConvert.ToGuid(s);
            if (type.IsEnum)
                return Enum.Parse(type, s);
            return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
        }

        /// <summary>The text of a value in its XML schema type.</summary>
        public static string ToXmlString(object value, XmlSchemaDatatype datatype)
        {
            XmlTypeCode code = datatype != null ? datatype.TypeCode : XmlTypeCode.None;
            if (value == null)
                return string.Empty;
            if (value is string)
                return (string)value;
            if (value is bool)
                return (bool)value ? "true" : "false";
            if (value is DateTime)
                return DateTimeToString((DateTime)value, code);
            if (value is DateTimeOffset)
                return XmlConvert.ToString((DateTimeOffset)value);
            if (value is TimeSpan)
                return XmlConvert.ToString((TimeSpan)value);
            if (value is decimal)
                return XmlConvert.ToString((decimal)value);
            if (value is double)
                return XmlConvert.ToString((double)value);
            if (value is float)
                return XmlConvert.ToString((float)value);
            if (value is byte[])
                return code == XmlTypeCode.HexBinary ? ToHex((byte[])value) : Convert.ToBase64String((byte[])value);
            if (value is XmlQualifiedName)
                return ((XmlQualifiedName)value).Name;
            if (value is Guid)
                return XmlConvert.ToString((Guid)value);
            if (value is IEnumerable)
                return string.Join(" ", ((IEnumerable)value).Cast<object>().Select(v => ToXmlString(v, datatype)));
            IFormattable formattable = value as IFormattable;
            if (formattable != null)
                return formattable.ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        private static string DateTimeToString(DateTime value, XmlTypeCode code)
        {
            switch (code)
            {
                case XmlTypeCode.Date:
                    return value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case XmlTypeCode.Time:
                    return value.ToString("HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture).TrimEnd('.');
                case XmlTypeCode.GYear:
                    return value.ToString("yyyy", CultureInfo.InvariantCulture);
                case XmlTypeCode.GYearMonth:
                    return value.ToString("yyyy-MM", CultureInfo.InvariantCulture);
                case XmlTypeCode.GMonth:
                    return value.ToString("--MM", CultureInfo.InvariantCulture);
                case XmlTypeCode.GMonthDay:
                    return value.ToString("--MM-dd", CultureInfo.InvariantCulture);
                case XmlTypeCode.GDay:
                    return value.ToString("---dd", CultureInfo.InvariantCulture);
                default:
                    return XmlConvert.ToString(value, XmlDateTimeSerializationMode.RoundtripKind);
            }
        }

        private static string Collapse(string text)
        {
            var sb = new StringBuilder(text.Length);
            bool space = false;
            foreach (char c in text.Trim())
            {
                if (c == ' ' || c == '\t' || c == '\n' || c == '\r')
                {
                    space = true;
                    continue;
                }
                if (space)
                    sb.Append(' ');
                space = false;
                sb.Append(c);
            }
            return sb.ToString();
        }

        private static string ToHex(byte[] bytes)
        {
            var sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            return sb.ToString();
        }

        private static byte[] FromHex(string text)
        {
            if (text.Length % 2 != 0)
                throw new FormatException("Odd number of hex digits: " + text);
            var bytes = new byte[text.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(text.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return bytes;
        }
    }
}
