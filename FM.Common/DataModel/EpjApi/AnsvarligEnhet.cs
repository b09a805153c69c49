/*
 * Wraps the XML element AnsvarligEnhet from the epjapi schema namespace as a typed LINQ to XSD
 * object whose content is a sequence of a single Organisation child from the msghead namespace.
 * The static constructor fills the shared element dictionary and content model once per type, and
 * the IXMetaData members hand them to the library. The Organisation property reads and writes that
 * child through the base class. An explicit cast turns a plain XElement into this type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Diagnostics;
using System.Xml.Serialization;
using Xml.Schema.Linq;
namespace FM.Common.DataModel.EpjApi
{
    public class AnsvarligEnhet : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Conversion goes through the shared LinqToXsdTypeManager, the same manager that
        /// TypeManager returns.
        /// </summary>
        public static explicit operator AnsvarligEnhet (XElement xe)
        {
             return xe.ToXTypedElement<AnsvarligEnhet>(LinqToXsdTypeManager.Instance);
        }

        static AnsvarligEnhet()
        {
            // Runs before the content model is built, so both static members are ready before any
            // instance uses them.
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"))
            });
        }

        public AnsvarligEnhet()
        {
        }
        
        public FM.Common.DataModel.MsgHead.V2006_05_24.Organisation Organisation {
            get {
                XElement x = GetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"));
                // Uses Organisation's own explicit conversion from XElement to get the typed
                // child.
                return (FM.Common.DataModel.MsgHead.V2006_05_24.Organisation)x;
            }
            set {
                SetElement(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("AnsvarligEnhet", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2013-03-12");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Library;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return this.CloneXTypedElement<AnsvarligEnhet>();
        }

        private static void BuildElementDictionary()
        {
            // Keeps the same name and namespace as the property and the content model, so all
            // three refer to one child element.
            localElementDictionary.Add(XName.Get("Organisation", "http://www.kith.no/xmlstds/msghead/2006-05-24"), typeof(FM.Common.DataModel.MsgHead.V2006_05_24.Organisation));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
