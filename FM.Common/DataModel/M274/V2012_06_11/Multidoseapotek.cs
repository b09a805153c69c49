/*
 * Maps an m274 XML element to a typed object with five child elements, which are read and written
 * through properties that call GetElement and SetElement on the LinqToXsd base class. A static
 * constructor builds a name-to-type dictionary and a sequence content model once, shared by all
 * instances. The IXMetaData members hand these, the schema name and a type manager from
 * MsgHead.V2006_05_24 to the base class. The explicit XElement cast, Load, Parse, Save and Clone
 * all delegate to FmTypedParsing.FmTypedServices. Navn and AktivTil are converted with built-in
 * XML Schema datatypes, while Adresse, Konsesjonsnr and Telefon are cast to Felleskomponent.V1
 * types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Diagnostics;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M274.V2012_06_11
{

    public class Multidoseapotek : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by every instance: maps each child element's qualified name to the CLR type used
        /// for it, and is exposed through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        /// <summary>
        /// Shared by every instance: the ordered sequence of child elements that GetContentModel
        /// returns to the base class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement using the same type manager that IXMetaData.TypeManager
        /// returns, so both ways of creating the object map child types alike.
        /// </summary>
        public static explicit operator Multidoseapotek(XElement xe)
        {
            return FmTypedParsing.FmTypedServices.ToXTypedElement<Multidoseapotek>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static Multidoseapotek()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only adds to it and would otherwise hit a null field.
            Multidoseapotek.localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            Multidoseapotek.BuildElementDictionary();
            // The entities are listed in sequence order Navn, Adresse, Konsesjonsnr, AktivTil,
            // Telefon; a new child must be added both here and in BuildElementDictionary, under
            // the same qualified name.
            Multidoseapotek.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                new NamedContentModelEntity(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                new NamedContentModelEntity(XName.Get("Konsesjonsnr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                new NamedContentModelEntity(XName.Get("AktivTil", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
                new NamedContentModelEntity(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
            });
        }
        public Multidoseapotek() : base()
        {
        }

        public string Navn
        {
            get
            {
                // Converts the text of the Navn child with the built-in xs:string datatype.
                return FmTypedParsing.FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public Felleskomponent.V1.Address Adresse
        {
            get
            {
                // Complex children are not parsed from text: the element from GetElement is cast
                // to Felleskomponent.V1.Address, and Konsesjonsnr and Telefon below work the same
                // way.
                return ((Felleskomponent.V1.Address)(this.GetElement(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set
            {
                this.SetElement(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }

        public Felleskomponent.V1.Ident Konsesjonsnr
        {
            get
            {
                return ((Felleskomponent.V1.Ident)(this.GetElement(XName.Get("Konsesjonsnr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set
            {
                this.SetElement(XName.Get("Konsesjonsnr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }

        public global::System.Nullable<global::System.DateTime> AktivTil
        {
            get
            {
                // AktivTil is optional, so the getter looks up the element first and parses only
                // when one is present.
                XElement e = this.GetElement(XName.Get("AktivTil", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"));
                if ((e == null))
                {
                    // A missing element gives an empty Nullable<DateTime>, so callers test
                    // HasValue before reading Value.
                    return new global::System.Nullable<global::System.DateTime>();
                }
                // Parses with the xs:date datatype, which holds a calendar date without a time of
                // day.
                return new global::System.Nullable<global::System.DateTime>(FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype));
            }
            set
            {
                // Writes with the same xs:date datatype as the getter, so a stored value reads
                // back in the same form.
                this.SetElement(XName.Get("AktivTil", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }

        public Felleskomponent.V1.TeleCom Telefon
        {
            get
            {
                return ((Felleskomponent.V1.TeleCom)(this.GetElement(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set
            {
                this.SetElement(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }

        /// <summary>
        /// Lets the base class look up a child's CLR type by element name; every instance returns
        /// the one static dictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return Multidoseapotek.localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The element's own qualified name, in the same m274 namespace as all five of its
                // children.
                return XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reported as SchemaOrigin.Element, whereas M28 reports LocalUse.
                return SchemaOrigin.Element;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // Borrowed from MsgHead.V2006_05_24; it is the same instance the explicit cast
                // passes, and M28 uses it too, so one manager serves types from both namespaces.
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Writes Untyped, the underlying XElement, rather than a surrounding document.
            FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Multidoseapotek Load(string xmlFile)
        {
            // Load and Parse pass Multidoseapotek as the type argument, so the result comes back
            // typed without a cast.
            return FmTypedParsing.FmTypedServices.Load<Multidoseapotek>(xmlFile);
        }

        public static Multidoseapotek Load(TextReader xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<Multidoseapotek>(xmlFile);
        }

        public static Multidoseapotek Parse(string xml)
        {
            return FmTypedParsing.FmTypedServices.Parse<Multidoseapotek>(xml);
        }

        public override XTypedElement Clone()
        {
            // The override must return XTypedElement, but the copy is built as a Multidoseapotek,
            // so callers can cast it back.
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<Multidoseapotek>(this);
        }

        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a repeated key, so each child name may appear only once; a
            // duplicate would make the static constructor fail and leave the type unusable.
            Multidoseapotek.localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(string));
            Multidoseapotek.localElementDictionary.Add(XName.Get("Adresse", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(Felleskomponent.V1.Address));
            Multidoseapotek.localElementDictionary.Add(XName.Get("Konsesjonsnr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(Felleskomponent.V1.Ident));
            // AktivTil is registered as DateTime rather than Nullable<DateTime>, even though the
            // property exposes it as nullable.
            Multidoseapotek.localElementDictionary.Add(XName.Get("AktivTil", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(global::System.DateTime));
            Multidoseapotek.localElementDictionary.Add(XName.Get("Telefon", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(Felleskomponent.V1.TeleCom));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return Multidoseapotek.contentModel;
        }
    }
}
