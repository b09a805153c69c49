/*
 * Wraps an XML element of the schema type Yrkesskade whose two children, Vedtak and Arsak, are
 * both coded values of the shared CS class. The static constructor builds the local element
 * dictionary and the sequence content model once. Both are exposed through IXMetaData together
 * with the shared LinqToXsdTypeManager. The properties read and write the children of the
 * underlying element directly, so this object caches no child values.
 */
namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    
    public class YrkesskadeType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator YrkesskadeType(System.Xml.Linq.XElement xe)
        {
            // Uses the shared type manager, where this class is registered under the type name
            // Yrkesskade.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<YrkesskadeType>(xe, LinqToXsdTypeManager.Instance);
        }

        static YrkesskadeType()
        {
            BuildElementDictionary();
            // In the sequence the library reads through GetContentModel, Vedtak comes before
            // Arsak.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Vedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
        }
        
        public YrkesskadeType()
        {
        }
        
        public Common.DataModel.Stds.CS Vedtak
        {
            get {
                // GetElement returns an XElement, and the cast uses an explicit conversion from
                // XElement to CS to give a typed view of that child.
                return ((Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Vedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                // There is no datatype argument here, unlike the string properties of
                // TidligereBehType, because the child is passed as a typed CS object.
                this.SetElement(System.Xml.Linq.XName.Get("Vedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }
        
        public Common.DataModel.Stds.CS Arsak
        {
            get {
                // Same as Vedtak, applied to the Arsak child. The two properties share the CS type
                // and differ only by element name.
                return ((Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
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
                // This names the schema type. The same name Yrkesskade is a key in the global
                // element dictionary, where it maps to the separate element class Yrkesskade.
                return System.Xml.Linq.XName.Get("Yrkesskade", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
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
            // Returns a typed copy of this element as a YrkesskadeType.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<YrkesskadeType>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            // Both entries map to CS, so the library gives either child the same type when it
            // meets it by name.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Vedtak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Common.DataModel.Stds.CS));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Common.DataModel.Stds.CS));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
