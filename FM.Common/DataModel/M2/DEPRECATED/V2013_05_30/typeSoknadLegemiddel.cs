/*
 * Wraps an XML element of the schema type typeSoknadLegemiddel, which holds repeated
 * OmsoktLegemiddel and TidligereBeh children and a single coded IngenTidlBeh child. The two
 * repeated children are exposed as lists. Each list wrapper is created on first access, bound to
 * this element and one child name, and kept in an instance field so later reads return the same
 * object. The single child is read and written directly on the XML. The static metadata, a local
 * element dictionary and a three-part sequence content model, is built once and returned through
 * IXMetaData with the shared LinqToXsdTypeManager.
 */
namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    
    public class typeSoknadLegemiddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OmsoktLegemiddel> OmsoktLegemiddelField;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<TidligereBeh> TidligereBehField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;

        public static explicit operator typeSoknadLegemiddel(System.Xml.Linq.XElement xe)
        {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<typeSoknadLegemiddel>(xe, LinqToXsdTypeManager.Instance);
        }

        static typeSoknadLegemiddel()
        {
            BuildElementDictionary();
            // The sequence is OmsoktLegemiddel, then TidligereBeh, then IngenTidlBeh, and the
            // library reads it through GetContentModel.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))});
        }
        
        public typeSoknadLegemiddel()
        {
        }
        
        public System.Collections.Generic.IList<OmsoktLegemiddel> OmsoktLegemiddel
        {
            get {
                // Because the wrapper is created here, this property never returns null.
                if ((this.OmsoktLegemiddelField == null)) {
                    this.OmsoktLegemiddelField = new Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>(
                            this, LinqToXsdTypeManager.Instance, 
                                    System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return this.OmsoktLegemiddelField;
            }
            set {
                // Assigning null only drops the cached wrapper. The next get builds a fresh one
                // over the same element and child name.
                if ((value == null)) {
                    this.OmsoktLegemiddelField = null;
                }
                else {
                    if ((this.OmsoktLegemiddelField == null)) {
                        // On the first non-null assignment, Initialize builds a wrapper bound to
                        // this element and fills it from value.
                        this.OmsoktLegemiddelField = Xml.Schema.Linq.XTypedList<OmsoktLegemiddel>.Initialize(
                                this, LinqToXsdTypeManager.Instance, value, 
                                        System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        // Later assignments keep the existing wrapper and pass value to SetList,
                        // so a reference obtained earlier from the getter is still the wrapper in
                        // use.
                        Xml.Schema.Linq.XTypedServices.SetList<OmsoktLegemiddel>(this.OmsoktLegemiddelField, value);
                    }
                }
            }
        }
        
        public System.Collections.Generic.IList<TidligereBeh> TidligereBeh
        {
            get {
                // Uses the same lazy creation and three-way setter logic as OmsoktLegemiddel,
                // applied to the TidligereBeh children.
                if ((this.TidligereBehField == null)) {
                    this.TidligereBehField = new Xml.Schema.Linq.XTypedList<TidligereBeh>(
                            this, LinqToXsdTypeManager.Instance, 
                                    System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                }
                return this.TidligereBehField;
            }
            set {
                if ((value == null)) {
                    this.TidligereBehField = null;
                }
                else {
                    if ((this.TidligereBehField == null)) {
                        this.TidligereBehField = Xml.Schema.Linq.XTypedList<TidligereBeh>.Initialize(
                                this, LinqToXsdTypeManager.Instance, value, 
                                        System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList<TidligereBeh>(this.TidligereBehField, value);
                    }
                }
            }
        }
        
        public Common.DataModel.Stds.CV IngenTidlBeh
        {
            get {
                // This is a single child rather than a list. The cast relies on an explicit
                // conversion from XElement to CV.
                return ((Common.DataModel.Stds.CV)(this.GetElement(System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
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
                // Returns the schema type name, which matches this class's key in the global type
                // dictionary.
                return System.Xml.Linq.XName.Get("typeSoknadLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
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
            // Returns a typed copy of this element as a typeSoknadLegemiddel.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<typeSoknadLegemiddel>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OmsoktLegemiddel", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(OmsoktLegemiddel));
            // Maps to the element class TidligereBeh, not TidligereBehType. The TidligereBeh list
            // property uses the same element class.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(TidligereBeh));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("IngenTidlBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(Common.DataModel.Stds.CV));
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
