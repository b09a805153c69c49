/*
 * Wraps a Seponering element, the stop of a single entry, as a typed object over an XElement. It
 * has four children in a fixed order: a date-time Tidspunkt, an Arsak code, a free-text Merknad
 * and a nested Forskriver. Each property reads or writes its child by qualified name on the
 * wrapped element. Simple values pass through the built-in XML Schema datatypes, and complex
 * children pass through their typed wrappers. The static constructor builds the shared
 * name-to-type map and the ordered content model once per type. It can be created by casting an
 * XElement, by Load or by Parse, and written out by Save.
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
    /// Kontrolltype som gjør det mulig å seponere en enkeltoppføring.
    /// </summary>
    public class Seponering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Views an existing element as a Seponering without copying it;
        /// typeEnkeltoppforing.Seponering uses this cast to return its child.
        /// </summary>
        public static explicit operator Seponering(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Seponering>(xe, LinqToXsdTypeManager.Instance);
        }

        #region Debugger Support and IXMetaData members

        /// <summary>
        /// Shared by all Seponering instances; keys are the four child names in the m25 namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            [DebuggerStepThrough()]
            get { return XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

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

        static Seponering()
        {
            // Create the map first, because BuildElementDictionary only calls Add and would fail
            // on an unset field.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();

            // The sequence gives the order of the children, which must stay Tidspunkt, Arsak,
            // Merknad, Forskriver to match the schema element.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
	new NamedContentModelEntity(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"))
});
        }

        #endregion

        #region easy load/save methods
        /// <summary>
        /// Each Save overload serialises the wrapped untyped element, so it includes whatever the
        /// properties have set on it.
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
        /// The static new Load and Parse methods hide the base versions so that they return a typed
        /// Seponering directly.
        /// </summary>
        public static new Seponering Load(String xmlFile)
        {
            return XTypedServices.Load<Seponering>(xmlFile);
        }

        public static new Seponering Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Seponering>(xmlFile);
        }

        public static new  Seponering Parse(String xml)
        {
            return XTypedServices.Parse<Seponering>(xml);
        }
        #endregion

        #region Easy Clone
        /// <summary>
        /// Returns cloned instance of this object.
        /// </summary>
        /// <returns>The new clone of this instance.</returns>
        public override XTypedElement Clone()
        {
            // Produces a separate typed Seponering rather than returning this one.
            return XTypedServices.CloneXTypedElement<Seponering>(this);
        }
        #endregion

    #region Simple Type and Complex Type support

        public System.DateTime Tidspunkt
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // Parsed as xs:dateTime, so the time of day is kept, unlike the date-only fields
                // in typeEnkeltoppforing and typeSisteUtlevering.
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            set
            {
                    base.SetElement(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

    #endregion

    #region Local element support
        public FM.Common.DataModel.Stds.CS Arsak
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // The child element is turned into a CS by that type's explicit conversion from
                // XElement.
                return (FM.Common.DataModel.Stds.CS )xe;
            }
            set
            {
                    base.SetElement(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
    #endregion

    #region Simple Type and Complex Type support

        public System.String Merknad
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // Read and written through the xs:string datatype, so the text is taken from the
                // Merknad child as it stands.
                return XTypedServices.ParseValue<System.String>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                    base.SetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

    #endregion

    #region Local element support
        /// <summary>
        ///Kontrolltype som relaterer ansvarlig forskriver til en enkeltoppføring eller seponering.
        /// <div>
        /// Dersom registrert, identifiserer TIN i Helseperson forskriveren som har ansvaret for å utstede enkeltoppføringen. Når den er registrert i forbindelse med seponering, identifiserer TIN i Helseperson den person som er ansvarlig for seponeringen.
        /// </div>
        /// </summary>
        public Forskriver Forskriver
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // Here the name Forskriver in the cast refers to the Forskriver class, not to this
                // property of the same name, so the cast uses Forskriver's explicit operator.
                return (Forskriver )xe;
            }
            set
            {
                    base.SetElement(XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
    #endregion

        private static void BuildElementDictionary()
        {
            // Each key may be added only once, since Dictionary.Add throws on a repeated key; keep
            // these names in step with the content model and the properties.
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Arsak", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(Forskriver));
        }
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
