// The M7 (prescription deleted in the prescription intermediary) root class that the message dispatcher and the MsgHead type manager name
// was not among the sources. Written from its callers in the form of the generated classes
// (XTypedElement over the Xml.Schema.Linq runtime), with only the members they use.
namespace FM.Common.DataModel.M7.V2008_05_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using FM.Common.DataModel.FmTypedParsing;
    using Xml.Schema.Linq;

    /// <summary>
    /// The prescription intermediary's notice that a prescription was deleted there (M7); the program handles it through its message head.
    /// </summary>
    public class SlettetReseptRF : XTypedElement, IXMetaData, FM.Common.DataModel.IMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator SlettetReseptRF(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<SlettetReseptRF>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static SlettetReseptRF()
        {
            BuildElementDictionary();
            contentModel = ContentModelEntity.Default;
        }

        public SlettetReseptRF()
            : base()
        {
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
                return XName.Get("SlettetReseptRF", "http://www.kith.no/xmlstds/eresept/m7/2008-05-01");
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
            return FmTypedServices.CloneXTypedElement<SlettetReseptRF>(this);
        }

        private static void BuildElementDictionary()
        {

        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
