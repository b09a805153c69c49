/*
 * Types a dose description as a schema fragment with three children in sequence: Mengde and
 * Intervall, both PQ quantities, and an Infusjonshastighet element of its own type. The static
 * constructor fills a shared name-to-type dictionary and builds the content model in that same
 * order. The IXMetaData members pass them, the type name and the shared type manager to the base
 * class. Each property maps to one child by name through GetElement and SetElement, so the class
 * keeps no instance state. Instances come from the explicit XElement cast or from Clone.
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
    ///Type for dose-beskrivelse.
    ///</summary>
    public class typeDose : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances; after static construction it holds three entries, two of which
        /// share the value type PQ and differ only by element name.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator typeDose(XElement xe) {
            return XTypedServices.ToXTypedElement<typeDose>(xe, FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.LinqToXsdTypeManager.Instance);
        }
        
        static typeDose() {
            // The dictionary is assigned before it is filled, or the Add calls in
            // BuildElementDictionary would find a null field.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // The order is Mengde, Intervall, Infusjonshastighet, and this is the schema order the
            // base class sees through GetContentModel.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                    new ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")),
                            new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }
        
        public typeDose() {}
        
        /// <summary>
        ///Antall/volum
        ///</summary>
        public PQ Mengde {
            get {
                // Mengde and Intervall have the same PQ type, so only the element name decides
                // which value is read; mixing up the two names would swap the quantities without
                // any type error.
                return ((PQ)(base.GetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        /// <summary>
        ///Hyppighet
        ///</summary>
        public PQ Intervall {
            get {
                // Reads the Intervall child by its own name, separately from the Mengde child,
                // even though both are cast to PQ.
                return ((PQ)(base.GetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }
        
        public Infusjonshastighet Infusjonshastighet {
            get {
                return ((FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet)(base.GetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))));
            }
            set {
                base.SetElement(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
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
                return XName.Get("typeDose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
            }
        }
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Fragment goes with the type name typeDose returned by SchemaName.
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
        ///Lagar ein kopi av denne typeDose instansen.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns the copy typed as XTypedElement; callers must cast it to typeDose to reach
            // the three properties.
            return XTypedServices.CloneXTypedElement<FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.typeDose>(this);
        }
        
        private static void BuildElementDictionary() {
            // Two entries map to PQ under different keys; Dictionary.Add accepts equal values, and
            // only a repeated key would throw.
            localElementDictionary.Add(XName.Get("Mengde", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Intervall", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(PQ));
            localElementDictionary.Add(XName.Get("Infusjonshastighet", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(Infusjonshastighet));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
