/*
 * Wraps an XML element of the schema type TidligereBeh as a CLR object with two string children,
 * Varenavn and Beskrivelse, which are read and written on the underlying XML through
 * Xml.Schema.Linq. The static constructor builds a name-to-type dictionary and a sequence content
 * model once, shared by all instances, and the library reads them through the IXMetaData members.
 * Both conversion from XElement and Clone go through XTypedServices with the shared
 * LinqToXsdTypeManager.
 */
namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    
    public class TidligereBehType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator TidligereBehType(System.Xml.Linq.XElement xe)
        {
            // Wraps the given element as a TidligereBehType. The shared type manager's
            // dictionaries resolve the names found under it.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<TidligereBehType>(xe, LinqToXsdTypeManager.Instance);
        }

        static TidligereBehType()
        {
            // The two steps can run in either order, since neither reads the other's result.
            BuildElementDictionary();
            // This is the model the library gets from GetContentModel. The sequence places
            // Varenavn before Beskrivelse.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
        }
        
        public TidligereBehType()
        {
        }
        
        public string Varenavn
        {
            get {
                // GetElement looks up the Varenavn child. ParseValue then converts its text with
                // the built-in xs:string datatype.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(this.GetElement(System.Xml.Linq.XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writes value into the Varenavn child, using the same xs:string datatype the
                // getter parses with.
                this.SetElement(System.Xml.Linq.XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public string Beskrivelse
        {
            get {
                // Same pattern as Varenavn, applied to the Beskrivelse child.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(this.GetElement(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Returns the schema type name, which is also this class's key in the global type
                // dictionary. Note that it differs from the CLR class name.
                return System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.ClrAssembly;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Passes the concrete type so the copy is again a TidligereBehType rather than a plain
            // XTypedElement.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<TidligereBehType>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            // Both children map to string, matching the ParseValue<System.String> calls in the
            // properties.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Beskrivelse", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(string));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
