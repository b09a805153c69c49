/*
 * Holds the parsed XDocument and the typed root object for the M9NA3 document wrapper; the
 * property exposes that root as M9NA3, or null when the root is another typed element.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.M9NA3.V2016_06_06 {
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;


    
    
    public partial class XRootNamespace {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;

        public M9NA3 M9NA3 {
            get {
                return rootObject as M9NA3;
            }
        }
    }
}
