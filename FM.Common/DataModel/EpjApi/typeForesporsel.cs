/*
 * Wraps an epjapi element with a single child, LoginInfo, which is itself a typed element. The
 * static constructor registers that child's name and type in a shared dictionary and builds a
 * one-entry sequence content model. The IXMetaData members pass these, the schema name and the
 * type manager to the Xml.Schema.Linq runtime.
 */
namespace FM.Common.DataModel.EpjApi {
    using System.Diagnostics;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    #pragma warning disable 1591

    public class typeForesporsel : XTypedElement, IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator typeForesporsel(XElement xe) {
            return XTypedServices.ToXTypedElement<typeForesporsel>(xe, FM.Common.DataModel.EpjApi.LinqToXsdTypeManager.Instance);
        }

        static typeForesporsel() {
            BuildElementDictionary();

            // A sequence with one named entry, LoginInfo.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")));
        }

        public typeForesporsel() {
        }

        public LoginInfo LoginInfo {
            get {
                // Casts the child returned for LoginInfo to the LoginInfo type.
                return (LoginInfo)this.GetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"));
            }
            set {
                this.SetElement(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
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
                return XName.Get("typeForesporsel", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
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
            // Produces a new typeForesporsel copy through the shared clone service.
            return XTypedServices.CloneXTypedElement<typeForesporsel>(this);
        }

        private static void BuildElementDictionary() {
            // Runs once from the static constructor; a second call would throw on the duplicate
            // key.
            localElementDictionary.Add(XName.Get("LoginInfo", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.EpjApi.LoginInfo));
        }

        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
