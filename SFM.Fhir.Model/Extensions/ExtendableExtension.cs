/*
 * Converts plain .NET values such as strings, nullable dates, booleans, numbers, codes and
 * references into FHIR data types, and stores them as extensions keyed by URL on any IExtendable
 * element. Each public method checks one input first: a string code, reference or value, or
 * whether a nullable has a value. When that check fails it returns without touching the element.
 * Most methods build the FHIR value and pass it to the private Add or Set helpers. The string and
 * boolean setters call the library's SetStringExtension and SetBoolExtension directly instead.
 */
using System;
using Hl7.Fhir.Model;
using Hl7.Fhir.Support;

namespace SFM.Fhir.Model.Extensions
{
    /// <summary>
    /// Add methods append an extension even if one with the same URL exists. Set methods replace
    /// the existing one. Every method writes nothing when its value is null or empty, so earlier
    /// content stays.
    /// </summary>
    public static class ExtendableExtension
    {
        /// <summary>
        /// An empty string is treated like null, so a blank value never creates an extension.
        /// </summary>
        public static void AddStringExtension(this IExtendable extendable, string url, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                extendable.Add(url, new FhirString(value));
            }
        }

        /// <summary>
        /// An empty value leaves any existing extension with this URL in place rather than clearing
        /// it.
        /// </summary>
        public static void SetStringExtensionWithNullCheck(this IExtendable extendable, string url, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // This goes to the library's SetStringExtension, not to the private Set helper
                // below.
                extendable.SetStringExtension(url, value);
            }
        }

        public static void AddDateExtension(this IExtendable extendable, string url, DateTime? value)
        {
            // default(DateTime) counts as absent, just like null. ToFhirDate keeps only the date,
            // so the time of day is dropped.
            if (value.HasValue && !default(DateTime).Equals(value.Value))
            {
                extendable.Add(url, new Date(value.ToFhirDate()));
            }
        }

        public static void SetDateExtension(this IExtendable extendable, string url, DateTime? value)
        {
            // The same default(DateTime) rule as AddDateExtension applies, so an unset date cannot
            // overwrite a stored one.
            if (value.HasValue && !default(DateTime).Equals(value.Value))
            {
                extendable.Set(url, new Date(value.ToFhirDate()));
            }
        }

        /// <summary>
        /// Unlike AddDateExtension, this keeps the time of day along with the date.
        /// </summary>
        public static void AddDateTimeExtension(this IExtendable extendable, string url, DateTime? value)
        {
            if (value.HasValue && !default(DateTime).Equals(value.Value))
            {
                // For values whose Kind is not Utc, DateTimeOffset takes the local time zone
                // offset, so the written offset depends on the server's time zone.
                extendable.Add(url, new FhirDateTime(new DateTimeOffset(value.Value)));
            }
        }

        public static void SetDateTimeExtension(this IExtendable extendable, string url, DateTime? value)
        {
            if (value.HasValue && !default(DateTime).Equals(value.Value))
            {
                // The offset rule described in AddDateTimeExtension applies here too.
                extendable.Set(url, new FhirDateTime(new DateTimeOffset(value.Value)));
            }
        }

        public static void AddBoolExtension(this IExtendable extendable, string url, bool? value)
        {
            // Only null is skipped. False is written.
            if (value.HasValue)
            {
                extendable.Add(url, new FhirBoolean(value));
            }
        }

        public static void SetBooleanExtension(this IExtendable extendable, string url, bool? value)
        {
            if (value.HasValue)
            {
                // The value is unwrapped only after HasValue is checked, and it goes to the
                // library's SetBoolExtension rather than the private Set helper.
                extendable.SetBoolExtension(url, value.Value);
            }
        }

        public static void AddCodingExtension(this IExtendable extendable, string url, string system, string code,
            string display)
        {
            // Only the code is checked. System and display may be null.
            if (!string.IsNullOrEmpty(code))
            {
                // The arguments pass through in the order system, code, display, the same order as
                // this method's parameters.
                extendable.Add(url, new Coding(system, code, display));
            }
        }

        public static void SetCodingExtension(this IExtendable extendable, string url, string system, string code,
            string display)
        {
            if (!string.IsNullOrEmpty(code))
            {
                extendable.Set(url, new Coding(system, code, display));
            }
        }

        /// <summary>
        /// Only the reference string is checked. Display is passed through even when null or empty.
        /// </summary>
        public static void AddResourceExtension(this IExtendable extendable, string url, string reference, string display)
        {
            if (!string.IsNullOrEmpty(reference))
            {
                extendable.Add(url, new ResourceReference(reference, display));
            }
        }

        /// <summary>
        /// Display is optional here, but AddResourceExtension requires callers to pass it.
        /// </summary>
        public static void SetResourceExtension(this IExtendable extendable, string url, string reference, string display = null)
        {
            if (!string.IsNullOrEmpty(reference))
            {
                extendable.Set(url, new ResourceReference(reference, display));
            }
        }


        public static void AddCodeableConceptExtension(this IExtendable extendable, string url, string system,
            string code, string display)
        {
            if (!string.IsNullOrEmpty(code))
            {
                // The fourth constructor argument is always null, so only system, code and display
                // come from the caller.
                extendable.Add(url, new CodeableConcept(system, code, display, null));
            }
        }

        public static void SetCodeableConceptExtension(this IExtendable extendable, string url, string system,
            string code, string display)
        {
            if (!string.IsNullOrEmpty(code))
            {
                extendable.Set(url, new CodeableConcept(system, code, display, null));
            }
        }

        /// <summary>
        /// Url is the extension's key and extendingUrl is the value stored as a FhirUrl. Only the
        /// value is checked.
        /// </summary>
        public static void AddUrlExtension(this IExtendable extendable, string url, string extendingUrl)
        {
            if (!string.IsNullOrEmpty(extendingUrl))
            {
                 extendable.Add(url, new FhirUrl(extendingUrl));
            }
        }

        public static void AddDecimalExtension(this IExtendable extendable, string url, decimal? value)
        {
            // Zero is written. Only null is skipped.
            if (value.HasValue)
            {
                extendable.Add(url, new FhirDecimal(value));
            }
        }

        public static void SetDecimalExtension(this IExtendable extendable, string url, decimal? value)
        {
            if (value.HasValue)
            {
                extendable.Set(url, new FhirDecimal(value));
            }
        }

        /// <summary>
        /// In this signature system comes before value, while Quantity's constructor takes it last.
        /// For example, system S, value 5 and unit "mg" become new Quantity(5, "mg", S).
        /// </summary>
        public static void AddQuantityExtension(this IExtendable extendable, string url, string system, decimal? value,
            string unit)
        {
            if (value.HasValue)
            {
                // Quantity takes its arguments in the order value, unit, system.
                extendable.Add(url, new Quantity(value.Value, unit, system));
            }
        }

        /// <summary>
        /// This takes a ready-built Quantity rather than its parts. Only a null Quantity is
        /// skipped, and its fields are not checked.
        /// </summary>
        public static void SetQuantityExtension(this IExtendable extendable, string url, Quantity value)
        {
            if (value != null)
            {
                extendable.Set(url, value);
            }
        }

        public static void AddIntegerExtension(this IExtendable extendable, string url, int? value)
        {
            if (value.HasValue)
            {
                // Zero is written. Only a null value is skipped.
                extendable.Add(url, new Integer(value));
            }
        }

        public static void SetIntegerExtension(this IExtendable extendable, string url, int? value)
        {
            if (value.HasValue)
            {
                extendable.Set(url, new Integer(value));
            }
        }

        /// <summary>
        /// All methods above go through these two wrappers, so Add versus Set is decided only here.
        /// </summary>
        private static void Add(this IExtendable extendable, string url, DataType element)
        {
            // AddExtension adds a new entry even if this URL already exists, so repeated calls
            // with the same URL produce several extensions.
            extendable.AddExtension(url, element);
        }

        private static void Set(this IExtendable extendable, string url, DataType element)
        {
            // SetExtension replaces any extension with this URL, so at most one remains after the
            // call.
            extendable.SetExtension(url, element);
        }
    }
}
