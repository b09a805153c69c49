// The M52 (receipt for a recall, 2013-12-01) root class that SendM5Action and the MsgHead type manager name
// was not among the sources. Written from its callers in the form of the generated classes
// (XTypedElement over the Xml.Schema.Linq runtime), with only the members they use.
namespace FM.Common.DataModel.M52.V2013_12_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using FM.Common.DataModel.FmTypedParsing;
    using Xml.Schema.Linq;

    /// <summary>
    /// The prescription intermediary's receipt for a recall (M52): its status (for example that the prescription is being dispensed).
    /// </summary>
    public class KvitteringTilbakekalling : XTypedElement, IXMetaData, FM.Common.DataModel.IMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator KvitteringTilbakekalling(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<KvitteringTilbakekalling>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static KvitteringTilbakekalling()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m52/2013-12-01"))});
        }

        public KvitteringTilbakekalling()
            : base()
        {
        }

        public FM.Common.DataModel.Stds.CS Status
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m52/2013-12-01"));
            }

            set
            {
                SetElement(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m52/2013-12-01"), value);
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
                return XName.Get("KvitteringTilbakekalling", "http://www.kith.no/xmlstds/eresept/m52/2013-12-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<KvitteringTilbakekalling>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m52/2013-12-01"), typeof(FM.Common.DataModel.Stds.CS));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
