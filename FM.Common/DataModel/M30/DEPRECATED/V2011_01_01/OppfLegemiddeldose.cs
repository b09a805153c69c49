/*
 * Wraps an XML element from the m30 2011-01-01 namespace whose single declared child,
 * Legemiddeldose, belongs to a different namespace, the forskrivning 2010-04-01 one, and is typed
 * by a class from that package. Reading and writing go through GetElement and SetElement keyed by
 * that foreign XName, while the map built in the static constructor tells the LinqToXsd runtime
 * what type each child name becomes. Casting from XElement and Clone use XTypedServices with the
 * shared type manager.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;

    public class OppfLegemiddeldose : typeEnkeltoppforingFest, IXMetaData
    {
        /// <summary>
        /// Built once per type; each key pairs a child name with its namespace, so names that are
        /// the same but sit in different namespaces are separate entries.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        public static explicit operator OppfLegemiddeldose(XElement xe)
        {
            return XTypedServices.ToXTypedElement<OppfLegemiddeldose>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The new dictionary must be in place before BuildElementDictionary runs, and each name
        /// may be added only once.
        /// </summary>
        static OppfLegemiddeldose()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }

        public OppfLegemiddeldose()
        {
        }

        /// <summary>
        /// The type is fully qualified because Legemiddeldose comes from the Forskrivning package,
        /// not from this namespace.
        /// </summary>
        public FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose Legemiddeldose
        {
            get
            {
                // Looks the child up under the forskrivning namespace; a Legemiddeldose element in
                // the m30 namespace would not be found here.
                return (FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose)GetElement(XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"));
            }
            set
            {
                // Writes under the same forskrivning XName as the getter, so a value written here
                // can be read back by it.
                SetElement(XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The element's own type name stays in the m30 namespace even though its
                // Legemiddeldose child does not.
                return XName.Get("OppfLegemiddeldose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XsdInference;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            // Copies through XTypedServices and returns the copy as an OppfLegemiddeldose.
            return XTypedServices.CloneXTypedElement<OppfLegemiddeldose>(this);
        }

        /// <summary>
        /// Lists three children in the m30 namespace and Legemiddeldose in the forskrivning
        /// namespace, matching the XName used by the property.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(CS));
            localElementDictionary.Add(XName.Get("Legemiddeldose", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
}
