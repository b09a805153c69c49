/*
 * Wraps an XML element in the m30 namespace as a typed object whose properties read and write
 * eight child elements directly in the underlying XElement. Static setup runs once per type:
 * BuildElementDictionary maps each child name to a CLR type, then a sequence content model records
 * the eight names in schema order. Both are handed to the Xml.Schema.Linq runtime through explicit
 * IXMetaData members. Simple values convert through XML Schema datatypes, and the two coded
 * children are cast from their elements. The repeating StrukturertVilkar child is exposed through
 * a typed list that is created on first use and cached in a field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    public class Vilkar : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached typed list over the StrukturertVilkar children; it is null until the first read,
        /// or after the setter receives null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<StrukturertVilkar> StrukturertVilkarField;
        
        /// <summary>
        /// Static and shared by all instances; it is filled once by BuildElementDictionary, and
        /// filling it again would throw on the first duplicate key.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        /// <summary>
        /// Sequence of the eight child names, assigned in the static constructor after the
        /// dictionary is built.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator Vilkar(XElement xe)
        {
            // Uses the type manager from the M1 V2010_05_01 namespace, the same instance that
            // IXMetaData.TypeManager and the StrukturertVilkar list use.
            return XTypedServices.ToXTypedElement<Vilkar>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static Vilkar()
        {
            // The static constructor runs once, before the type is first used, so the dictionary
            // and the model are complete before any instance reports its metadata.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("VilkarNr", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("Gruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("GjelderFor", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("Tekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("StrukturertVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))
                    });
        }
        
        public Vilkar()
        {
        }
        
        public string Id
        {
            get
            {
                // Converted as xs:ID, the schema type whose values xs:IDREF items such as
                // Refusjonskode.RefVilkar refer to; otherwise it is read like a plain string.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }
        
        public string VilkarNr
        {
            get
            {
                // Kept as xs:string, so a value such as "012" keeps its leading zero instead of
                // being read as a number.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("VilkarNr", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("VilkarNr", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.CV Gruppe
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("Gruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set
            {
                // Complex-typed children are set without a datatype argument, unlike the string
                // and date properties, which pass one for conversion.
                this.SetElement(XName.Get("Gruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS GjelderFor
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("GjelderFor", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set
            {
                this.SetElement(XName.Get("GjelderFor", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public string Tekst
        {
            get
            {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Tekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Tekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> GyldigFraDato
        {
            get
            {
                // Optional date: a missing GyldigFraDato child returns an empty Nullable instead
                // of being parsed, so callers must check HasValue.
                XElement e = this.GetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((e == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> GyldigTilDato
        {
            get
            {
                // Same absence rule as GyldigFraDato; neither getter compares the two dates with
                // each other.
                XElement e = this.GetElement(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                if ((e == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        public System.Collections.Generic.IList<StrukturertVilkar> StrukturertVilkar
        {
            get
            {
                if ((this.StrukturertVilkarField == null))
                {
                    // Created on first read, so the property never returns null; the list is bound
                    // to this element, the type manager and the StrukturertVilkar name, and yields
                    // each child typed as StrukturertVilkar.
                    this.StrukturertVilkarField = new XTypedList<StrukturertVilkar>(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, XName.Get("StrukturertVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.StrukturertVilkarField;
            }
            set
            {
                // Null only clears the cache; the next get builds a new list wrapper.
                if ((value == null))
                {
                    this.StrukturertVilkarField = null;
                    return;
                }
                // Without a cached list, Initialize builds one from value; otherwise SetList
                // replaces the items of the existing list and keeps the same instance.
                if ((this.StrukturertVilkarField == null))
                {
                    this.StrukturertVilkarField = XTypedList<StrukturertVilkar>.Initialize(this, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance, value, XName.Get("StrukturertVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                XTypedServices.SetList(this.StrukturertVilkarField, value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Vilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Xsd;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            // Setters write straight into Untyped, so saving needs no separate flush of property
            // values.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Vilkar Load(string xmlFile)
        {
            // Reads from a file path and returns the result typed as Vilkar; Load(TextReader) and
            // Parse take the same route with other inputs.
            return XTypedServices.Load<Vilkar>(xmlFile);
        }
        
        public static Vilkar Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<Vilkar>(xmlFile);
        }
        
        public static Vilkar Parse(string xml)
        {
            return XTypedServices.Parse<Vilkar>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // The result is typed as XTypedElement; cast it back to Vilkar to use its properties.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Entries follow the content model order, but lookups are by name. Gruppe and
            // GjelderFor map to CV and CS, and both dates map to DateTime even though their
            // properties are Nullable.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("VilkarNr", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("Gruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("GjelderFor", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Tekst", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("GyldigTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            // StrukturertVilkar maps to the element class even though its property is a list,
            // because each entry describes a single child.
            localElementDictionary.Add(XName.Get("StrukturertVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(StrukturertVilkar));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the static sequence built once in the static constructor.
            return contentModel;
        }
    }
}
