/*
 * Maps a HelfoSoknad XML element in the epjapi namespace to typed properties, so callers can read
 * and write its child elements (applicant id and name, two coded references, a drug or nutrition
 * item and two dates) without handling the XML directly. Each property builds its qualified name
 * from one shared namespace and goes through the base GetElement and SetElement. Simple values
 * also pass a built-in schema datatype that fixes how the text is parsed and written. The static
 * constructor fills two static tables, a name-to-type dictionary and a sequence content model, and
 * the IXMetaData members hand these to the type manager. Load, Parse, Save and Clone all delegate
 * to XTypedServices.
 */
namespace FM.Common.DataModel.EpjApi
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    /// <summary>
    /// <para>Target namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
    /// </summary>
    public class HelfoSoknad : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by all instances and filled once in the static constructor; maps each child
        /// element name to the CLR type its accessor produces.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        /// <summary>
        /// Sequence of the eight child names, built once and returned unchanged by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Lets an XElement from an already loaded tree be cast to HelfoSoknad. It uses the same
        /// type manager singleton that the TypeManager member returns.
        /// </summary>
        public static explicit operator HelfoSoknad(XElement xe)
        {
            return XTypedServices.ToXTypedElement<HelfoSoknad>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once, before the first use of the type, so every instance sees the same two tables.
        /// </summary>
        static HelfoSoknad()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            // The dictionary must be created first because BuildElementDictionary adds to it.
            // Dictionary.Add throws on a duplicate key, so this call must not run a second time.
            BuildElementDictionary();
            // The order here fixes the element order on write: SokerHprId, SokerNavn, RefHjemmel,
            // RefKode, Legemiddel, Naringsmiddel, DatoInnvilget, GyldigTil.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity [] {
                 new NamedContentModelEntity(XName.Get(@"SokerHprId", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"SokerNavn", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"RefHjemmel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"RefKode", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"Legemiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"Naringsmiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"DatoInnvilget", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")),
                 new NamedContentModelEntity(XName.Get(@"GyldigTil", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))
            });
        }

        #region Named Property Accessors
        public string SokerHprId
        {
            get
            {
                // Returns null when SokerHprId is absent; the value is kept as an xs:string and
                // never checked as a number.
                return XTypedServices.ParseValue<string>((XElement)GetElement(XName.Get("SokerHprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                // The value is written with the xs:string datatype, so any text is accepted,
                // including non-digits.
                base.SetElement(XName.Get("SokerHprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), ((string)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        /// <summary>
        /// Nullable because the element may be absent. The datatype passed in get and set decides
        /// the XML format, not the CLR type.
        /// </summary>
        public Nullable<System.DateTime> DatoInnvilget
        {
            get
            {
                // DatoInnvilget is optional, so an absent element gives null rather than an
                // exception.
                XElement elem = GetElement(XName.Get("DatoInnvilget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // Parsed as xs:dateTime, so time and offset parts are kept.
                return elem == null ? default(Nullable<System.DateTime>) : XTypedServices.ParseValue<System.DateTime>(elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                // Assigning null passes a null value to SetElement for the optional date.
                base.SetElement(XName.Get("DatoInnvilget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// Same string pattern as SokerHprId; only the element name differs.
        /// </summary>
        public string SokerNavn
        {
            get
            {
                return XTypedServices.ParseValue<string>((XElement)GetElement(XName.Get("SokerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("SokerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), ((string)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Nullable like DatoInnvilget and null when the element is missing.
        /// </summary>
        public Nullable<System.DateTime> GyldigTil
        {
            get
            {
                XElement elem = GetElement(XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // Unlike DatoInnvilget, GyldigTil uses xs:date, so only the date part is
                // meaningful and a time on write is not part of that type.
                return elem == null ? default(Nullable<System.DateTime>) : XTypedServices.ParseValue<System.DateTime>(elem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                // Written with the xs:date datatype, the same one the getter parses with, so a
                // value round-trips in the same form.
                base.SetElement(XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), ((object)(value)), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

        #endregion

        #region Sequence Property Accessors
        /// <summary>
        /// These sequence properties return null when the element is missing; callers must check
        /// before reading nested values.
        /// </summary>
        public FM.Common.DataModel.Stds.CV RefKode
        {
            get
            {
                // The result is cast to CV, so the element must have been typed as CV, which is
                // the type registered for RefKode in BuildElementDictionary.
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                base.SetElement(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        /// <summary>
        /// Has the same CV type as RefKode and differs only by element name, so a name mix-up here
        /// would swap the two values with no type error.
        /// </summary>
        public FM.Common.DataModel.Stds.CV RefHjemmel
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                base.SetElement(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        /// <summary>
        /// Legemiddel and Naringsmiddel are separate children, and the accessors alone do not stop
        /// both from being set.
        /// </summary>
        public Legemiddel Legemiddel
        {
            get
            {
                // The cast relies on the Legemiddel entry registered in BuildElementDictionary.
                return ((Legemiddel)(base.GetElement(XName.Get("Legemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                base.SetElement(XName.Get("Legemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        public Naringsmiddel Naringsmiddel
        {
            get
            {
                return ((Naringsmiddel)(base.GetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                base.SetElement(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        #endregion

        /// <summary>
        /// Explicit interface member, hidden from the public surface of the class. It returns the
        /// shared static dictionary itself, so a change made through it affects every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The element name used for this type. It sits in the same namespace as all the child
        /// names.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("HelfoSoknad", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        /// <summary>
        /// Marks the type as coming from a schema fragment, not a global element declaration.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        /// <summary>
        /// Returns the same singleton used by the explicit XElement cast, so both paths resolve
        /// types alike.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes the underlying untyped element, so changes made through the
        /// properties are included.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        
        /// <summary>
        /// Reads from a file path and returns the root as HelfoSoknad through the generic
        /// XTypedServices loader.
        /// </summary>
        public static HelfoSoknad Load(string xmlFile)
        {
            return XTypedServices.Load<HelfoSoknad>(xmlFile);
        }

        
        /// <summary>
        /// Same as the path overload, but reads from an open TextReader.
        /// </summary>
        public static HelfoSoknad Load(TextReader xmlFile)
        {
            return XTypedServices.Load<HelfoSoknad>(xmlFile);
        }

        
        /// <summary>
        /// Parses XML text that is already in memory, not from a file.
        /// </summary>
        public static HelfoSoknad Parse(string xml)
        {
            return XTypedServices.Parse<HelfoSoknad>(xml);
        }

        /// <summary>
        /// Returns the base XTypedElement type, so callers cast the result back to HelfoSoknad.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        /// <summary>
        /// The insertion order here does not follow the property order; lookups go by name, so
        /// order does not matter.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // SokerHprId and SokerNavn both map to string, which matches the String datatype their
            // accessors pass.
            localElementDictionary.Add(XName.Get("SokerHprId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("SokerNavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("RefKode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Legemiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Legemiddel));
            localElementDictionary.Add(XName.Get("Naringsmiddel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(Naringsmiddel));
            // Both date elements map to DateTime even though one is xs:dateTime and the other
            // xs:date; the format comes from the datatype passed in each accessor.
            localElementDictionary.Add(XName.Get("DatoInnvilget", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
            // With this last entry all eight children named in the content model have a type.
            localElementDictionary.Add(XName.Get("GyldigTil", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
        }

        /// <summary>
        /// Returns the shared sequence built in the static constructor, the same instance on every
        /// call.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
