/*
 * Wraps an epjapi element holding two string children, Brukernavn and SessionId, each read and
 * written through the xs:string datatype. A static constructor fills a shared name-to-type
 * dictionary and a two-step sequence content model before any instance is used. The IXMetaData
 * members expose those shared objects, the schema name and the type manager to the Xml.Schema.Linq
 * runtime. An instance either starts empty or is obtained by casting an existing XElement.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    #pragma warning disable 1591

    public class typeCallback : XTypedElement, IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Produces a typed view of the given XElement through this namespace's type manager.
        /// </summary>
        public static explicit operator typeCallback(XElement xe) {
            return XTypedServices.ToXTypedElement<typeCallback>(xe, FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary is filled before the content model is built. Both are static, so this
        /// work happens once, not per instance.
        /// </summary>
        static typeCallback() {
            BuildElementDictionary();

            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        }

        public typeCallback() {
        }

        public string Brukernavn {
            get {
                // Finds the Brukernavn child by its qualified name and parses its text as
                // xs:string.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string SessionId {
            get {
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes SessionId using the same xs:string datatype that its getter reads with.
                this.SetElement(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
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
                return XName.Get("typeCallback", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
            // Returns a new typeCallback produced by the shared clone service.
            return XTypedServices.CloneXTypedElement<typeCallback>(this);
        }

        private static void BuildElementDictionary() {
            // Add rejects duplicate keys, so each name appears exactly once here and this method
            // must not run twice.
            localElementDictionary.Add(XName.Get("Brukernavn", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
            localElementDictionary.Add(XName.Get("SessionId", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
