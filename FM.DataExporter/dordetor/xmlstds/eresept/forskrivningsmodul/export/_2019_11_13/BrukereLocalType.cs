/*
 * Typed access to the Brukere block of a Prescription. This block holds any number of Bruker
 * entries, and each entry has four string children: BrukerId, Hpr, Navn and TypeOppdatering. Both
 * nested classes sit on an underlying XML element through the LINQ to XSD base class. The scalar
 * properties keep no fields and call GetElement or SetElement on every access, while the Bruker
 * list is created once and then cached. Each class has a static constructor that first fills a
 * per-type map from child name to .NET type and then builds a sequence content model. The library
 * reads both back through the explicit IXMetaData members.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    
    
    /// <summary>
    /// &lt;xs:element name="Brukere" xmlns:xs="http://www.w3.org/2001/XMLSchema">
    ///   &lt;xs:complexType>
    ///     &lt;xs:sequence maxOccurs="unbounded">
    ///       &lt;xs:element name="Bruker">
    ///         &lt;xs:complexType>
    ///           &lt;xs:sequence>
    ///             &lt;xs:element ref="BrukerId" />
    ///             &lt;xs:element ref="Hpr" />
    ///             &lt;xs:element ref="Navn" />
    ///             &lt;xs:element ref="TypeOppdatering" />
    ///           &lt;/xs:sequence>
    ///         &lt;/xs:complexType>
    ///       &lt;/xs:element>
    ///     &lt;/xs:sequence>
    ///   &lt;/xs:complexType>
    /// &lt;/xs:element>
    /// </summary>
    public partial class Prescription : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IPrescriptionData
    {
        
        public partial class BrukereLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
        {
            
            /// <summary>
            /// Lets callers write (Prescription.BrukereLocalType)element on an XElement.
            /// ToXTypedElement wraps the element as this type using the shared LinqToXsdTypeManager
            /// singleton, which is the same instance the TypeManager member below reports.
            /// </summary>
            public static explicit operator Prescription.BrukereLocalType(global::System.Xml.Linq.XElement xe)
            {
                return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<BrukereLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            #region Local element dictionary
            /// <summary>
            /// Static, so one map serves every BrukereLocalType instance. It starts empty and the
            /// static constructor fills it once. Dictionary.Add throws on a duplicate key, so the
            /// fill must not run a second time.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            #endregion
            #region Constructors

            /// <summary>
            /// Builds an empty wrapper. The static constructor always runs before any instance
            /// exists, so the name map and the content model are already in place.
            /// </summary>
            public BrukereLocalType() 
            {
            }
            #endregion
            #region Children
            
            /// <summary>
            /// xs:element name="Bruker"
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Xml.Schema.Linq.XTypedList<BrukerLocalType> BrukerField;
            
            /// <summary>
            /// xs:element name="Bruker"
            /// </summary>
            public global::System.Collections.Generic.IList<BrukerLocalType> Bruker
            {
                // Creates the list wrapper on the first read and stores it in BrukerField. Every
                // later read returns that same object, and changes made through it apply to the
                // Bruker children of this element.
                get
                {
                    if ((BrukerField == null))
                    {
                        // The XTypedList is bound to this element and to the qualified name
                        // Bruker. That name must match the key in BuildElementDictionary and the
                        // entry in the content model, or the list would track a different child
                        // name.
                        BrukerField = new global::Xml.Schema.Linq.XTypedList<BrukerLocalType>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Bruker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                    }
                    return BrukerField;
                }
                // Handles three cases: null, a first assignment, and a reassignment when a wrapper
                // already exists.
                set
                {
                    if ((value == null))
                    {
                        // Null only drops the cached wrapper, and the next get builds a fresh one
                        // for the same child name.
                        BrukerField = null;
                    }
                    else
                    {
                        if ((BrukerField == null))
                        {
                            // When no wrapper exists yet, Initialize creates one bound to this
                            // element and the Bruker name and fills it from the given list.
                            BrukerField = global::Xml.Schema.Linq.XTypedList<BrukerLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Bruker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
                        }
                        else
                        {
                            // When a wrapper exists, SetList puts the given list into it. The same
                            // BrukerField object stays in use, so a reference taken from an
                            // earlier get still points at the live list.
                            global::Xml.Schema.Linq.XTypedServices.SetList(BrukerField, value);
                        }
                    }
                }
            }
            #endregion
            #region Attributes
            #endregion
            
            #region Local Elements Dictionary
            /// <summary>
            /// Explicit interface member, reachable only through an IXMetaData reference. It
            /// returns the static map itself rather than a copy, so any change made to the result
            /// affects every instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
            {
                get
                {
                    return localElementDictionary;
                }
            }
            #endregion
            
            #region Schema Name accessor
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
            {
                get
                {
                    // The qualified name this wrapper stands for. It equals the Brukere key and
                    // the content-model entry used by Prescription.
                    return global::System.Xml.Linq.XName.Get("Brukere", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            #endregion
            #region Schema Origin
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
            {
                get
                {
                    // Returns Local because Brukere is declared inline inside Prescription's
                    // sequence and not as a top-level element. Prescription itself returns
                    // Element.
                    return global::Xml.Schema.Linq.SchemaOrigin.Local;
                }
            }
            #endregion
            
            #region LinqToXsdTypeManager accessor
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
            {
                get
                {
                    // The same singleton that the explicit operator passes to ToXTypedElement, so
                    // conversion and metadata lookup use one type manager.
                    return LinqToXsdTypeManager.Instance;
                }
            }
            #endregion // LinqToXsdTypeManager accessor
            #region clone
            public override global::Xml.Schema.Linq.XTypedElement Clone()
            {
                // Returns a copy made by CloneXTypedElement. The declared return type is
                // XTypedElement, so callers must cast back to BrukereLocalType to reach Bruker.
                return (global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BrukereLocalType>(this));
            }
            #endregion // clone
            
            #region Build local element dictionary
            /// <summary>
            /// Registers each child name with the type that represents it, then calls the hook.
            /// Brukere has one child name, Bruker, mapped to the nested BrukerLocalType.
            /// </summary>
            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Bruker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(BrukereLocalType.BrukerLocalType));
                // Called last, so any hook code sees the map already filled.
                SetLocalSchemaInfo();
            }
            
            /// <summary>
            /// A partial void method with no body. In C#, calls to such a method are removed when
            /// no implementing declaration exists, so the call above has no effect unless an
            /// implementation is declared.
            /// </summary>
            static partial void SetLocalSchemaInfo();
            #endregion // Build local element dictionary
            #region Build Content Model
            /// <summary>
            /// Holds the child order for this type. It is assigned once in the static constructor
            /// and returned by GetContentModel.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// Runs once, before the first instance is made or a static member is used. Static
            /// field initializers run ahead of this body, so localElementDictionary already exists
            /// when BuildElementDictionary adds to it. The map is filled before the content model
            /// is assigned.
            /// </summary>
            static BrukereLocalType()
            {
                BuildElementDictionary();
                // A sequence with a single named entry, Bruker. The schema lets the sequence
                // repeat without bound, but this model carries no count. In this class, repetition
                // appears only as the IList property.
                contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
                    new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Bruker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
            
            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
            {
                // Returns the same static instance to every caller.
                return contentModel;
            }
            #endregion
            
            /// <summary>
            /// &lt;xs:element name="Bruker" xmlns:xs="http://www.w3.org/2001/XMLSchema">
            ///   &lt;xs:complexType>
            ///     &lt;xs:sequence>
            ///       &lt;xs:element ref="BrukerId" />
            ///       &lt;xs:element ref="Hpr" />
            ///       &lt;xs:element ref="Navn" />
            ///       &lt;xs:element ref="TypeOppdatering" />
            ///     &lt;/xs:sequence>
            ///   &lt;/xs:complexType>
            /// &lt;/xs:element>
            /// </summary>
            public partial class BrukerLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
            {
                
                /// <summary>
                /// Converts an XElement into a single Bruker wrapper, the same way the outer
                /// class's operator does for Brukere.
                /// </summary>
                public static explicit operator Prescription.BrukereLocalType.BrukerLocalType(global::System.Xml.Linq.XElement xe)
                {
                    return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<BrukerLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
                #region Local element dictionary
                /// <summary>
                /// A separate static map from the outer class's field of the same name. Nested
                /// types do not share static fields, so this map holds only the four Bruker
                /// children.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
                #endregion
                #region Constructors

                /// <summary>
                /// Creates an empty Bruker entry. Its four children are set through the properties
                /// below.
                /// </summary>
                public BrukerLocalType()
                {
                }
                #endregion
                #region Children
                
                /// <summary>
                /// xs:element name="BrukerId" type="xs:string"
                /// </summary>
                public string BrukerId
                {
                    // Looks up the BrukerId child on each read and parses its text with the
                    // built-in xs:string datatype. No value is cached in the object.
                    get
                    {
                        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    // Writes the value as the BrukerId child's text through SetElement, using the
                    // same xs:string datatype the getter parses with.
                    set
                    {
                        this.SetElement(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// xs:element name="Hpr" type="xs:string"
                /// </summary>
                public string Hpr
                {
                    // Same read path as BrukerId, with only the local name changed. Hpr must be
                    // spelled identically here, in the setter, in BuildElementDictionary and in
                    // the content model.
                    get
                    {
                        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Hpr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set
                    {
                        this.SetElement(global::System.Xml.Linq.XName.Get("Hpr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// xs:element name="Navn" type="xs:string"
                /// </summary>
                public string Navn
                {
                    // This Navn is a child of Bruker. FjernetLocalType also has a Navn, but each
                    // class calls GetElement on its own element, so the two never collide.
                    get
                    {
                        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set
                    {
                        this.SetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// xs:element name="TypeOppdatering" type="xs:string"
                /// </summary>
                public string TypeOppdatering
                {
                    get
                    {
                        // Declared as plain xs:string, so this class places no limit on which text
                        // TypeOppdatering may hold.
                        return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("TypeOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set
                    {
                        this.SetElement(global::System.Xml.Linq.XName.Get("TypeOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                #endregion
                #region Attributes
                #endregion
                
                #region Local Elements Dictionary
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
                {
                    get
                    {
                        // Returns the static Bruker map itself, not a copy.
                        return localElementDictionary;
                    }
                }
                #endregion
                
                #region Schema Name accessor
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
                {
                    get
                    {
                        // The element name for a single entry, Bruker. It matches the key the
                        // outer class maps to this type.
                        return global::System.Xml.Linq.XName.Get("Bruker", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                    }
                }
                #endregion
                #region Schema Origin
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
                {
                    get
                    {
                        // Returns Local because Bruker is defined inline inside Brukere.
                        return global::Xml.Schema.Linq.SchemaOrigin.Local;
                    }
                }
                #endregion
                
                #region LinqToXsdTypeManager accessor
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
                {
                    get
                    {
                        // The same type manager singleton that every other member here uses.
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                #endregion // LinqToXsdTypeManager accessor
                #region clone
                public override global::Xml.Schema.Linq.XTypedElement Clone()
                {
                    // Copies this Bruker entry. Callers must cast the result back to
                    // BrukerLocalType.
                    return (global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BrukerLocalType>(this));
                }
                #endregion // clone
                
                #region Build local element dictionary
                /// <summary>
                /// Registers the four children, all as string and in schema order, then runs the
                /// hook.
                /// </summary>
                private static void BuildElementDictionary()
                {
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Hpr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TypeOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                    // The hook runs only after all four entries exist.
                    SetLocalSchemaInfo();
                }
                
                /// <summary>
                /// Partial hook with no body. The call above has no effect unless an implementation
                /// is declared.
                /// </summary>
                static partial void SetLocalSchemaInfo();
                #endregion // Build local element dictionary
                #region Build Content Model
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
                
                /// <summary>
                /// Static setup for Bruker: the map is filled first, then the four-entry content
                /// model is built, all before the first instance is created.
                /// </summary>
                static BrukerLocalType()
                {
                    BuildElementDictionary();
                    // The order must stay BrukerId, Hpr, Navn, TypeOppdatering, matching the
                    // schema sequence in the summary above.
                    contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
                        new global::Xml.Schema.Linq.ContentModelEntity[] {
                                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Hpr", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                                new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TypeOppdatering", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
                }
                
                /// <summary>
                /// Returns the single static content model.
                /// </summary>
                global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
                {
                    return contentModel;
                }
                #endregion
            }
        }
    }
}
