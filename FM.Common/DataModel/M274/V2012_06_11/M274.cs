/*
 * Wraps the M274 XML element as a typed object whose properties read and write named child
 * elements of the underlying XML tree through the inherited GetElement and SetElement. Static
 * constructors run once per type. Each one builds a map from child element names to CLR types and
 * a sequence content model that lists the children in order. Every instance shares both, and the
 * IXMetaData members hand them out. Instances are created by the explicit XElement conversion,
 * Load or Parse, and written out through Save, all routed through FmTypedServices with one shared
 * type manager. The nested PasientLocalType wraps each repeated Pasient child in the same way.
 */
namespace FM.Common.DataModel.M274.V2012_06_11
{
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.Linq;
    using System.Diagnostics;
    using System;
    
    
    /// <summary>
    ///   <para>Represents the global element named M274 in the schema.</para>
    /// </summary>
    public class M274 : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Wrapper over this element's Pasient children, created lazily. It stays null until the
        /// Pasient getter or setter first needs it, and the setter sets it back to null when given
        /// null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PasientLocalType> PasientField;
        
        /// <summary>
        /// Shared by all instances and filled once in the static constructor. It is read through
        /// IXMetaData.LocalElementsDictionary to map each child element name to the CLR type it is
        /// read as.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence of the four child element names, in the order the children are expected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        ///    Reads instance of M274 from given XElement.
        /// </summary>
        public static explicit operator M274(XElement xe)
        {
            // Conversion is done by FmTypedServices. It passes the same type manager instance that
            // the Pasient list and IXMetaData.TypeManager use.
            return FmTypedParsing.FmTypedServices.ToXTypedElement<M274>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        static M274()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it. A repeated name there would throw inside the static
            // constructor and leave the type unusable.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Entry order is the expected child order, so reordering the entries changes where
            // each child belongs. Keep the names in step with BuildElementDictionary.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("RegistrertEndring", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), 
                        new NamedContentModelEntity(XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), 
                        new NamedContentModelEntity(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), 
                        new NamedContentModelEntity(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))});
        }
        
        public M274()
        {
        }
        
        public bool RegistrertEndring
        {
            get
            {
                // Reads the RegistrertEndring child and converts its text with the built-in
                // xs:boolean datatype. The property type is a plain bool, so a missing child
                // cannot come back as null here; what happens in that case is left to ParseValue.
                return FmTypedParsing.FmTypedServices.ParseValue<System.Boolean>(GetElement(XName.Get("RegistrertEndring", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                // Writes the value as RegistrertEndring text, using the same xs:boolean datatype
                // the getter reads with.
                SetElement(XName.Get("RegistrertEndring", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value, XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public string GruppeId
        {
            get
            {
                // GruppeId is read with xs:string. Unlike AktivTil in Multidoselege, there is no
                // null check before ParseValue, so a missing element is handled entirely by
                // ParseValue.
                return FmTypedParsing.FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value, XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///   <para>Gets and sets the list of Pasient elements.</para>
        /// </summary>
        public IList<PasientLocalType> Pasient
        {
            get
            {
                // Builds the wrapper on first access only. Later calls return the same list
                // object, so changes made through an earlier reference remain visible.
                if ((PasientField == null))
                {
                    PasientField = new XTypedList<PasientLocalType>(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"));
                }
                return PasientField;
            }
            set
            {
                // Null drops only the cached wrapper. The next get builds a fresh one over the
                // same parent and the same Pasient name.
                if ((value == null))
                {
                    PasientField = null;
                    return;
                }
                // When no wrapper exists yet, Initialize creates it from the given items in one
                // step.
                if ((PasientField == null))
                {
                    PasientField = XTypedList<PasientLocalType>.Initialize(this, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"));
                    return;
                }
                // A wrapper already exists, so SetList replaces its contents instead of creating a
                // new wrapper. References handed out by earlier gets still point at this same
                // list.
                FmTypedParsing.FmTypedServices.SetList<PasientLocalType>(PasientField, value);
            }
        }
        
        public Multidoseapotek Multidoseapotek
        {
            get
            {
                // Multidoseapotek is a complex child, so the child element is cast to the
                // Multidoseapotek type instead of being parsed with a simple datatype.
                return ((Multidoseapotek)(GetElement(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
            }
            set
            {
                // A complex child is set without a datatype argument, unlike the simple-valued
                // properties above.
                SetElement(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the shared static map itself, not a copy, so any change to it would
                // affect every M274 instance.
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("M274", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Element marks M274 as a global element, whereas the nested PasientLocalType
                // reports LocalElement.
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///    Saves this instance of M274 to given filepath.
        /// </summary>
        public void Save(string xmlFile)
        {
            // Each Save overload passes Untyped, the underlying XElement, so whatever the typed
            // properties have set is what gets written.
            FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        /// <summary>
        ///    Saves this instance of M274 to given TextWriter.
        /// </summary>
        public void Save(System.IO.TextWriter tw)
        {
            FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        /// <summary>
        ///    Saves this instance of M274 to given XmlWriter.
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        /// <summary>
        ///    Loads instance of M274 from given file path.
        /// </summary>
        public static M274 Load(string xmlFile)
        {
            // The generic argument fixes the typed class that the loaded XML is returned as. The
            // TextReader overload and Parse follow the same pattern.
            return FmTypedParsing.FmTypedServices.Load<M274>(xmlFile);
        }
        
        /// <summary>
        ///    Loads instance of M274 from given TextReader.
        /// </summary>
        public static M274 Load(System.IO.TextReader xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<M274>(xmlFile);
        }
        
        /// <summary>
        ///    Parses M274 from given string.
        /// </summary>
        public static M274 Parse(string xml)
        {
            return FmTypedParsing.FmTypedServices.Parse<M274>(xml);
        }
        
        public override XTypedElement Clone()
        {
            // Overrides the base Clone so the copy is produced as an M274 through FmTypedServices.
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<M274>(this);
        }
        
        /// <summary>
        /// Must match the content model in the static constructor, with one entry per listed name.
        /// Pasient maps to the nested PasientLocalType, not a global class.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("RegistrertEndring", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(System.Boolean));
            localElementDictionary.Add(XName.Get("GruppeId", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(M274.PasientLocalType));
            localElementDictionary.Add(XName.Get("Multidoseapotek", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(Multidoseapotek));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Every caller receives the same shared instance built in the static constructor.
            return contentModel;
        }

        /// <summary>
        ///   <para>Represents the anonymous xsd-type used for xml-element named Pasient.</para>
        /// </summary>
        public class PasientLocalType : XTypedElement, IXMetaData
        {
            /// <summary>
            /// Separate from the outer M274 dictionary despite the same name; this one covers only
            /// Fnr and Multidoselege.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static Dictionary<XName, Type> localElementDictionary;
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static ContentModelEntity contentModel;
            
            /// <summary>
            ///    Reads instance of PasientLocalType from given XElement.
            /// </summary>
            public static explicit operator PasientLocalType(XElement xe)
            {
                // Uses the same type manager as the outer M274, so a Pasient element converted on
                // its own is typed consistently with one reached through the M274.Pasient list.
                return FmTypedParsing.FmTypedServices.ToXTypedElement<M274.PasientLocalType>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            }
            
            static PasientLocalType()
            {
                localElementDictionary = new Dictionary<XName, Type>();
                BuildElementDictionary();
                // Two-entry sequence in which Fnr is expected before Multidoselege.
                contentModel = new SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new NamedContentModelEntity(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), 
                            new NamedContentModelEntity(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))});
            }
            
            public PasientLocalType()
            {
            }
            
            public string Fnr
            {
                get
                {
                    // Fnr is read with xs:string, with no null check of its own before ParseValue.
                    return FmTypedParsing.FmTypedServices.ParseValue<System.String>(GetElement(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")), XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set
                {
                    SetElement(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value, XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            public Multidoselege Multidoselege
            {
                get
                {
                    // The Multidoselege child is cast to the global Multidoselege class defined
                    // alongside this file.
                    return ((Multidoselege)(GetElement(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"))));
                }
                set
                {
                    SetElement(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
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
                    return XName.Get("Pasient", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11");
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            SchemaOrigin IXMetaData.TypeOrigin
            {
                get
                {
                    // LocalElement, because Pasient is declared inside M274. Its SchemaName is the
                    // same Pasient name that M274's content model and Pasient list use.
                    return SchemaOrigin.LocalElement;
                }
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            ILinqToXsdTypeManager IXMetaData.TypeManager
            {
                get
                {
                    return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
                }
            }
            
            public override XTypedElement Clone()
            {
                return FmTypedParsing.FmTypedServices.CloneXTypedElement<M274.PasientLocalType>(this);
            }
            
            private static void BuildElementDictionary()
            {
                // Keys must not repeat, or the static constructor throws. Multidoselege maps to
                // the global class of that name in this namespace.
                localElementDictionary.Add(XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(System.String));
                localElementDictionary.Add(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(Multidoselege));
            }

            ContentModelEntity IXMetaData.GetContentModel()
            {
                return contentModel;
            }
        }
    }
}
