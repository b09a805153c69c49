/*
 * Typed access to the optional Tilbakekalling block of a Prescription, which has three children in
 * the order Merknad, Arsak, Tidspunkt. Merknad and Tidspunkt are simple values parsed from and
 * written to element text with xs:string or xs:dateTime. Arsak is complex and is obtained by
 * casting its child element to CV. A static constructor fills the per-type name map and then
 * builds the three-entry sequence content model, and LINQ to XSD reads both through the explicit
 * IXMetaData members.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    
    
    /// <summary>
    /// &lt;xs:element name="Tilbakekalling" xmlns:xs="http://www.w3.org/2001/XMLSchema">
    ///   &lt;xs:complexType>
    ///     &lt;xs:sequence>
    ///       &lt;xs:element ref="Merknad" />
    ///       &lt;xs:element ref="Arsak" />
    ///       &lt;xs:element ref="Tidspunkt" />
    ///     &lt;/xs:sequence>
    ///   &lt;/xs:complexType>
    /// &lt;/xs:element>
    /// </summary>
    public partial class Prescription : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IPrescriptionData
    {
        
        public partial class TilbakekallingLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
        {
            
            /// <summary>
            /// Wraps an existing XElement as TilbakekallingLocalType using the shared type manager
            /// singleton.
            /// </summary>
            public static explicit operator Prescription.TilbakekallingLocalType(global::System.Xml.Linq.XElement xe)
            {
                return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<TilbakekallingLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            #region Local element dictionary
            /// <summary>
            /// Shared by all instances and filled once in the static constructor. Dictionary.Add
            /// would throw if the same names were added again.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            #endregion
            #region Constructors
            
            /// <summary>
            /// Creates an empty Tilbakekalling block. The static map and model are already built.
            /// </summary>
            public TilbakekallingLocalType() : 
                    base()
            {
            }
            #endregion
            #region Children
            
            /// <summary>
            /// xs:element name="Merknad" type="xs:string"
            /// </summary>
            public string Merknad
            {
                get
                {
                    // Merknad comes first in this block and is read as xs:string on each call.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set
                {
                    this.SetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// xs:element name="Arsak"
            /// </summary>
            public CV Arsak
            {
                get
                {
                    // The element from GetElement is cast to CV, matching the type registered for
                    // Arsak in BuildElementDictionary.
                    return ((CV)(this.GetElement(global::System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                }
                set
                {
                    // Passes the typed wrapper to SetElement without a datatype, because this
                    // child is not text.
                    this.SetElement(global::System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                }
            }
            
            /// <summary>
            /// xs:element name="Tidspunkt" type="xs:dateTime"
            /// </summary>
            public System.DateTime Tidspunkt
            {
                get
                {
                    // Tidspunkt comes last here. It is parsed as xs:dateTime into a DateTime,
                    // which cannot be null.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(this.GetElement(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                }
                set
                {
                    // Writes with the same xs:dateTime datatype the getter parses with.
                    this.SetElement(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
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
                    // Returns the static map itself, not a copy.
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
                    // The qualified name Tilbakekalling, which matches the key Prescription maps
                    // to this type.
                    return global::System.Xml.Linq.XName.Get("Tilbakekalling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            #endregion
            #region Schema Origin
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
            {
                get
                {
                    // Returns Local because Tilbakekalling is declared inline inside Prescription.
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
                    // The same singleton that the conversion operator uses.
                    return LinqToXsdTypeManager.Instance;
                }
            }
            #endregion // LinqToXsdTypeManager accessor
            #region clone
            public override global::Xml.Schema.Linq.XTypedElement Clone()
            {
                // Returns a copy typed as XTypedElement, which callers cast back to
                // TilbakekallingLocalType.
                return (global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<TilbakekallingLocalType>(this));
            }
            #endregion // clone
            
            #region Build local element dictionary
            /// <summary>
            /// Registers the three children as string, CV and DateTime in schema order, then calls
            /// the hook.
            /// </summary>
            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
                // Runs only after all three entries exist.
                SetLocalSchemaInfo();
            }
            
            /// <summary>
            /// Partial hook with no body. The call above has no effect unless an implementation is
            /// declared.
            /// </summary>
            static partial void SetLocalSchemaInfo();
            #endregion // Build local element dictionary
            #region Build Content Model
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
            
            /// <summary>
            /// The map is filled first, then the content model is assigned, all once and before the
            /// first instance.
            /// </summary>
            static TilbakekallingLocalType()
            {
                BuildElementDictionary();
                // The order must stay Merknad, Arsak, Tidspunkt as in the schema. It is not the
                // same as the order in Slettet, even though all three names also appear there.
                contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
                    new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
            
            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
            {
                // Returns the single static content model to every caller.
                return contentModel;
            }
            #endregion
        }
    }
}
