/*
 * Wraps an epjapi element carrying three children: Returkode as an xs:int, plus Feilmelding and
 * InternFeilmelding as xs:string. Returkode is exposed as a nullable int whose getter checks for
 * the child element before parsing it. The static constructor fills a shared name-to-type
 * dictionary and a sequence content model that fixes the order Returkode, Feilmelding,
 * InternFeilmelding. The IXMetaData members hand these, the schema name and the type manager to
 * the Xml.Schema.Linq runtime.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    #pragma warning disable 1591

    public class typeSvar : XTypedElement, IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Returns a typed view over the given XElement, bound to this namespace's type manager.
        /// </summary>
        public static explicit operator typeSvar(XElement xe) {
            return XTypedServices.ToXTypedElement<typeSvar>(xe, FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance);
        }

        static typeSvar() {
            BuildElementDictionary();

            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        }

        public typeSvar() {
        }

        public int? Returkode {
            get {
                // Fetched once into a local so the same lookup serves both the null check and the
                // parse.
                var e = this.GetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
                // An absent Returkode child yields null instead of being parsed. For example, with
                // no child the result is null, while a child with text 3 gives 3.
                if (e is null) return null;
                return XTypedServices.ParseValue<int>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set {
                // Passes the nullable value together with the xs:int datatype that the getter
                // parses with.
                this.SetElement(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        public string Feilmelding {
            get {
                // Parses the Feilmelding child as xs:string.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string InternFeilmelding {
            get {
                // Parses InternFeilmelding the same way, looked up by its own qualified name.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("typeSvar", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone() {
            // Produces a new typeSvar through the shared clone service.
            return XTypedServices.CloneXTypedElement<typeSvar>(this);
        }

        private static void BuildElementDictionary() {
            // The three Add calls run once from the static constructor; repeating them would throw
            // on duplicate keys.
            localElementDictionary.Add(XName.Get("Returkode", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(int));
            localElementDictionary.Add(XName.Get("Feilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("InternFeilmelding", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
