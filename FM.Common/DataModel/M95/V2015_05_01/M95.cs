/*
 * Gives typed read and write access to an M95 XML element: each property reads or writes one named
 * child of the wrapped untyped XElement in the M95 2015-05-01 namespace. Once per type, the static
 * constructor builds a map from the five child names to their CLR types and a sequence content
 * model listing them in order. The IXMetaData members hand both, plus the root name and type
 * manager, to the Xml.Schema.Linq runtime. Instances come from the constructor, the explicit
 * XElement cast, Load or Parse, and go out through Save or Clone.
 */
#pragma warning disable 1591

namespace FM.Common.DataModel.M95.V2015_05_01
{
    
    
    /// <summary>
    ///M95 inneholder resepter til en pasient, eller informasjon om at pasienten ikke har resepter
    /// </summary>
    public class M95 : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Caches the list view over the RefNr children. It stays null until the getter first runs,
        /// or again after null is assigned.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]		
        private global::Xml.Schema.Linq.XSimpleList<global::System.String> RefNrField;
        
        /// <summary>
        /// Shared by every M95 instance and filled once by the static constructor. It maps Fnr and
        /// RefNr to String, AlleResepter and Samtykke to CS, and Komprimering to Int32.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]		
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Also shared and built once; it holds the child order Fnr, AlleResepter, RefNr, Samtykke,
        /// Komprimering and is returned by GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]		
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        ///Cast from XElement
        /// </summary>
        /// <param name="xe">XElement instance.</param>
        /// <returns>M95.V2015_05_01.M95 instance from XElement.</returns>
        public static explicit operator global::FM.Common.DataModel.M95.V2015_05_01.M95(global::System.Xml.Linq.XElement xe)
        {
            // Wraps the given XElement as an M95 using the type manager from the MsgHead
            // 2006-05-24 namespace, the same instance that TypeManager reports.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<global::FM.Common.DataModel.M95.V2015_05_01.M95>(xe, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Initializes static members of M95.
        /// </summary>
        static M95()
        {
    		// Build the local elements dictionary.
    		localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
    		// Must come after the dictionary is allocated, because BuildElementDictionary adds
    		// straight into it; a second call would throw on the duplicate keys that
    		// Dictionary.Add rejects.
    		BuildElementDictionary();
    		// A sequence model, so the five names form a fixed order, not a choice between
    		// alternatives.
    		contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                    new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01")),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("AlleResepter", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01")),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01")),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01")),
                    new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"))});
        }
        
        /// <summary>
        ///Initializes a new instance of the <see cref="M95"/> class.
        /// </summary>
        public M95()
        {
        }
        
        /// <summary>
        ///Gets or sets the value of Fnr Element.
        /// </summary>
        public global::System.String Fnr
        {
            get 
            {
                // Reads the Fnr child and converts its text through the built-in xs:string
                // datatype.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.String>(base.GetElement(global::System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set 
            {
                // Writes or replaces the Fnr child, formatting the value through the xs:string
                // datatype.
                base.SetElement(global::System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the value of AlleResepter Element.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS AlleResepter
        {
            get 
            {
                // Returns the AlleResepter child as a CS object. Unlike Fnr, no datatype is
                // passed, because CS is a typed element and not a simple value.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("AlleResepter", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"))));
            }
            set 
            {
                // Stores the CS object as the child element without any datatype conversion.
                base.SetElement(global::System.Xml.Linq.XName.Get("AlleResepter", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the value of RefNr Element.
        /// </summary>
        public global::System.Collections.Generic.IList<global::System.String> RefNr
        {
            get 
            {
                // Builds the list on first access, bound to this element, the string datatype and
                // the RefNr name, so edits to the list act on the RefNr children.
                if ((this.RefNrField == null))
                {
                    this.RefNrField = new global::Xml.Schema.Linq.XSimpleList<global::System.String>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"));
                }
                return this.RefNrField;
            }
            set 
            {
                // Here null only clears the cached field, and the next get builds a new list bound
                // to this element.
                if ((value == null))
                {
                    this.RefNrField = null;
                }
                else
                {
                    if ((this.RefNrField == null))
                    {
                        // With no cached list yet, Initialize creates one bound to this element
                        // and fills it with the supplied values.
                        this.RefNrField = global::Xml.Schema.Linq.XSimpleList<global::System.String>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, value, global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"));
                    }
                    else
                    {
                        // With a list already cached, SetList puts the supplied values into that
                        // same list object instead of making a new one.
                        global::Xml.Schema.Linq.XTypedServices.SetList(this.RefNrField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the value of Samtykke Element.
        /// </summary>
        public global::FM.Common.DataModel.Stds.CS Samtykke
        {
            get 
            {
                // Samtykke is read like AlleResepter, as a CS object with no datatype conversion.
                return ((global::FM.Common.DataModel.Stds.CS)(base.GetElement(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"))));
            }
            set 
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the value of Komprimering Element.
        /// </summary>
        public global::System.Int32 Komprimering
        {
            get 
            {
                // Parses the Komprimering child's text with the xs:int datatype into an Int32; for
                // example, a child with text 1 yields 1.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.Int32>(base.GetElement(global::System.Xml.Linq.XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
            set 
            {
                // Writes the Int32 through the xs:int datatype, so the value 1 is stored as the
                // text 1.
                base.SetElement(global::System.Xml.Linq.XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// These explicit IXMetaData members are reachable only through the interface, and they
        /// hand the runtime the shared static data instead of per-instance state.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Names the root element M95 in the same namespace used for every child element.
                return global::System.Xml.Linq.XName.Get("M95", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Tells the runtime this type comes from a schema element declaration.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // The same type manager instance the explicit XElement cast uses.
                return global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
    
        /// <summary>
        ///Saves the instance as an XDocument to a file.
        /// </summary>
        /// <param name="xmlFile">Name of file to be saved.</param>
        public void Save(global::System.String xmlFile)
        {
            // Saves the Untyped XElement, which is the element every typed property reads and
            // writes, so values set through the properties are included.
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves the instance to a TextWriter.
        /// </summary>
        /// <param name="tw">TextWriter to write to.</param>
        public void Save(global::System.IO.TextWriter tw)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves the instance to an XmlWriter.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter to write to.</param>
        public void Save(global::System.Xml.XmlWriter xmlWriter)
        {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Load from a file.
        /// </summary>
        public static global::FM.Common.DataModel.M95.V2015_05_01.M95 Load(global::System.String xmlFile)
        {
            // Reads XML from the named file and returns it typed as M95 through the library.
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M95.V2015_05_01.M95>(xmlFile);
        }
        
        /// <summary>
        ///Load from TextReader.
        /// </summary>
        public static global::FM.Common.DataModel.M95.V2015_05_01.M95 Load(global::System.IO.TextReader xmlFile)
        {
            return global::Xml.Schema.Linq.XTypedServices.Load<global::FM.Common.DataModel.M95.V2015_05_01.M95>(xmlFile);
        }
        
        /// <summary>
        ///Load from string.
        /// </summary>
        public static global::FM.Common.DataModel.M95.V2015_05_01.M95 Parse(global::System.String xml)
        {
            // Parses an XML string into an M95 the same way Load reads a file or reader.
            return global::Xml.Schema.Linq.XTypedServices.Parse<global::FM.Common.DataModel.M95.V2015_05_01.M95>(xml);
        }
        
        /// <summary>
        ///Clone the instance.
        /// </summary>
        /// <returns>Cloned M95.V2015_05_01.M95 instance.</returns>
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Returns the copy as an XTypedElement, so callers must cast it back to M95.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Adds one entry per child element, five in all, in content-model order. It is called only
        /// from the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
			global::FM.Common.DataModel.M95.V2015_05_01.M95.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Fnr", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"), typeof(global::System.String));
			global::FM.Common.DataModel.M95.V2015_05_01.M95.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("AlleResepter", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"), typeof(global::FM.Common.DataModel.Stds.CS));
			global::FM.Common.DataModel.M95.V2015_05_01.M95.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefNr", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"), typeof(global::System.String));
			global::FM.Common.DataModel.M95.V2015_05_01.M95.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Samtykke", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"), typeof(global::FM.Common.DataModel.Stds.CS));
			global::FM.Common.DataModel.M95.V2015_05_01.M95.localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Komprimering", "http://www.kith.no/xmlstds/eresept/m95/2015-05-01"), typeof(global::System.Int32));
        }

        /// <summary>
        /// Returns the shared sequence model built in the static constructor.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
