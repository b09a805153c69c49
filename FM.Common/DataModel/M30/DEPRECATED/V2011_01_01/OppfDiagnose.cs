/*
 * Gives typed access to an XML element in the m30 2011-01-01 namespace, exposing its Diagnose
 * child as a Diagnose object through the base class's element lookup. The child-name map is built
 * once in the static constructor and handed to the LinqToXsd runtime through IXMetaData together
 * with the schema name, the type origin and the type manager. The explicit XElement cast and Clone
 * are the ways to get an instance from existing XML or to copy one.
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

    public class OppfDiagnose : typeEnkeltoppforingFest, IXMetaData
    {
        /// <summary>
        /// Static, so one map serves all instances; each key pairs a namespaced child name with the
        /// type used to read that child.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Wraps the given XElement as an OppfDiagnose through XTypedServices and the singleton
        /// type manager.
        /// </summary>
        public static explicit operator OppfDiagnose(XElement xe)
        {
            return XTypedServices.ToXTypedElement<OppfDiagnose>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Creation comes first because BuildElementDictionary calls Add on this field; a name
        /// listed twice there would throw during type initialization.
        /// </summary>
        static OppfDiagnose()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }

        public OppfDiagnose()
        {
        }

        public Diagnose Diagnose
        {
            get
            {
                // The result of GetElement is cast to Diagnose, so the element found must already
                // be wrapped as that type.
                return (Diagnose)GetElement(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
            }
            set
            {
                SetElement(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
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
                // Names the XML type itself, which is separate from the names of the children in
                // the dictionary.
                return XName.Get("OppfDiagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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

        /// <summary>
        /// The generic argument must be this class so that the copy comes back as an OppfDiagnose.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<OppfDiagnose>(this);
        }

        /// <summary>
        /// Id, Tidspunkt and Status appear beside Diagnose, although Diagnose is the only child
        /// given a property in this class.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(CS));
            localElementDictionary.Add(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Diagnose));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
}
