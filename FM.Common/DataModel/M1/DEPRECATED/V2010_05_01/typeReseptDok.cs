/*
 * Wraps an XML element of the schema type reseptDok in the 2010-05-01 eresept m1 namespace as a
 * typed object built on the LINQ to XSD library. The static constructor fills a shared map from
 * child element names to .NET types and builds a sequence content model of the four children. Each
 * property reads or writes one child by its qualified name through the base class's GetElement and
 * SetElement. The IXMetaData members give the library that map, the content model, the schema type
 * name and the type manager, so it can map and order the children.
 */
namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01 {
    /// <summary>
    /// <para>XML-Schema content model for elements of type reseptDok in namespace http://www.kith.no/xmlstds/eresept/m1/2010-05-01</para>
    /// </summary>
    public class typeReseptDok : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Static and shared by every instance, filled exactly once by BuildElementDictionary from
        /// the static constructor and exposed only through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
        
        /// <summary>
        /// Set once in the static constructor to a sequence whose entry order is Varegruppekode,
        /// Antall, Merknad, RefHjemmel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement instead of building a new one, resolving types through the
        /// singleton type manager of this schema version.
        /// </summary>
        public static explicit operator typeReseptDok(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<typeReseptDok>(xe, global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before first use of the type; because BuildElementDictionary uses
        /// Dictionary.Add, a second run would throw on the duplicate keys.
        /// </summary>
        static typeReseptDok() {
            // Populate list of locally-declared elements.
            BuildElementDictionary();
            
            // Initialize content model.
            contentModel = 
                new global::Xml.Schema.Linq.SequenceContentModelEntity(
                    new global::Xml.Schema.Linq.ContentModelEntity[] {
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), 
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), 
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), 
                            new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), 
                    });
        }
        
        /// <summary>
        /// Adds no child elements of its own, so every property starts out absent.
        /// </summary>
        public typeReseptDok() {
        }
        
        /// <summary>
        /// <para>XML-Schema element declaration.</para>
        /// </summary>
        /// <element name="Varegruppekode" type="http://www.kith.no/xmlstds/eresept/m1/2010-05-01:CS">
        /// </element>
        public global::FM.Common.DataModel.Stds.CS Varegruppekode {
            get {
                // The child found by qualified name is converted to CS by the cast; the name
                // string must match the key in BuildElementDictionary.
                return ((global::FM.Common.DataModel.Stds.CS)(this.GetElement(global::System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                // No simple datatype is passed because the value is a typed element and not text.
                this.SetElement(global::System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        /// <summary>
        /// <para>XML-Schema element declaration.</para>
        /// </summary>
        /// <element name="Antall" type="xs:decimal">
        /// </element>
        public global::System.Nullable<decimal> Antall {
            get {
                global::System.Xml.Linq.XElement result = this.GetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                // An absent Antall gives null instead of zero, so a missing quantity stays
                // distinct from an explicit 0.
                if ((result == null)) {
                    return null;
                }
                else {
                    // The element text is parsed as xs:decimal, so a child holding "2.5" yields
                    // 2.5m.
                    return global::Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(result, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
                }
            }
            set {
                // The decimal datatype is passed so the value is written in xs:decimal form.
                this.SetElement(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Decimal).Datatype);
            }
        }
        
        /// <summary>
        /// <para>XML-Schema element declaration.</para>
        /// </summary>
        /// <element name="Merknad" type="xs:string">
        /// </element>
        public string Merknad {
            get {
                // Unlike Antall, the lookup result goes straight to ParseValue with no null check
                // here, so an absent Merknad is left to ParseValue.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(this.GetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Written with the xs:string datatype, the same one the getter reads with.
                this.SetElement(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// <para>XML-Schema element declaration.</para>
        /// </summary>
        /// <element name="RefHjemmel" type="http://www.kith.no/xmlstds/eresept/m1/2010-05-01:CV">
        /// </element>
        public global::FM.Common.DataModel.Stds.CV RefHjemmel {
            get {
                // Same pattern as Varegruppekode, with the child converted to CV.
                return ((global::FM.Common.DataModel.Stds.CV)(this.GetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))));
            }
            set {
                // Typed element value, so no simple datatype is given.
                this.SetElement(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the one static dictionary, so every instance shares the same object.
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Names the schema complex type itself, not any element that uses it.
                return global::System.Xml.Linq.XName.Get("typeReseptDok", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Reports that the type comes from a named complex type declaration in the schema.
                return global::Xml.Schema.Linq.SchemaOrigin.NamedComplexType;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same singleton that the explicit conversion operator uses, so both paths
                // resolve types the same way.
                return global::FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Create a deep copy of the current Xml Object
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is made as a typeReseptDok but returned as the base type, so callers must
            // cast to reach the typed properties.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<typeReseptDok>(this);
        }
        
        /// <summary>
        /// Populate list of locally-declared elements.
        /// </summary>
        private static void BuildElementDictionary() {
            // Keys must match the names in the content model and in the property accessors
            // exactly.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Varegruppekode", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CS));
            // Antall maps to decimal, the same type its getter parses with the xs:decimal
            // datatype.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Antall", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(decimal));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefHjemmel", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(global::FM.Common.DataModel.Stds.CV));
        }
        
        /// <summary>
        /// Get content model as ContentModelEntity instance.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the static sequence built in the static constructor, shared by all
            // instances.
            return contentModel;
        }
    }
}
