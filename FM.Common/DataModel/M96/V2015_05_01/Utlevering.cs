/*
 * Wraps an XElement as a typed record of one dispensed product, whose six child elements in the
 * 2015-05-01 m96 namespace are read and written through LINQ to XSD base calls rather than kept in
 * fields. Each scalar getter finds its child by XName and parses the text against an XML Schema
 * built-in datatype, and each setter writes back through SetElement with that same datatype. The
 * static constructor creates the element dictionary, fills it through BuildElementDictionary, and
 * then builds the sequence content model. Both shared tables are exposed only through explicit
 * IXMetaData members. DatoSisteUtlevering reads the same child as TidspunktSisteUtlevering but
 * parses the raw text itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.M96.V2015_05_01
{
    using VALMEBEX = global::FM;
    /// <summary>
    /// One dispensed product with package size, quantities and time of the latest dispensing. It is
    /// only used as a fragment inside a list entry.
    /// </summary>
    public class Utlevering : XTypedElement, IXMetaData
    {
        /// <summary>
        /// The conversion attaches the typed view to the XElement passed in through the
        /// VALMEBEX-aliased type manager, so later setters on the result edit that same element.
        /// </summary>
        public static explicit operator Utlevering(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Utlevering>(xe, VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }


        /// <summary>
        /// An instance made here starts with no children, so the decimal and DateTime getters have
        /// nothing to parse until their elements are set.
        /// </summary>
        public Utlevering() : base()
        {
        }

        public string Varenr
        {
            get
            {
                // The child is found by its exact local name and namespace, so an element with the
                // same name in another namespace is not seen.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                // The value is written as xs:string text, and the new child is placed where the
                // sequence content model puts Varenr.
                base.SetElement(XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string NavnFormStyrke
        {
            get
            {
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public PQ Pakningsstr
        {
            get
            {
                // The cast runs PQ's explicit conversion from XElement, which wraps the child as a
                // typed object instead of parsing it into a simple value.
                return (PQ)base.GetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"));
            }
            set
            {
                // No datatype is passed here because PQ is a complex element rather than simple
                // text.
                base.SetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value);
            }
        }

        /// <summary>
        /// Non-nullable, so reading it when the element is missing cannot return an empty value. A
        /// decimal is used because package counts may be fractional, such as 1.5.
        /// </summary>
        public decimal AntallPakningerUtlevertTotalt
        {
            get
            {
                // The text is parsed as xs:decimal, so a value such as "2.5" reads as 2.5, while
                // text that is not a valid decimal throws.
                return XTypedServices.ParseValue<decimal>(base.GetElement(XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }

        /// <summary>
        /// Quantity from the latest dispensing alone, against the running total in
        /// AntallPakningerUtlevertTotalt. Also non-nullable.
        /// </summary>
        public decimal AntallPakningerUtlevertSiste
        {
            get
            {
                // For example, after three dispensings of one pack each, this holds 1 and
                // AntallPakningerUtlevertTotalt holds 3.
                return XTypedServices.ParseValue<decimal>(base.GetElement(XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Decimal).Datatype);
            }
        }

        /// <summary>
        /// Parsed as xs:dateTime through the schema datatype. The element is required for this
        /// getter to yield a value.
        /// </summary>
        public System.DateTime TidspunktSisteUtlevering
        {
            get
            {
                return XTypedServices.ParseValue<System.DateTime>(base.GetElement(XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
            // The setter formats the DateTime through the same xs:dateTime datatype that the
            // getter parses with.
            set
            {
                base.SetElement(XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.DateTime).Datatype);
            }
        }

        /// <summary>
        /// This table is shared by every instance and filled once in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Because this is an explicit interface implementation, the table is reachable only
        /// through IXMetaData, where the library looks up the type that belongs to each child name.
        /// </summary>
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return Utlevering.localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // This is the name and namespace the type reports for its own element.
                return XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // With Fragment origin the class has no Load, Parse or Save of its own, unlike a
                // global element type.
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                // This must be the same manager instance as in the conversion operator, so that
                // child wrappers are created consistently.
                return VALMEBEX.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        public override XTypedElement Clone()
        {
            // The generic call gives the copy the type Utlevering.
            return XTypedServices.CloneXTypedElement<Utlevering>(this);
        }

        /// <summary>
        /// This method must run only once and only after the dictionary exists, because a second
        /// run would repeat each Add and throw on the duplicate key.
        /// </summary>
        static void BuildElementDictionary()
        {
            // There are six entries, in the same order as the content model, and each type matches
            // its property: PQ for the complex child, and decimal and DateTime for the parsed
            // ones.
            Utlevering.localElementDictionary.Add(XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(string));
            Utlevering.localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(string));
            Utlevering.localElementDictionary.Add(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(PQ));
            Utlevering.localElementDictionary.Add(XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(decimal));
            Utlevering.localElementDictionary.Add(XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(decimal));
            Utlevering.localElementDictionary.Add(XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"), typeof(System.DateTime));
        }

        /// <summary>
        /// The dictionary must be created before it is filled, and the sequence model sets the
        /// child element order used when writing.
        /// </summary>
        static Utlevering()
        {
            Utlevering.localElementDictionary = new Dictionary<XName, Type>();
            Utlevering.BuildElementDictionary();
            // For example, assigning TidspunktSisteUtlevering first and Varenr afterwards still
            // writes Varenr as the first child, because each child is placed by its position in
            // this sequence.
            Utlevering.contentModel = new SequenceContentModelEntity(
                 new ContentModelEntity[]
                {
                    new NamedContentModelEntity(XName.Get("Varenr", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                    new NamedContentModelEntity(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                    new NamedContentModelEntity(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                    new NamedContentModelEntity(XName.Get("AntallPakningerUtlevertTotalt", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                    new NamedContentModelEntity(XName.Get("AntallPakningerUtlevertSiste", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")),
                    new NamedContentModelEntity(XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01"))});
        }

        /// <summary>
        /// This field has no initializer, so it stays null until the static constructor assigns it;
        /// that is why its declaration below the constructor does no harm.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        /// <summary>
        /// Every instance returns the one shared model, which the library consults when inserting
        /// children.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return Utlevering.contentModel;
        }
        /// <summary>
        /// Parses the raw text with DateTimeOffset and keeps the clock time as written in the XML,
        /// without converting it to local time. For example, "2015-06-01T10:00:00+02:00" gives
        /// 10:00. This can differ from TidspunktSisteUtlevering, which parses through the schema
        /// datatype. Throws when the element is missing.
        /// </summary>
        public DateTime DatoSisteUtlevering =>
            DateTimeOffset.Parse(this.GetElement(XName.Get("TidspunktSisteUtlevering", "http://www.kith.no/xmlstds/eresept/m96/2015-05-01")).Value).DateTime;
    }
}
