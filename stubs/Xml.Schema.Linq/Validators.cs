// Stand-in for an outside library (the LinqToXsd typed-XML runtime), which no package registry serves.
// Simple-type validators: a built-in XML schema type narrowed by facets (enumeration, ranges, lengths, patterns).
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    /// <summary>
    /// Checks a simple-type value against the facets of its schema type before it is written.
    /// RestrictionFacets.Check turns the value into XML text through XTypedServices.ToXmlString and
    /// then tests, in turn, each facet whose flag is set: enumeration, length (bytes for a byte
    /// array, characters otherwise), the inclusive and exclusive bounds (compared as DateTime or
    /// decimal), and patterns anchored to the whole text. It returns the first failure message, or
    /// null when every set facet passes. The atomic validator runs these checks on non-null values.
    /// The list validator hands each item, or a value that is a string or not enumerable, to its
    /// item validator. The union validator accepts a value that any member accepts and otherwise
    /// reports the first member's error. CheckValue turns a failure message into a
    /// LinqToXsdException that names the property.
    /// </summary>
    [Flags]
    public enum RestrictionFlags
    {
        Length = 0x0001,
        MinLength = 0x0002,
        MaxLength = 0x0004,
        Pattern = 0x0008,
        Enumeration = 0x0010,
        WhiteSpace = 0x0020,
        MaxInclusive = 0x0040,
        MaxExclusive = 0x0080,
        MinInclusive = 0x0100,
        MinExclusive = 0x0200,
        TotalDigits = 0x0400,
        FractionDigits = 0x0800,
    }

    public enum XmlSchemaWhiteSpace
    {
        Preserve,
        Replace,
        Collapse,
    }

    /// <summary>The facets of a restricted simple type; <see cref="Flags"/> tells which of them are set.</summary>
    public class RestrictionFacets
    {
        public RestrictionFacets(RestrictionFlags flags, object[] enumeration)
            : this(flags, enumeration, 0, 0, null, null, 0, null, null, 0, null, 0, XmlSchemaWhiteSpace.Preserve)
        {
        }

        public RestrictionFacets(RestrictionFlags flags, object[] enumeration, int fractionDigits, int length,
            object maxExclusive, object maxInclusive, int maxLength, object minExclusive, object minInclusive,
            int minLength, string[] patterns, int totalDigits, XmlSchemaWhiteSpace whiteSpace)
        {
            Flags = flags;
            Enumeration = enumeration;
            FractionDigits = fractionDigits;
            Length = length;
            MaxExclusive = maxExclusive;
            MaxInclusive = maxInclusive;
            MaxLength = maxLength;
            MinExclusive = minExclusive;
            MinInclusive = minInclusive;
            MinLength = minLength;
            Patterns = patterns;
            TotalDigits = totalDigits;
            WhiteSpace = whiteSpace;
        }

        public RestrictionFlags Flags { get; private set; }
        public object[] Enumeration { get; private set; }
        public int FractionDigits { get; private set; }
        public int Length { get; private set; }
        public object MaxExclusive { get; private set; }
        public object MaxInclusive { get; private set; }
        public int MaxLength { get; private set; }
        public object MinExclusive { get; private set; }
        public object MinInclusive { get; private set; }
        public int MinLength { get; private set; }
        public string[] Patterns { get; private set; }
        public int TotalDigits { get; private set; }
        public XmlSchemaWhiteSpace WhiteSpace { get; private set; }

        private bool Has(RestrictionFlags flag)
        {
            return (Flags & flag) != 0;
        }

        /// <summary>Null when the value fits the facets, else why it does not.</summary>
        internal string Check(object value, XmlSchemaDatatype datatype)
        {
            string text = XTypedServices.ToXmlString(value, datatype);
            if (Has(RestrictionFlags.Enumeration) && Enumeration != null && Enumeration.Length > 0)
            {
                bool found = Enumeration.Any(e => e != null &&
                    (Equals(e, value) || XTypedServices.ToXmlString(e, datatype) == text));
                if (!found)
                    return "'" + text + "' is not one of the allowed values";
            }
            int len = value is byte[] ? ((byte[])value).Length : text.Length;
            if (Has(RestrictionFlags.Length) && len != Length)
                return "length must be " + Length;
            if (Has(RestrictionFlags.MinLength) && len < MinLength)
                return "length must be at least " + MinLength;
            if (Has(RestrictionFlags.MaxLength) && len > MaxLength)
                return "length must be at most " + MaxLength;
            if (Has(RestrictionFlags.MinInclusive) && Compare(value, MinInclusive) < 0)
                return "value must be at least " + MinInclusive;
            if (Has(RestrictionFlags.MaxInclusive) && Compare(value, MaxInclusive) > 0)
                return "value must be at most " + MaxInclusive;
            if (Has(RestrictionFlags.MinExclusive) && Compare(value, MinExclusive) <= 0)
                return "value must be greater than " + MinExclusive;
            if (Has(RestrictionFlags.MaxExclusive) && Compare(value, MaxExclusive) >= 0)
                return "value must be less than " + MaxExclusive;
            if (Has(RestrictionFlags.Pattern) && Patterns != null)
            {
                foreach (string pattern in Patterns)
                {
                    Regex regex;
                    try
                    {
                        regex = new Regex("^(?:" + pattern + ")$");
                    }
                    catch (ArgumentException)
                    {
                        continue; // an XML schema pattern that .NET regular expressions do not read
                    }
                    if (!regex.IsMatch(text))
                        return "'" + text + "' does not match the pattern " + pattern;
                }
            }
            return null;
        }

        private static int Compare(object value, object bound)
        {
            if (value is DateTime && bound is DateTime)
                return ((DateTime)value).CompareTo((DateTime)bound);
            decimal v = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            decimal b = Convert.ToDecimal(bound, CultureInfo.InvariantCulture);
            return v.CompareTo(b);
        }
    }

    /// <summary>Checks values against a simple type before they are written.</summary>
    public abstract class SimpleTypeValidator
    {
        protected SimpleTypeValidator(XmlSchemaSimpleType type, RestrictionFacets facets)
        {
            SchemaType = type;
            RestrictionFacets = facets;
        }

        public XmlSchemaSimpleType SchemaType { get; private set; }

        public RestrictionFacets RestrictionFacets { get; private set; }

        public virtual XmlSchemaDatatype DataType
        {
            get { return SchemaType.Datatype; }
        }

        /// <summary>Null when the value is valid, else why it is not.</summary>
        public abstract string Validate(object value);

        /// <summary>Throws <see cref="LinqToXsdException"/> naming the property when the value is not valid.</summary>
        public void CheckValue(object value, string propertyName)
        {
            string error = Validate(value);
            if (error != null)
                throw new LinqToXsdException(propertyName, error);
        }
    }

    /// <summary>A built-in atomic type, perhaps narrowed by facets.</summary>
    public class AtomicSimpleTypeValidator : SimpleTypeValidator
    {
        public AtomicSimpleTypeValidator(XmlSchemaSimpleType type, RestrictionFacets facets)
            : base(type, facets)
        {
        }

        public override string Validate(object value)
        {
            if (value == null)
                return null;
            return RestrictionFacets == null ? null : RestrictionFacets.Check(value, DataType);
        }
    }

    /// <summary>A list type: each item is checked by the item type, the facets hold for the whole list.</summary>
    public class ListSimpleTypeValidator : SimpleTypeValidator
    {
        public ListSimpleTypeValidator(XmlSchemaSimpleType type, RestrictionFacets facets, SimpleTypeValidator itemType)
            : base(type, facets)
        {
            ItemType = itemType;
        }

        public SimpleTypeValidator ItemType { get; private set; }

        public override XmlSchemaDatatype DataType
        {
            get { return ItemType != null ? ItemType.DataType : base.DataType; }
        }

        public override string Validate(object value)
        {
            IEnumerable items = value as IEnumerable;
            if (items == null || value is string)
                return ItemType == null ? null : ItemType.Validate(value);
            foreach (object item in items)
            {
                string error = ItemType == null ? null : ItemType.Validate(item);
                if (error != null)
                    return error;
            }
            return null;
        }
    }

    /// <summary>A union type: the value must fit one of the member types.</summary>
    public class UnionSimpleTypeValidator : SimpleTypeValidator
    {
        public UnionSimpleTypeValidator(XmlSchemaSimpleType type, RestrictionFacets facets, SimpleTypeValidator[] memberTypes)
            : base(type, facets)
        {
            MemberTypes = memberTypes ?? new SimpleTypeValidator[0];
        }

        public SimpleTypeValidator[] MemberTypes { get; private set; }

        public override string Validate(object value)
        {
            if (value == null || MemberTypes.Length == 0)
                return null;
            string first = null;
            foreach (SimpleTypeValidator member in MemberTypes)
            {
                string error = member.Validate(value);
                if (error == null)
                    return null;
                first = first ?? error;
            }
            return first;
        }
    }
}
