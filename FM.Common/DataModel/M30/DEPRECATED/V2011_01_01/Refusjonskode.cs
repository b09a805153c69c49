/*
 * Wraps an XML element in the m30 namespace as a typed object whose properties read and write its
 * six child elements directly in the underlying XElement. A static constructor fills a shared
 * name-to-type dictionary and a sequence content model once per type. Explicit IXMetaData members
 * hand these, the schema name and the type manager to the Xml.Schema.Linq runtime. Scalar
 * properties go through GetElement/SetElement with an XML Schema datatype for conversion, while
 * the repeating RefVilkar child is exposed through a list wrapper that is built on first use and
 * cached in a field. Save, Load and Parse pass the untyped element or the input straight to
 * XTypedServices.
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
    public class Refusjonskode : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Cached list view over the RefVilkar children; it is null until the getter first runs, or
        /// after the setter receives null, and is rebuilt on the next read.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefVilkarField;
        
        /// <summary>
        /// Shared by every instance and filled once by BuildElementDictionary from the static
        /// constructor; it maps each child element name to the CLR type its property uses.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        
        /// <summary>
        /// Sequence of the six child names in schema order, built in the static constructor and
        /// returned unchanged by IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts by passing the element to XTypedServices with the type manager from the M1
        /// V2010_05_01 namespace, the same instance IXMetaData.TypeManager reports.
        /// </summary>
        public static explicit operator Refusjonskode(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Refusjonskode>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static Refusjonskode()
        {
            // The dictionary is filled here once per type; Dictionary.Add throws on a repeated
            // key, so filling it a second time would fail on the first name.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")),
                        new NamedContentModelEntity(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))
                    });
        }
        
        public Refusjonskode()
        {
        }
        
        public FM.Common.DataModel.Stds.CV Refusjonskode1
        {
            get
            {
                // Reads the child whose name equals this type's own schema name (see
                // IXMetaData.SchemaName); the property carries a 1 suffix while the element name
                // does not.
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))));
            }
            set
            {
                this.SetElement(XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }
        
        public string Underterm
        {
            get
            {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public System.Collections.Generic.IList<string> RefVilkar
        {
            get
            {
                // Built on first access, so reading the property never returns null; the wrapper
                // is bound to this element and converts items as xs:IDREF, the schema type that
                // refers to an xs:ID value.
                if ((this.RefVilkarField == null))
                {
                    this.RefVilkarField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.RefVilkarField;
            }
            set
            {
                // A null value only drops the cached wrapper; the next get creates a new one.
                if ((value == null))
                {
                    this.RefVilkarField = null;
                    return;
                }
                // With no wrapper yet, Initialize builds one from the given values; otherwise
                // SetList replaces the contents of the existing wrapper, so the cached instance
                // stays the same object.
                if ((this.RefVilkarField == null))
                {
                    this.RefVilkarField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                    return;
                }
                XTypedServices.SetList(this.RefVilkarField, value);
            }
        }
        
        public System.DateTime GyldigFraDato
        {
            get
            {
                // Treated as required: the element is parsed as xs:date with no check for absence,
                // unlike ForskrivesTilDato and UtleveresTilDato, which return an empty Nullable
                // when their element is missing.
                return XTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> ForskrivesTilDato
        {
            get
            {
                XElement e = this.GetElement(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                // A missing element yields null instead of being parsed; for example, a
                // Refusjonskode with no ForskrivesTilDato child reads as HasValue == false.
                if ((e == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> UtleveresTilDato
        {
            get
            {
                XElement e = this.GetElement(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                // Same absence rule as ForskrivesTilDato.
                if ((e == null))
                {
                    return new System.Nullable<System.DateTime>();
                }
                return XTypedServices.ParseValue<System.DateTime>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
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
                return XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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
                // Same instance the explicit XElement conversion passes to ToXTypedElement.
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile)
        {
            // Untyped is the XElement this object wraps, and every property setter writes straight
            // into it, so saving needs no separate flush of property values.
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
        
        public static Refusjonskode Load(string xmlFile)
        {
            return XTypedServices.Load<Refusjonskode>(xmlFile);
        }
        
        public static Refusjonskode Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<Refusjonskode>(xmlFile);
        }
        
        public static Refusjonskode Parse(string xml)
        {
            return XTypedServices.Parse<Refusjonskode>(xml);
        }
        
        /// <summary>
        /// Copying is delegated to XTypedServices; the result is typed as XTypedElement and needs a
        /// cast back to Refusjonskode.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            // There is one entry per name in the content model. RefVilkar maps to string because
            // each list item is a single string, and both optional dates map to DateTime, not to
            // Nullable.
            localElementDictionary.Add(XName.Get("Refusjonskode", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Underterm", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("RefVilkar", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(string));
            localElementDictionary.Add(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
        }
        
        /// <summary>
        /// Returns the static model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
