using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.FmTypedParsing
{
    /// <summary>
    /// Containes overridden methods in XTypedServices to handle parsing errors when the values in FM headers not follow the required data type.
    /// </summary>
    public static class FmTypedServices
    {
        /// <summary>
        /// Parses the attribute typed value.
        /// Workaround: Replace DateTimeOffset with DateTime to get the dates that lack timezone info to parse. Ols lib only returns the date and not the time.
        /// </summary>
        /// <typeparam name="T">The type of typed value</typeparam>
        /// <param name="attribute">The parent value.</param>
        /// <param name="dataType">The attribute data type.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>T.</returns>
        public static T ParseValue<T>(XAttribute attribute, System.Xml.Schema.XmlSchemaDatatype dataType, T defaultValue)
        {
            // Every non-date type keeps the library's parsing; only xs:date is routed to
            // ParseDateString.
            if (dataType.TypeCode != System.Xml.Schema.XmlTypeCode.Date)
            {
                return XTypedServices.ParseValue(attribute, dataType, defaultValue);
            }
            else
            {
                // ParseDateString returns a boxed DateTime, so this cast fails at run time if T is
                // not DateTime, including DateTime?.
                return (T)ParseDateString(attribute.Value);
            }
        }

        /// <summary>
        /// Parses the attribute typed value.
        /// Workaround: Replace DateTimeOffset with DateTime to get the dates that lack timezone info to parse. Ols lib only returns the date and not the time.
        /// </summary>
        /// <typeparam name="T">The type of typed value</typeparam>
        /// <param name="attribute">The parent value.</param>
        /// <param name="dataType">The attribute data type.</param>
        /// <returns>T.</returns>
        public static T ParseValue<T>(XAttribute attribute, System.Xml.Schema.XmlSchemaDatatype dataType)
        {
            if (dataType.TypeCode != System.Xml.Schema.XmlTypeCode.Date)
            {
                return XTypedServices.ParseValue<T>(attribute, dataType);
            }
            else
            {
                return (T)ParseDateString(attribute.Value);
            }
        }

        /// <summary>
        /// Parses the element typed value.
        /// Workaround: Replace DateTimeOffset with DateTime to get the dates that lack timezone info to parse. Ols lib only returns the date and not the time.
        /// Support for empty elements.
        /// </summary>
        /// <typeparam name="T">The type of typed value</typeparam>
        /// <param name="element">The parent value.</param>
        /// <param name="dataType">The element data type.</param>
        /// <returns>T.</returns>
        public static T ParseValue<T>(XElement element, System.Xml.Schema.XmlSchemaDatatype dataType)
        {
            // A null element, or an empty boolean element, gives default(T) instead of a parse
            // error; other empty elements still go to the parsers.
            if (element == null || (element.IsEmpty && dataType.TypeCode == System.Xml.Schema.XmlTypeCode.Boolean))
            {
                return default(T);
            }
            else
            {
                // Dates are parsed leniently; all other types follow the schema rules of the
                // library.
                if (dataType.TypeCode != System.Xml.Schema.XmlTypeCode.Date)
                {
                    return XTypedServices.ParseValue<T>(element, dataType);
                }
                else
                {
                    return (T)ParseDateString(element.Value);
                }
            }
        }

        /// <summary>
        /// Never throws on bad text: the fallback result is DateTime.MinValue, and any time part is
        /// dropped, so "2020-05-17T13:45:00+02:00" gives 2020-05-17 00:00.
        /// </summary>
        public static object ParseDateString(string dateString)
        {
            DateTime dt = DateTime.MinValue.Date;

            // Tried first so strings carrying an offset are accepted; Date takes the calendar date
            // in that offset, not converted to local time.
            if (DateTimeOffset.TryParse(dateString, out DateTimeOffset dtOffset))
            {
                // Keeping only the date avoids a shift of day from any offset or local time
                // conversion.
                dt = dtOffset.Date;
            }
            else
            {
                //If date string do not include time, the parser will set hour and minutes to 00:00
                var isoDate = Regex.Match(dateString, @"\d{4}-\d{2}-\d{2}");

                // Only reached when offset parsing failed; a yyyy-MM-dd substring is required
                // before plain DateTime parsing on this branch.
                if (isoDate.Success && DateTime.TryParse(dateString, out DateTime dt4))
                {
                    dt = dt4.Date;
                }
                else
                {
                    // Same parse without the pattern check; on failure TryParse sets dt to
                    // default, which equals DateTime.MinValue, so the result is unchanged.
                    dt = DateTime.TryParse(dateString, out dt) ? dt.Date : dt;    
                }
            }

            return dt;
        }

        /// <summary>
        /// The members below forward to XTypedServices unchanged, so callers can use this class as
        /// the single entry point.
        /// </summary>
        public static void SetList<T>(IList<T> list, IList<T> value)
        {
            XTypedServices.SetList(list, value);
        }

        public static void Save(System.IO.TextWriter tw, XElement xe)
        {
            XTypedServices.Save(tw, xe);
        }

        public static void Save(string xmlFile, XElement xe)
        {
            XTypedServices.Save(xmlFile, xe);
        }

        public static void Save(System.Xml.XmlWriter xmlWriter, XElement xe)
        {
            XTypedServices.Save(xmlWriter, xe);
        }

        public static T Load<T>(System.IO.TextReader reader) where T : XTypedElement, new()
        {
            return XTypedServices.Load<T>(reader);
        }

        public static T Load<T>(string uri) where T : XTypedElement, new()
        {
            return XTypedServices.Load<T>(uri);
        }

        public static W Load<W, T>(string uri, ILinqToXsdTypeManager typeManager)
            where W : XTypedElement
            where T : XTypedElement
        {
            return XTypedServices.Load<W, T>(uri, typeManager);
        }

        public static W Load<W, T>(System.IO.TextReader reader, ILinqToXsdTypeManager typeManager)
            where W : XTypedElement
            where T : XTypedElement
        {
            return XTypedServices.Load<W, T>(reader, typeManager);
        }

        public static T Parse<T>(string xml) where T : XTypedElement, new()
        {
            return XTypedServices.Parse<T>(xml);
        }

        public static W Parse<W, T>(string xml, ILinqToXsdTypeManager typeManager)
            where W : XTypedElement
            where T : XTypedElement
        {
            return XTypedServices.Parse<W, T>(xml, typeManager);
        }

        public static void SetName(XTypedElement root, XTypedElement type)
        {
            XTypedServices.SetName(root, type);
        }

        public static T CloneXTypedElement<T>(T xTypedElement)
            where T : XTypedElement, new()
        {
            return XTypedServices.CloneXTypedElement<T>(xTypedElement);
        }

        public static T ToXTypedElement<T>(XElement xe, ILinqToXsdTypeManager typeManager)
            where T : XTypedElement
        {
            return XTypedServices.ToXTypedElement<T>(xe, typeManager);
        }

        public static T ToXTypedElement<T>(XElement xe)
            where T : XTypedElement, new()
        {
            return XTypedServices.ToXTypedElement<T>(xe);
        }

        public static XTypedElement ToXTypedElement(XElement xe, ILinqToXsdTypeManager typeManager)
        {
            return XTypedServices.ToXTypedElement(xe, typeManager);
        }

        public static W ToXTypedElement<W, T>(XElement xe, ILinqToXsdTypeManager typeManager)
            where W : XTypedElement
            where T : XTypedElement
        {
            return XTypedServices.ToXTypedElement<W, T>(xe, typeManager);
        }

        public static T GetCloneIfRooted<T>(T innerType) where T : XTypedElement
        {
            return XTypedServices.GetCloneIfRooted(innerType);
        }
    }
}
