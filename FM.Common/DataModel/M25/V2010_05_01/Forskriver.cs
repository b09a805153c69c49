/*
 * Wraps a Forskriver XML element in the m25 namespace as a typed object over the underlying
 * XElement, with one child Helseperson taken from the separate m1 namespace. The static
 * constructor fills the shared per-type metadata once, before any instance is used: the
 * child-name-to-type map and the one-item sequence content model. The LinqToXsd runtime reads both
 * through the explicit IXMetaData members. Instances come from the explicit XElement cast, Load or
 * Parse. They are written back out through Save.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
#pragma warning disable 436

namespace FM.Common.DataModel.M25.V2010_05_01
{
    /// <summary>
    /// (AUTO-GENERATED: XTypedElement)
    /// Kontrolltype som relaterer ansvarlig forskriver til en enkeltoppføring eller seponering. <div>Dersom registrert, identifiserer TIN i Helseperson forskriveren som har ansvaret for å utstede enkeltoppføringen. Når den er registrert i forbindelse med seponering, identifiserer TIN i Helseperson den person som er ansvarlig for seponeringen.</div>
    /// </summary>
    public class Forskriver : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Wraps an existing XElement as a typed Forskriver through the shared type manager, so the
        /// typed view and the element share one tree; Seponering and typeEnkeltoppforing use this
        /// cast to turn a child element into a Forskriver.
        /// </summary>
        public static explicit operator Forskriver(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Forskriver>(xe, LinqToXsdTypeManager.Instance);
        }

        #region Debugger Support and IXMetaData members

        /// <summary>
        /// Static and shared by all instances: maps each allowed child XName to the CLR type used
        /// to wrap it; filled only by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// The qualified name must match the element name in the m25 namespace that other types
        /// look up, or typed conversion will not line up with the XML.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            [DebuggerStepThrough()]
            get { return XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        /// <summary>
        /// Static ordered description of the allowed children, handed to the runtime by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Element; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

        static Forskriver()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();

            // A one-entry sequence: the only child is Helseperson, and its namespace is m1 rather
            // than this type's m25 namespace.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
	new NamedContentModelEntity(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"))
});
        }

        #endregion

        #region easy load/save methods
        /// <summary>
        /// All Save overloads write the untyped XElement that this object wraps, so edits made
        /// through the typed properties are included.
        /// </summary>
        public void Save(String xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Declared new to hide the base class's static loader so that callers get a Forskriver
        /// without casting.
        /// </summary>
        public static new Forskriver Load(String xmlFile)
        {
            return XTypedServices.Load<Forskriver>(xmlFile);
        }

        public static new Forskriver Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Forskriver>(xmlFile);
        }

        public static new  Forskriver Parse(String xml)
        {
            return XTypedServices.Parse<Forskriver>(xml);
        }
        #endregion

        #region Easy Clone
        /// <summary>
        /// Returns cloned instance of this object.
        /// </summary>
        /// <returns>The new clone of this instance.</returns>
        public override XTypedElement Clone()
        {
            // Returns a new typed Forskriver rather than this instance.
            return XTypedServices.CloneXTypedElement<Forskriver>(this);
        }
        #endregion

    #region Local element support
        public FM.Common.DataModel.M1.V2010_05_01.Helseperson Helseperson
        {
            get
            {
                // The lookup uses the m1 namespace; a Helseperson child written in the m25
                // namespace would not be found here.
                XElement xe = base.GetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"));
                return (FM.Common.DataModel.M1.V2010_05_01.Helseperson )xe;
            }
            set
            {
                    base.SetElement(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), value);
            }
        }
        #endregion

        private static void BuildElementDictionary()
        {
            // Registers the single child type; its name and namespace must match the content model
            // and the property above.
            localElementDictionary.Add(XName.Get("Helseperson", "http://www.kith.no/xmlstds/eresept/m1/2010-05-01"), typeof(FM.Common.DataModel.M1.V2010_05_01.Helseperson));
        }
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
