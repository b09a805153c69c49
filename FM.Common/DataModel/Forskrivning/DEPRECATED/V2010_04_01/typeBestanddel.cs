/*
 * Types one ingredient entry of a medicinal product as a schema fragment whose only child is
 * Mengde, a PQ quantity. The static constructor builds a one-entry name-to-type dictionary and a
 * one-item sequence content model, shared by every instance and passed to the base class through
 * IXMetaData. The Mengde property reads and writes that child by name. Instances come only from
 * the explicit XElement cast or from Clone, since this class has no Load, Parse or Save.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;
using FM.Common.DataModel.Stds;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01 {
    /// <summary>
    ///Type for utførlig opplysning om et av bestanddelene i et legemiddel.
    ///</summary>
    public class typeBestanddel : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static map from child names to types; after static construction it holds only Mengde,
        /// mapped to PQ.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator typeBestanddel(XElement xe) {
            return XTypedServices.ToXTypedElement<typeBestanddel>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static typeBestanddel() {
            // Created before BuildElementDictionary so that its single Add call has a dictionary
            // to fill.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The sequence has one item, so Mengde is the only child name the base class finds in
            // the content model.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public typeBestanddel() {}
        
        /// <summary>
        ///Bestanddelmengde oppgitt i antall volum, vekt eller lignende.
        ///</summary>
        public PQ Mengde {
            get {
                // Casts the Mengde child element to PQ, the type registered for it in
                // BuildElementDictionary.
                return ((PQ)(base.GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("typeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Reports Fragment because the schema name above is a type name rather than an
                // element name, whereas Lenke reports Element.
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Lagar ein kopi av denne typeBestanddel instansen.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns the copy typed as XTypedElement; callers must cast it back to typeBestanddel
            // to reach Mengde.
            return XTypedServices.CloneXTypedElement<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.typeBestanddel>(this);
        }
        
        private static void BuildElementDictionary() {
            // The key must match the name used in the property and the content model, or lookups
            // by name would not line up.
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PQ));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
