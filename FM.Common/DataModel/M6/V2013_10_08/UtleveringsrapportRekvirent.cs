// The M6 root class that the MsgHead type manager, XRoot and its callers name was not among the
// sources. Written from its callers (M6 items and the prescription state machine) in the form of the M10 Utleveringsrapport, which
// carries the same dispensing parts: the dispensing (Utlevering), the M10 it reports, the paper flag
// and the paper prescriber.
namespace FM.Common.DataModel.M6.V2013_10_08
{
    using System;
    using System.Diagnostics;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;

    /// <summary>
    /// Wraps an M6 dispensing report XML element in a typed object over the Xml.Schema.Linq
    /// runtime. Each property reads or writes one named child element through GetElement and
    /// SetElement. The static element dictionary tells the runtime which CLR type each child name
    /// maps to. The MsgHead type manager serves both the explicit conversion from XElement and
    /// IXMetaData.TypeManager. The static constructor must create and fill the dictionary before
    /// any instance is used, and Save, Load and Parse move the whole element to and from files,
    /// writers and strings.
    /// </summary>
    public class UtleveringsrapportRekvirent : XTypedElement, IXMetaData, FM.Common.DataModel.IMessage
    {
        /// <summary>
        /// Shared by all instances and filled once in the static constructor; keys are
        /// namespace-qualified child names, values the types those children are read as.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> localElementDictionary;

        public static explicit operator UtleveringsrapportRekvirent(System.Xml.Linq.XElement xe)
        {
            // Turns a raw XElement into this wrapper through the same type manager that
            // IXMetaData.TypeManager reports, so converted and constructed instances resolve child
            // types the same way.
            return FmTypedServices.ToXTypedElement<UtleveringsrapportRekvirent>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static UtleveringsrapportRekvirent()
        {
            // The field has no initializer, so it must be created here before
            // BuildElementDictionary adds to it; swapping these two lines would make the Add calls
            // throw and the type fail to initialize.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type>();
            BuildElementDictionary();
        }

        public UtleveringsrapportRekvirent()
        {
        }

        public FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering Utlevering
        {
            get
            {
                // The dispensing child lives in the shared utlevering namespace, not the m6 one,
                // so the lookup name must keep that namespace or the child is not found.
                return ((FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering)(this.GetElement(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
            }
        }

        /// <summary>
        /// The id of the M10 (dispensing message to the prescription intermediary) this report goes with.
        /// </summary>
        public string ReferanseM10
        {
            get
            {
                // Reads ReferanseM10 from the m6 namespace and parses its text as xs:string.
                return FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("ReferanseM10", "http://www.kith.no/xmlstds/eresept/m6/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("ReferanseM10", "http://www.kith.no/xmlstds/eresept/m6/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public System.Nullable<bool> Papirresept
        {
            get
            {
                System.Xml.Linq.XElement x = this.GetElement(System.Xml.Linq.XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m6/2013-10-08"));
                // A missing Papirresept element gives null without any parsing, so callers can
                // tell "not stated" apart from an explicit false.
                if ((x == null))
                {
                    return ((System.Nullable<bool>)(default(System.Nullable<bool>)));
                }
                // A present element is parsed as xs:boolean; text "true" gives true, which is then
                // widened to bool?.
                return ((System.Nullable<bool>)(FmTypedServices.ParseValue<bool>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m6/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        public FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir RekvirentPapir
        {
            get
            {
                // Like Utlevering, the paper prescriber is looked up in the utlevering namespace.
                return ((FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir)(this.GetElement(System.Xml.Linq.XName.Get("RekvirentPapir", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("RekvirentPapir", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                // Root element name, in the m6 namespace, that identifies this message type.
                return System.Xml.Linq.XName.Get("UtleveringsrapportRekvirent", "http://www.kith.no/xmlstds/eresept/m6/2013-10-08");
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

        public void Save(string xmlFile)
        {
            // Writes the untyped element held by the base class, so the output reflects whatever
            // children the properties have set.
            FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }

        public static UtleveringsrapportRekvirent Load(string xmlFile)
        {
            // Load reads from a file path and Parse from an XML string; both return an instance
            // typed as this class.
            return FmTypedServices.Load<UtleveringsrapportRekvirent>(xmlFile);
        }

        public static UtleveringsrapportRekvirent Parse(string xml)
        {
            return FmTypedServices.Parse<UtleveringsrapportRekvirent>(xml);
        }

        public override XTypedElement Clone()
        {
            // Copies through the shared helper so the copy keeps this class as its type.
            return FmTypedServices.CloneXTypedElement<UtleveringsrapportRekvirent>(this);
        }

        private static void BuildElementDictionary()
        {
            // Each name must match the one its property uses, namespace included; for example the
            // m6-qualified Papirresept maps to bool. Adding the same name twice would make
            // Dictionary.Add throw inside the static constructor.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReferanseM10", "http://www.kith.no/xmlstds/eresept/m6/2013-10-08"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m6/2013-10-08"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RekvirentPapir", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the library's default content model instead of a sequence naming the four
            // children in order.
            return ContentModelEntity.Default;
        }
    }
}
