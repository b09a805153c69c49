/*
 * Types the content of a single entry, typeEnkeltoppforing, as an ordered set of six children.
 * These are an expiry date, an InngarMultidose code, a free-text note, a medical assessment, an
 * optional stop (Seponering) and the responsible prescriber (Forskriver). Each property finds its
 * child by qualified name on the wrapped XElement. It then converts that child with a built-in
 * schema datatype or with the child type's explicit cast. Because its TypeOrigin is Fragment, it
 * has no Load, Parse or Save helpers of its own. It is reached by casting an XElement and is
 * filled once per type by the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
#pragma warning disable 436

namespace FM.Common.DataModel.M25.V2010_05_01
{
    /// <summary>
    /// (AUTO-GENERATED: XTypedElement)
    /// Ingen dokumentasjon tilgjengelig.
    /// </summary>
    public class typeEnkeltoppforing : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Wraps an existing XElement as this type through the shared type manager; this is the
        /// only way in that is shown, since the type has no Load or Parse.
        /// </summary>
        public static explicit operator typeEnkeltoppforing(XElement xe)
        {
            return XTypedServices.ToXTypedElement<typeEnkeltoppforing>(xe, LinqToXsdTypeManager.Instance);
        }

        #region Debugger Support and IXMetaData members

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            [DebuggerStepThrough()]
            get { return XName.Get("typeEnkeltoppforing", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"); }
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
            // Fragment marks this as a schema type rather than a top-level element, in contrast to
            // Forskriver and Seponering, which report Element and carry load and save helpers.
            get { return SchemaOrigin.Fragment; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

        static typeEnkeltoppforing()
        {
            // The map must exist before BuildElementDictionary fills it with Add.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();

            // The six children must keep this sequence: Utlopsdato, InngarMultidose, Merknad,
            // MedisinskVurdering, Seponering, Forskriver.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
	new NamedContentModelEntity(XName.Get("Utlopsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("MedisinskVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"))
});
        }

        #endregion

        #region Easy Clone
        /// <summary>
        /// Returns cloned instance of this object.
        /// </summary>
        /// <returns>The new clone of this instance.</returns>
        public override XTypedElement Clone()
        {
            // Returns a new typed typeEnkeltoppforing rather than this instance.
            return XTypedServices.CloneXTypedElement<typeEnkeltoppforing>(this);
        }
        #endregion

    #region Simple Type and Complex Type support

        public System.DateTime Utlopsdato
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("Utlopsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // Uses xs:date rather than xs:dateTime, so the value is written and read as a date
                // only, with no time of day.
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                    base.SetElement(XName.Get("Utlopsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

    #endregion

    #region Local element support
        /// <summary>
        ///Ingen dokumentasjon tilgjengelig.
        /// </summary>
        public FM.Common.DataModel.Stds.CS InngarMultidose
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // The child is converted by CS's explicit operator, the same one used for
                // Seponering.Arsak and typeSisteUtlevering.Ompakkingsgrunn.
                return (FM.Common.DataModel.Stds.CS )xe;
            }
            set
            {
                    base.SetElement(XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
    #endregion

    #region Simple Type and Complex Type support

        public System.String Merknad
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // Reads the Merknad child of this entry through xs:string; Seponering has its own
                // Merknad child with the same qualified name under a different parent.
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
        ///Kontrolltype som gjør medisinsk vurdering av dosering og behandlingsplan.
        /// <div>
        /// Den medisinske vurderingen anbefaler endringer i (del av) doseringsplanen, Anbefalingen kan være et forslag til behandling som kan strykes eller aksepteres. Forskriveren aksepterer og går til handling som kan  strykes eller aksepteres. Forskriveren aksepterer og går til handling.
        /// </div>
        /// </summary>
        public MedisinskVurdering MedisinskVurdering
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("MedisinskVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // The cast relies on MedisinskVurdering's explicit conversion from XElement, which
                // plays the same role as the one in Forskriver.
                return (MedisinskVurdering )xe;
            }
            set
            {
                    base.SetElement(XName.Get("MedisinskVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
        /// <summary>
        ///Kontrolltype som gjør det mulig å seponere en enkeltoppføring.
        /// </summary>
        public Seponering Seponering
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // Goes through Seponering's explicit operator, so the result is a typed view over
                // this entry's own child element.
                return (Seponering )xe;
            }
            set
            {
                    base.SetElement(XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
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
                // The cast names the Forskriver class, not this property of the same name, and
                // goes through that class's explicit operator.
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
            // Keys must be unique because Add throws on a repeat, and they must match the names
            // used in the content model and in the properties.
            localElementDictionary.Add(XName.Get("Utlopsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("InngarMultidose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
            localElementDictionary.Add(XName.Get("Merknad", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("MedisinskVurdering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(MedisinskVurdering));
            localElementDictionary.Add(XName.Get("Seponering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(Seponering));
            localElementDictionary.Add(XName.Get("Forskriver", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(Forskriver));
        }
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
