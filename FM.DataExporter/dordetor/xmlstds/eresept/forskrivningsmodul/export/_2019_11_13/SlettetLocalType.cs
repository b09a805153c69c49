/*
 * Typed access to the optional Slettet block of a Prescription, whose four children come in the
 * order Tidspunkt, BrukerId, Arsak, Merknad. Tidspunkt, BrukerId and Merknad are simple and go
 * through GetElement and SetElement with the xs:dateTime or xs:string datatype. Arsak is complex
 * and is returned by casting its child element to CV. A static constructor fills the per-type
 * name-to-type map and then builds the sequence content model, and LINQ to XSD reads both back
 * through the explicit IXMetaData members.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    
    
    /// <summary>
    /// &lt;xs:element name="Slettet" xmlns:xs="http://www.w3.org/2001/XMLSchema">
    ///   &lt;xs:complexType>
    ///     &lt;xs:sequence>
    ///       &lt;xs:element ref="Tidspunkt" />
    ///       &lt;xs:element ref="BrukerId" />
    ///       &lt;xs:element ref="Arsak" />
    ///       &lt;xs:element ref="Merknad" />
    ///     &lt;/xs:sequence>
    ///   &lt;/xs:complexType>
    /// &lt;/xs:element>
    /// </summary>
    public partial class Prescription : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IPrescriptionData
    {
        
        public partial class SlettetLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
        {
            
            /// <summary>
            /// Wraps an existing XElement as SlettetLocalType using the shared type manager
            /// singleton.
            /// </summary>
            public static explicit operator Prescription.SlettetLocalType(global::System.Xml.Linq.XElement xe)
            {
                return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<SlettetLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            #region Local element dictionary
            /// <summary>
            /// One map for all Slettet instances, filled once by the static constructor. A refill
            /// would throw on the duplicate keys.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            #endregion
            #region Constructors
            
            /// <summary>
            /// The explicit base() call behaves the same as the implicit one. The static setup is
            /// complete before this runs.
            /// </summary>
            public SlettetLocalType() : 
                    base()
            {
            }
            #endregion
            #region Children
            
            /// <summary>
            /// xs:element name="Tidspunkt" type="xs:dateTime"
            /// </summary>
            public System.DateTime Tidspunkt
            {
                get
                {
                    // Tidspunkt comes first in this block. It is parsed as xs:dateTime into a
                    // DateTime, which cannot be null.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(this.GetElement(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                }
                set
                {
                    // Writes with the same xs:dateTime datatype the getter parses with, so a value
                    // round-trips through one conversion.
                    this.SetElement(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                }
            }
            
            /// <summary>
            /// xs:element name="BrukerId" type="xs:string"
            /// </summary>
            public string BrukerId
            {
                get
                {
                    // A string child read fresh from the element on every call.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set
                {
                    this.SetElement(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// xs:element name="Arsak"
            /// </summary>
            public CV Arsak
            {
                get
                {
                    // Not parsed as text: the element from GetElement is cast to CV. The cast type
                    // must agree with the typeof(CV) registered for Arsak in
                    // BuildElementDictionary.
                    return ((CV)(this.GetElement(global::System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))));
                }
                set
                {
                    // SetElement with no datatype, because the value is a typed wrapper and not
                    // text.
                    this.SetElement(global::System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
                }
            }
            
            /// <summary>
            /// xs:element name="Merknad" type="xs:string"
            /// </summary>
            public string Merknad
            {
                get
                {
                    // The last child in this block's sequence, read as xs:string.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set
                {
                    this.SetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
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
                    // The qualified name Slettet, which matches the key Prescription maps to this
                    // type.
                    return global::System.Xml.Linq.XName.Get("Slettet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            #endregion
            #region Schema Origin
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
            {
                get
                {
                    // Returns Local because Slettet is declared inline inside Prescription.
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
                // SlettetLocalType.
                return (global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SlettetLocalType>(this));
            }
            #endregion // clone
            
            #region Build local element dictionary
            /// <summary>
            /// Maps the four child names to DateTime, string, CV and string in schema order, then
            /// calls the hook.
            /// </summary>
            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                // Arsak is the only complex child here, and this entry is what ties its name to
                // CV.
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                // Runs after all four entries exist.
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
            /// Static initializers run first, so the map exists when BuildElementDictionary fills
            /// it. The content model is assigned afterwards.
            /// </summary>
            static SlettetLocalType()
            {
                BuildElementDictionary();
                // The order must stay Tidspunkt, BrukerId, Arsak, Merknad. This block starts with
                // Tidspunkt, unlike Tilbakekalling, which ends with it.
                contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
                    new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))});
            }
            
            global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
            {
                // Returns one static model for every instance.
                return contentModel;
            }
            #endregion
        }
    }
}
