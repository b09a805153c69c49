// The M242 (answer to a consent request) root class that PatientItem, the client and the MsgHead type manager name
// was not among the sources. Written from its callers in the form of the generated classes
// (XTypedElement over the Xml.Schema.Linq runtime), with only the members they use.
namespace FM.Common.DataModel.M242.V2008_09_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using FM.Common.DataModel.FmTypedParsing;
    using Xml.Schema.Linq;

    /// <summary>
    /// The prescription intermediary's answer to a consent request (M242): registered or rejected, and why.
    /// </summary>
    public class SvarSamtykke : XTypedElement, IXMetaData, FM.Common.DataModel.IMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator SvarSamtykke(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<SvarSamtykke>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static SvarSamtykke()
        {
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03")),
                    new NamedContentModelEntity(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03"))});
        }

        public SvarSamtykke()
            : base()
        {
        }

        public FM.Common.DataModel.Stds.CS Svar
        {
            get
            {
                return (FM.Common.DataModel.Stds.CS)GetElement(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03"));
            }

            set
            {
                SetElement(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03"), value);
            }
        }

        public FM.Common.DataModel.Stds.CV Begrunnelse
        {
            get
            {
                return (FM.Common.DataModel.Stds.CV)GetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03"));
            }

            set
            {
                SetElement(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03"), value);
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
                return XName.Get("SvarSamtykke", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03");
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
            return FmTypedServices.CloneXTypedElement<SvarSamtykke>(this);
        }

        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Svar", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Begrunnelse", "http://www.kith.no/xmlstds/eresept/m242/2008-10-03"), typeof(FM.Common.DataModel.Stds.CV));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
