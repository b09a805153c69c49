/*
 * Wraps an element in the epjapi namespace as a typed object whose properties read and write three
 * child elements in place: Type as a CV, Verdi as a PQ, and Tidsstempel parsed as xs:dateTime. The
 * static constructor runs once per process. It fills a shared name-to-type dictionary and builds a
 * sequence content model. The IXMetaData members hand these shared objects, the schema name and
 * the namespace's type manager to the Xml.Schema.Linq runtime. Instances come from the
 * parameterless constructor or from casting an existing XElement.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    #pragma warning disable 1591

    public class Maling : XTypedElement, IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Binds the given XElement to this namespace's type manager, so later property access acts
        /// on that element's own children.
        /// </summary>
        public static explicit operator Maling(XElement xe) {
            return XTypedServices.ToXTypedElement<Maling>(xe, FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Static field initializers run before this body, so the dictionary already exists when
        /// BuildElementDictionary adds to it.
        /// </summary>
        static Maling() {
            BuildElementDictionary();

            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Verdi", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), 
                new NamedContentModelEntity(XName.Get("Tidsstempel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        }

        public Maling() {
        }

        public FM.Common.DataModel.Stds.CV Type {
            get {
                // Looks up the Type child by its qualified name and casts the result of GetElement
                // to CV.
                return (FM.Common.DataModel.Stds.CV)this.GetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set {
                this.SetElement(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        public FM.Common.DataModel.Stds.PQ Verdi {
            get {
                return (FM.Common.DataModel.Stds.PQ)this.GetElement(XName.Get("Verdi", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set {
                this.SetElement(XName.Get("Verdi", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }

        public System.DateTime Tidsstempel {
            get {
                // Reads the child's text with the xs:dateTime datatype. The setter writes with the
                // same datatype, so a value set here reads back in the same form.
                return XTypedServices.ParseValue<System.DateTime>(this.GetElement(XName.Get("Tidsstempel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set {
                this.SetElement(XName.Get("Tidsstempel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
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
                return XName.Get("Maling", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
            // Goes through the shared clone service with Maling as the type argument, so the copy
            // is typed as Maling, not as the base type.
            return XTypedServices.CloneXTypedElement<Maling>(this);
        }

        private static void BuildElementDictionary() {
            // Dictionary.Add throws on a repeated key, so this may run only once; the static
            // constructor is its only caller.
            localElementDictionary.Add(XName.Get("Type", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("Verdi", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.PQ));
            localElementDictionary.Add(XName.Get("Tidsstempel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(System.DateTime));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
