/*
 * Maps an m28 message element with two children in order: an AktivFra date, and a Multidoselege
 * element that belongs to the m274 namespace rather than the m28 one. It follows the same pattern
 * as Multidoseapotek. A static constructor builds a shared name-to-type dictionary and a sequence
 * content model, and IXMetaData hands them and the MsgHead.V2006_05_24 type manager to the
 * LinqToXsd base class. The cast, Load, Parse, Save and Clone delegate to
 * FmTypedParsing.FmTypedServices, and the class also implements IMessage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Diagnostics;
using Xml.Schema.Linq;
using FM.Common.DataModel;

namespace FM.Common.DataModel.M28.V2012_06_11
{

    public class M28 : XTypedElement, IXMetaData, IMessage
    {
        /// <summary>
        /// Keyed by qualified names, so the Multidoselege child is found only under its m274
        /// namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator M28(XElement xe)
        {
            return FmTypedParsing.FmTypedServices.ToXTypedElement<M28>(xe, MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static M28()
        {
            // The dictionary is created before BuildElementDictionary fills it; swapping these two
            // lines would hit a null field.
            M28.localElementDictionary = new System.Collections.Generic.Dictionary<XName, Type>();
            M28.BuildElementDictionary();
            // The second name uses the m274 namespace; the dictionary, the content model and the
            // property must all use that same qualified name, or lookups by name will not match.
            M28.contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("AktivFra", "http://www.kith.no/xmlstds/eresept/m28/2012-06-11")),
                new NamedContentModelEntity(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11")),
            });
        }
        public M28() : base()
        {
        }

        public global::System.DateTime AktivFra
        {
            get
            {
                // AktivFra is a plain DateTime read as xs:date with no absence check, unlike the
                // nullable AktivTil in Multidoseapotek.
                return FmTypedParsing.FmTypedServices.ParseValue<global::System.DateTime>(this.GetElement(XName.Get("AktivFra", "http://www.kith.no/xmlstds/eresept/m28/2012-06-11")), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("AktivFra", "http://www.kith.no/xmlstds/eresept/m28/2012-06-11"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Date).Datatype);
            }
        }

        public M274.V2012_06_11.Multidoselege Multidoselege
        {
            get
            {
                // The child's type comes from M274.V2012_06_11, so this message nests an element
                // defined by the other schema.
                return (M274.V2012_06_11.Multidoselege)this.GetElement(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"));
            }
            set
            {
                this.SetElement(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), value);
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return M28.localElementDictionary;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The message's own name is in the m28 namespace, even though one of its children
                // is in m274.
                return XName.Get("M28", "http://www.kith.no/xmlstds/eresept/m28/2012-06-11");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reported as LocalUse, whereas Multidoseapotek reports Element.
                return SchemaOrigin.LocalUse;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // The shared MsgHead type manager, also passed by the explicit cast above.
                return MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Writes only the underlying element, not a surrounding document.
            FmTypedParsing.FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            FmTypedParsing.FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            FmTypedParsing.FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static M28 Load(string xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<M28>(xmlFile);
        }

        public static M28 Load(TextReader xmlFile)
        {
            return FmTypedParsing.FmTypedServices.Load<M28>(xmlFile);
        }

        public static M28 Parse(string xml)
        {
            return FmTypedParsing.FmTypedServices.Parse<M28>(xml);
        }

        public override XTypedElement Clone()
        {
            return FmTypedParsing.FmTypedServices.CloneXTypedElement<M28>(this);
        }

        private static void BuildElementDictionary()
        {
            M28.localElementDictionary.Add(XName.Get("AktivFra", "http://www.kith.no/xmlstds/eresept/m28/2012-06-11"), typeof(global::System.DateTime));
            // Add throws on a duplicate key, which would make the static constructor fail and
            // leave M28 unusable.
            M28.localElementDictionary.Add(XName.Get("Multidoselege", "http://www.kith.no/xmlstds/eresept/m274/2012-06-11"), typeof(M274.V2012_06_11.Multidoselege));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return M28.contentModel;
        }
    }
}
