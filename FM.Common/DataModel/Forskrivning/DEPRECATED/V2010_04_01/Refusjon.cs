namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01
{
    using System.Xml.Linq;
    using System.Diagnostics;
    using System.Xml;
    using System;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Refusjonsopplysninger knyttet til forskrivningen
    /// </summary>
    public class Refusjon : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Lazily created list over the repeating RefRefusjonsgruppe values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefRefusjonsgruppeField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model that sets the child order for all instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Refusjon"/> class from the given <see cref="T:System.Xml.Linq.XElement"/>.
        /// </summary>
        /// <param name="xe">The <see cref="T:System.Xml.Linq.XElement"/> that will be the actual value of this <see cref="T:Xml.Schema.Linq.XTypedElement"/>.</param>
        /// <remarks>Call this constructor to construct a strongly typed instance based on an existing element. This constructor is invoked through reflection in the ToXTypedElement() extension methods.</remarks>
        public static explicit operator Refusjon(System.Xml.Linq.XElement xe)
        {
            // This resolves through the M1 2010-05-01 type manager.
            return XTypedServices.ToXTypedElement<Refusjon>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor to build element dictionary
        /// </summary>
        static Refusjon()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Schema order is RefRefusjonsgruppe, then GyldigFraDato, then ForskrivesTilDato, then
            // UtleveresTilDato. Changing the order here changes where set elements land.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon"/> class.
        /// </summary>
        public Refusjon()
        {
        }
        
        public System.Collections.Generic.IList<System.String> RefRefusjonsgruppe
        {
            get
            {
                if ((this.RefRefusjonsgruppeField == null))
                {
                    // Each item is typed as xs:IDREF. A value is expected to name an ID elsewhere
                    // in the same document, and it is stored and returned as a plain string.
                    this.RefRefusjonsgruppeField = new XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                }
                return this.RefRefusjonsgruppeField;
            }
            set
            {
                // Assigning null only drops the cached list. Existing RefRefusjonsgruppe elements
                // stay in the XML.
                if ((value == null))
                {
                    this.RefRefusjonsgruppeField = null;
                }
                else
                {
                    if ((this.RefRefusjonsgruppeField == null))
                    {
                        // With no cached list yet, Initialize builds one with the same IDREF
                        // datatype and name. Otherwise SetList below replaces the existing
                        // contents.
                        this.RefRefusjonsgruppeField = XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype, value, XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                    }
                    else
                    {
                        XTypedServices.SetList(this.RefRefusjonsgruppeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Non-nullable, so there is no null check. When the element is missing, the outcome
        /// depends on ParseValue for DateTime.
        /// </summary>
        public System.DateTime GyldigFraDato
        {
            get
            {
                // The value is read as xs:date, so only the date part is significant.
                return XTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> ForskrivesTilDato
        {
            get
            {
                // The element is checked for absence first, so that a missing end date reads as
                // null.
                XElement e = this.GetElement(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((e == null))
                {
                    return null;
                }
                return XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        public System.Nullable<System.DateTime> UtleveresTilDato
        {
            get
            {
                // Same null-on-absence handling as ForskrivesTilDato.
                XElement e = this.GetElement(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((e == null))
                {
                    return null;
                }
                return XTypedServices.ParseValue<System.DateTime>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set
            {
                // The value is written as xs:date, so any time part of the DateTime is not
                // expected in the output.
                this.SetElement(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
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
                return XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.NamedComplexType;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Serialize to an XML file.
        /// </summary>
        /// <param name="xmlFile">The XML file to serialize to.</param>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        /// Serialize to a TextWriter.
        /// </summary>
        /// <param name="tw">The TextWriter to serialize to.</param>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        /// Serialize to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">The XmlWriter to serialize to.</param>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Loads an instance of Refusjon from an XML file.
        /// </summary>
        /// <param name="xmlFile">The XML file to load from.</param>
        public static Refusjon Load(string xmlFile)
        {
            return XTypedServices.Load<Refusjon>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of Refusjon from a TextReader.
        /// </summary>
        /// <param name="xmlFile">The TextReader to load from.</param>
        public static Refusjon Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Refusjon>(xmlFile);
        }
        
        /// <summary>
        /// Parses an instance of Refusjon from a string.
        /// </summary>
        /// <param name="xml">The string to parse.</param>
        /// <remarks>The string must contain valid XML for this type only, it cannot contain only a fragment and it cannot hold other XML nodes at the same level as the root node.</remarks>
        public static Refusjon Parse(string xml)
        {
            return XTypedServices.Parse<Refusjon>(xml);
        }
        
        ///<summary>
        /// Creates a new <see cref="T:System.Xml.Linq.XElement"/> instance by copying the value of another <see cref="T:System.Xml.Linq.XElement"/> instance.
        ///</summary>
        ///<returns>
        ///A new <see cref="T:System.Xml.Linq.XElement"/> instance.This instance will be complete clone of the original instance, including a deep copy of all elements in its subtree.
        ///</returns>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Refusjon>(this);
        }
        
        /// <summary>
        /// Static method to build element dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Registered as String to match the string IDREF list items.
            localElementDictionary.Add(XName.Get("RefRefusjonsgruppe", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.String));
            // All three date children map to DateTime. Only GyldigFraDato is exposed as
            // non-nullable.
            localElementDictionary.Add(XName.Get("GyldigFraDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("ForskrivesTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("UtleveresTilDato", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.DateTime));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
