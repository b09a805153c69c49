/*
 * Typed access to the optional Fjernet block of a Prescription, whose four children come in a
 * fixed order: Navn, Tidspunkt, BrukerId and Merknad. The properties keep no fields. Each get
 * parses the child element's text with a built-in schema datatype, and each set writes through
 * SetElement with the same datatype: xs:string for three children and xs:dateTime for Tidspunkt. A
 * static constructor fills the per-type name-to-type map and then builds the sequence content
 * model, and both are exposed to LINQ to XSD through the explicit IXMetaData members.
 */
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    
    
    /// <summary>
    /// &lt;xs:element name="Fjernet" xmlns:xs="http://www.w3.org/2001/XMLSchema">
    ///   &lt;xs:complexType>
    ///     &lt;xs:sequence>
    ///       &lt;xs:element ref="Navn" />
    ///       &lt;xs:element ref="Tidspunkt" />
    ///       &lt;xs:element ref="BrukerId" />
    ///       &lt;xs:element ref="Merknad" />
    ///     &lt;/xs:sequence>
    ///   &lt;/xs:complexType>
    /// &lt;/xs:element>
    /// </summary>
    public partial class Prescription : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData, IPrescriptionData
    {
        
        public partial class FjernetLocalType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
        {
            
            /// <summary>
            /// Wraps an existing XElement as FjernetLocalType using the shared type manager
            /// singleton.
            /// </summary>
            public static explicit operator Prescription.FjernetLocalType(global::System.Xml.Linq.XElement xe)
            {
                return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<FjernetLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            #region Local element dictionary
            /// <summary>
            /// Shared by all FjernetLocalType instances and filled once in the static constructor.
            /// A second fill would throw, because Dictionary.Add rejects duplicate keys.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            #endregion
            #region Constructors

            /// <summary>
            /// Creates an empty Fjernet block. The static setup has already run by this point.
            /// </summary>
            public FjernetLocalType() 
            {
            }
            #endregion
            #region Children
            
            /// <summary>
            /// xs:element name="Navn" type="xs:string"
            /// </summary>
            public string Navn
            {
                get
                {
                    // Reads the Navn child again on every call, so a change made directly to the
                    // XML shows up here with no refresh step.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set
                {
                    this.SetElement(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// xs:element name="Tidspunkt" type="xs:dateTime"
            /// </summary>
            public System.DateTime Tidspunkt
            {
                // Parses the text as xs:dateTime into a DateTime. DateTime is a value type, so
                // this property cannot return null the way a string property could.
                get
                {
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(this.GetElement(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
                }
                set
                {
                    // Writes with the xs:dateTime datatype, the same one the getter parses with,
                    // so a value written here reads back through the matching conversion.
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
                    // Uses the same string pattern as Navn, for the BrukerId child.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
                set
                {
                    this.SetElement(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            
            /// <summary>
            /// xs:element name="Merknad" type="xs:string"
            /// </summary>
            public string Merknad
            {
                get
                {
                    // Merknad comes last in the sequence. Like the other children, it is read
                    // fresh from the element on each call.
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
                    // The qualified name Fjernet, which matches the key Prescription maps to this
                    // type.
                    return global::System.Xml.Linq.XName.Get("Fjernet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
                }
            }
            #endregion
            #region Schema Origin
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
            {
                get
                {
                    // Returns Local because Fjernet is declared inline inside Prescription.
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
                // Returns a copy of this block typed as XTypedElement, which callers cast back to
                // FjernetLocalType.
                return (global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<FjernetLocalType>(this));
            }
            #endregion // clone
            
            #region Build local element dictionary
            /// <summary>
            /// Maps each child name to its type, then calls the hook. Three names map to string and
            /// Tidspunkt maps to DateTime.
            /// </summary>
            private static void BuildElementDictionary()
            {
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
                // Tidspunkt is registered as DateTime, matching the property's type. Changing one
                // without the other would leave the map and the property in disagreement.
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.DateTime));
                localElementDictionary.Add(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(string));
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
            /// Static field initializers run first, so the map exists before BuildElementDictionary
            /// fills it. The content model is assigned afterwards.
            /// </summary>
            static FjernetLocalType()
            {
                BuildElementDictionary();
                // The entry order follows this block's schema: Navn, Tidspunkt, BrukerId, Merknad.
                // It differs from the order in Slettet, even though several names are shared.
                contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(
                    new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("BrukerId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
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
