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
    /// Administrasjonsmetode for legemiddel
    /// </summary>
    public class Administrering : XTypedElement, IXMetaData
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence content model built once and shared by all instances. It decides the position
        /// of a child element when that child is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Administrering"/> class from the given <see cref="T:System.Xml.Linq.XElement"/>.
        /// </summary>
        /// <param name="xe">The <see cref="T:System.Xml.Linq.XElement"/> that will be the actual value of this <see cref="T:Xml.Schema.Linq.XTypedElement"/>.</param>
        /// <remarks>Call this constructor to construct a strongly typed instance based on an existing element. This constructor is invoked through reflection in the ToXTypedElement() extension methods.</remarks>
        public static explicit operator Administrering(System.Xml.Linq.XElement xe)
        {
            // This also goes through the M1 2010-05-01 type manager, the same one Forskrivning
            // uses.
            return XTypedServices.ToXTypedElement<Administrering>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static constructor to build element dictionary
        /// </summary>
        static Administrering()
        {
            // Created before BuildElementDictionary, which only adds to it.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order of the entries below is the schema order: AdmVed, AdmMate, AdmEtterSkjema,
            // AdmSkjema. Reordering them changes where newly set elements are placed, and so
            // changes the XML that is written.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                        new NamedContentModelEntity(XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering"/> class.
        /// </summary>
        public Administrering()
        {
        }
        
        public FM.Common.DataModel.Stds.CS AdmVed
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set
            {
                this.SetElement(XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public FM.Common.DataModel.Stds.CS AdmMate
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set
            {
                this.SetElement(XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public System.Nullable<System.Boolean> AdmEtterSkjema
        {
            get
            {
                // The missing-element case is checked first so that absence reads as null rather
                // than false.
                XElement e = this.GetElement(XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
                if ((e == null))
                {
                    return null;
                }
                return XTypedServices.ParseValue<System.Boolean>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public System.String AdmSkjema
        {
            get
            {
                // This does not check for a missing element first; the result on absence comes
                // from ParseValue.
                return XTypedServices.ParseValue<System.String>(this.GetElement(XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // The dictionary is static and shared, so treat it as read-only.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Administrering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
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
        /// Loads an instance of Administrering from an XML file.
        /// </summary>
        /// <param name="xmlFile">The XML file to load from.</param>
        public static Administrering Load(string xmlFile)
        {
            return XTypedServices.Load<Administrering>(xmlFile);
        }
        
        /// <summary>
        /// Loads an instance of Administrering from a TextReader.
        /// </summary>
        /// <param name="xmlFile">The TextReader to load from.</param>
        public static Administrering Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Administrering>(xmlFile);
        }
        
        /// <summary>
        /// Parses an instance of Administrering from a string.
        /// </summary>
        /// <param name="xml">The string to parse.</param>
        /// <remarks>The string must contain valid XML for this type only, it cannot contain only a fragment and it cannot hold other XML nodes at the same level as the root node.</remarks>
        public static Administrering Parse(string xml)
        {
            return XTypedServices.Parse<Administrering>(xml);
        }
        
        ///<summary>
        /// Creates a new <see cref="T:System.Xml.Linq.XElement"/> instance by copying the value of another <see cref="T:System.Xml.Linq.XElement"/> instance.
        ///</summary>
        ///<returns>
        ///A new <see cref="T:System.Xml.Linq.XElement"/> instance.This instance will be complete clone of the original instance, including a deep copy of all elements in its subtree.
        ///</returns>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Administrering>(this);
        }
        
        /// <summary>
        /// Static method to build element dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // Both AdmVed and AdmMate map to CS, so they are told apart only by element name.
            localElementDictionary.Add(XName.Get("AdmVed", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("AdmMate", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("AdmEtterSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("AdmSkjema", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(System.String));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the shared sequence model built in the static constructor.
            return contentModel;
        }
    }
}
