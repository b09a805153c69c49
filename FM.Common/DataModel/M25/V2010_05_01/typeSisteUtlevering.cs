/*
 * Types the record of the most recent dispensing, typeSisteUtlevering. Its children, in a fixed
 * sequence, are three date-only values (dispensing date, first dose, last dose) and an optional
 * Ompakkingsgrunn code. The date properties go through the xs:date datatype when read and written,
 * and the code goes through CS's explicit cast. The shared per-type metadata is built once in the
 * static constructor. This is a Fragment type with no Load, Parse or Save of its own, so it is
 * obtained by casting an XElement.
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
    /// Datatype som dokumenterer når en eller flere enkeltoppføringer ble utlevert på apotek og eventuell ompakkingsgrunn.
    /// </summary>
    public class typeSisteUtlevering : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
        /// <summary>
        /// Gives a typed view of an existing XElement through the shared type manager; with no Load
        /// or Parse here, this is how an instance is obtained.
        /// </summary>
        public static explicit operator typeSisteUtlevering(XElement xe)
        {
            return XTypedServices.ToXTypedElement<typeSisteUtlevering>(xe, LinqToXsdTypeManager.Instance);
        }

        #region Debugger Support and IXMetaData members

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            [DebuggerStepThrough()]
            get { return XName.Get("typeSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"); }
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
            // Fragment, like typeEnkeltoppforing, marks this as a schema type, so there are no
            // load or save helpers on this class.
            get { return SchemaOrigin.Fragment; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

        static typeSisteUtlevering()
        {
            // The map is created before BuildElementDictionary, which adds entries to it and would
            // fail if the field were still unset.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();

            // The sequence gives the order of the children: Utleveringsdato, DatoForsteDose,
            // DatoSisteDose, then Ompakkingsgrunn.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
	new NamedContentModelEntity(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01")),
	new NamedContentModelEntity(XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"))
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
            // Returns a new typed copy rather than this instance.
            return XTypedServices.CloneXTypedElement<typeSisteUtlevering>(this);
        }
        #endregion

    #region Simple Type and Complex Type support

        public System.DateTime Utleveringsdato
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // Read as xs:date, so only the date part is taken from the text; the same holds
                // for the two dose dates below.
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                    base.SetElement(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>
        /// Same date-only conversion as Utleveringsdato, applied to the DatoForsteDose child.
        /// </summary>
        public System.DateTime DatoForsteDose
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                    base.SetElement(XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

        /// <summary>
        /// Same date-only conversion, applied to the DatoSisteDose child.
        /// </summary>
        public System.DateTime DatoSisteDose
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                return XTypedServices.ParseValue<System.DateTime>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                    base.SetElement(XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

    #endregion

    #region Local element support
        /// <summary>
        ///Ingen dokumentasjon tilgjengelig.
        /// </summary>
        public FM.Common.DataModel.Stds.CS Ompakkingsgrunn
        {
            get
            {
                XElement xe = base.GetElement(XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"));
                // The child element is converted by CS's explicit operator, as for the other
                // code-valued children in this namespace.
                return (FM.Common.DataModel.Stds.CS )xe;
            }
            set
            {
                    base.SetElement(XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), value);
            }
        }
    #endregion

        private static void BuildElementDictionary()
        {
            // Each name is added once, since Add throws on a duplicate; the three DateTime entries
            // share one CLR type, but in the XML they are date-only values.
            localElementDictionary.Add(XName.Get("Utleveringsdato", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("DatoForsteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("DatoSisteDose", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Ompakkingsgrunn", "http://www.kith.no/xmlstds/eresept/m25/2010-05-01"), typeof(FM.Common.DataModel.Stds.CS));
        }
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
