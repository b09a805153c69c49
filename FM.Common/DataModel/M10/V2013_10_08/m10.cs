/*
 * Typed LINQ to XSD wrappers for the Utleveringsrapport message element and its repeated Egenandel
 * child. Each property reads or writes one child element of the underlying XElement through
 * GetElement and SetElement, and simple values are converted with built-in XML Schema datatypes
 * (boolean, string, date). Each static constructor fills a name-to-type dictionary and a sequence
 * content model, and the IXMetaData members hand these, with the shared MsgHead type manager, to
 * the LINQ to XSD runtime. Instances come from the default constructor, an explicit cast from
 * XElement, or the static Load and Parse methods, and are written back through the Save overloads,
 * all routed through FmTypedServices.
 */
namespace FM.Common.DataModel.M10.V2013_10_08
{


    using System;

    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.FmTypedParsing;
    using System.Diagnostics;

    /// <xs:documentation>Utleveringsrapport
    /// Purpose: This message type is used for the transfer of a
    /// Utleveringsrapport.</xs:documentation>
    public class Utleveringsrapport : XTypedElement, IXMetaData
    {

        /// <summary>
        /// Cached list view over the Egenandel children; it is created on the first get of the
        /// Egenandel property and reset to null when that property is set to null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Egenandel> EgenandelField;

        /// <summary>
        /// Shared by all instances; built once in the static constructor and returned unchanged by
        /// IXMetaData.GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Maps each child element's qualified name to the CLR type used for it; keys must carry
        /// the exact namespace, since Utlevering and RekvirentPapir sit in a different namespace
        /// from the other six children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> localElementDictionary;
        /// <summary>
        /// Defines an explicit conversion of an <see cref="T:System.Xml.Linq.XElement" /> to a XTypedElement object.
        /// </summary>
        /// <param name="xe">
        /// The <see cref="T:System.Xml.Linq.XElement" /> that contains the LINQ to XML tree to output.
        /// </param>
        public static explicit operator Utleveringsrapport(System.Xml.Linq.XElement xe)
        {
            // Wraps the given XElement as a Utleveringsrapport using the MsgHead type manager, so
            // the conversion resolves through the same registry as every other member in this
            // file.
            return FmTypedServices.ToXTypedElement<Utleveringsrapport>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        static Utleveringsrapport()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it and would otherwise hit a null reference.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type>();
            // GetContentModel returns this sequence, so children are kept in schema order.
            BuildElementDictionary();
            // Eight named entries, one per typed property, from Utlevering first to RekvirentPapir
            // last; each name here must match its dictionary key, namespace included.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Kanselleringskode", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("ReservasjonRapportFastlege", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("PrisLegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("AnsattId", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("RekvirentPapir", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))});
        }

        /// <summary>
        /// Default constructor of Utleveringsrapport
        /// </summary>


        public Utleveringsrapport()
        {
        }

        public FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering Utlevering
        {
            get
            {
                // The XElement returned by GetElement is converted to the typed class by an
                // explicit cast.
                return ((FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering)(this.GetElement(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))));
            }
            set
            {
                // Element name and namespace must be the same as in the getter, or the value is
                // written to one child and read from another.
                this.SetElement(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
            }
        }

        /// <xs:documentation>Årsak til at resepten ikke er utlevert. Brukes når resepten er kansellert.</xs:documentation>

        public FM.Common.DataModel.Stds.CS Kanselleringskode
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CS)(this.GetElement(System.Xml.Linq.XName.Get("Kanselleringskode", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"))));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Kanselleringskode", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), value);
            }
        }

        /// <summary>
        /// Non-nullable, unlike Papirresept: the getter parses the element text as an XML Schema
        /// boolean and has no separate path for an absent element.
        /// </summary>
        public bool ReservasjonRapportFastlege
        {
            get
            {
                return FmTypedServices.ParseValue<bool>(this.GetElement(System.Xml.Linq.XName.Get("ReservasjonRapportFastlege", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("ReservasjonRapportFastlege", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Typed as the shared MO class from the Stds namespace, the same type used by
        /// Egenandel.BetaltEgenandel.
        /// </summary>
        public FM.Common.DataModel.Stds.MO PrisLegemiddelUtenMt
        {
            get
            {
                return ((FM.Common.DataModel.Stds.MO)(this.GetElement(System.Xml.Linq.XName.Get("PrisLegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"))));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("PrisLegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), value);
            }
        }

        /// <xs:documentation>Identifiserer ansatt på apoteket som signerte utleveringsrapporten.</xs:documentation>

        public string AnsattId
        {
            get
            {
                // Read and written with the XML Schema string datatype, so both directions use the
                // same conversion.
                return FmTypedServices.ParseValue<string>(this.GetElement(System.Xml.Linq.XName.Get("AnsattId", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("AnsattId", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// The list is built with this element and the Egenandel element name, so it works on this
        /// element's children of that name rather than on a detached collection.
        /// </summary>
        public System.Collections.Generic.IList<Egenandel> Egenandel
        {
            get
            {
                // Lazy creation: the first get builds the list view and later gets return the same
                // instance.
                if ((EgenandelField == null))
                {
                    EgenandelField = new Xml.Schema.Linq.XTypedList<Egenandel>(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"));
                }
                return EgenandelField;
            }
            set
            {
                // A null value touches only the cached field, not the XML; the next get builds a
                // fresh view over this element.
                if ((value == null))
                {
                    EgenandelField = null;
                    return;
                }
                // With no cached list, Initialize creates one bound to this element and fills it
                // from value.
                if ((EgenandelField == null))
                {
                    EgenandelField = Xml.Schema.Linq.XTypedList<Egenandel>.Initialize(this, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"));
                    return;
                }
                // With a list already cached, the new items are applied to it through
                // FmTypedServices.SetList instead of building a new view.
                FmTypedServices.SetList(EgenandelField, value);
            }
        }


        /// <summary>
        /// Nullable so an absent element can be told apart from false: a missing element gives
        /// null, and present text is parsed as an XML Schema boolean.
        /// </summary>
        public System.Nullable<bool> Papirresept
        {
            get
            {
                System.Xml.Linq.XElement x = this.GetElement(System.Xml.Linq.XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"));
                if ((x == null))
                {
                    return ((System.Nullable<bool>)(default(System.Nullable<bool>)));
                }
                return ((System.Nullable<bool>)(FmTypedServices.ParseValue<bool>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype)));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }

        /// <summary>
        /// Like Utlevering, this element lives in the utlevering namespace rather than the m10
        /// namespace used by the other children.
        /// </summary>
        public FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir RekvirentPapir
        {
            get
            {
                return ((FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir)(this.GetElement(System.Xml.Linq.XName.Get("RekvirentPapir", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"))));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("RekvirentPapir", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), value);
            }
        }
        /// <summary>
        /// Explicit interface members expose the static metadata to the type manager without adding
        /// public members to the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        /// <summary>
        /// Qualified name of the Utleveringsrapport element itself, in the m10 namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("Utleveringsrapport", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Xsd;
            }
        }

        /// <summary>
        /// Each member in this file resolves types through this same MsgHead type manager instance,
        /// although the elements belong to other namespaces.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// The Save overloads write Untyped, the plain XElement this wrapper sits over, so the
        /// output holds the current child elements.
        /// </summary>
        public void Save(string xmlFile) { FmTypedServices.Save(xmlFile, this.Untyped); }

        public void Save(System.IO.TextWriter tw) { FmTypedServices.Save(tw, this.Untyped); }

        public void Save(System.Xml.XmlWriter xmlWriter) { FmTypedServices.Save(xmlWriter, this.Untyped); }

        /// <summary>
        /// Load and Parse route through FmTypedServices with this class as the type argument,
        /// mirroring the explicit cast from XElement.
        /// </summary>
        public static Utleveringsrapport Load(string xmlFile) { return FmTypedServices.Load<Utleveringsrapport>(xmlFile); }

        public static Utleveringsrapport Load(System.IO.TextReader xmlFile) { return FmTypedServices.Load<Utleveringsrapport>(xmlFile); }

        public static Utleveringsrapport Parse(string xml) { return FmTypedServices.Parse<Utleveringsrapport>(xml); }

        /// <summary>
        /// Creates a deep copy of the current XTypedElement instance.
        /// </summary>
        /// <returns>
        /// A deep copy of this XTypedElement.
        /// </returns>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<Utleveringsrapport>(this);
        }

        /// <summary>
        /// Called once from the static constructor; Dictionary.Add throws on a repeated key, so
        /// each child name may appear only once here.
        /// </summary>
        private static void BuildElementDictionary()
        {

            localElementDictionary.Add(System.Xml.Linq.XName.Get("Utlevering", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Kanselleringskode", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(FM.Common.DataModel.Stds.CS));
            // Simple-typed children map to CLR primitives: bool here and for Papirresept, string
            // for AnsattId.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReservasjonRapportFastlege", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PrisLegemiddelUtenMt", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(FM.Common.DataModel.Stds.MO));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AnsattId", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(string));
            // The repeated child maps to the Egenandel class defined below, matching the item type
            // of the Egenandel list.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(Egenandel));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Papirresept", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(bool));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RekvirentPapir", "http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08"), typeof(FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir));
        }
        /// <summary>
        /// Returns the sequence built in the static constructor; the same object is shared by every
        /// instance.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Egenandel follows the same pattern as its parent with two children, a date and an MO amount,
    /// and its static constructor also creates the dictionary before filling it.
    /// </summary>
    public class Egenandel : XTypedElement, IXMetaData
    {

        /// <summary>
        /// Same role as in Utleveringsrapport: maps StartEgenandelsperiode and BetaltEgenandel to
        /// their CLR types.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> localElementDictionary;
        /// <xs:documentation>First day of period when egenandel is applicable.</xs:documentation>

        public DateTime StartEgenandelsperiode
        {
            get
            {
                // Uses the XML Schema date type rather than dateTime for both reading and writing,
                // so the element text is a calendar date.
                return FmTypedServices.ParseValue<DateTime>(this.GetElement(System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Date).Datatype);
            }
        }

        /// <xs:documentation>Contains the money the patient has alrady paid sofar during the egenandel period.</xs:documentation>

        public FM.Common.DataModel.Stds.MO BetaltEgenandel
        {
            get
            {
                return ((FM.Common.DataModel.Stds.MO)(this.GetElement(System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"))));
            }
            set
            {
                this.SetElement(System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), value);
            }
        }

        static Egenandel()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type>();
            BuildElementDictionary();
            // contentModel is declared further down, which C# allows; having no initializer, it is
            // set only here.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08")),
                            new NamedContentModelEntity(System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"))});
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Defines an explicit conversion of an <see cref="T:System.Xml.Linq.XElement" /> to a XTypedElement object.
        /// </summary>
        /// <param name="xe">
        /// The <see cref="T:System.Xml.Linq.XElement" /> that contains the LINQ to XML tree to output.
        /// </param>
        public static explicit operator Egenandel(System.Xml.Linq.XElement xe)
        {
            // Same conversion path as the parent's cast, so an Egenandel child XElement can be
            // wrapped directly.
            return FmTypedServices.ToXTypedElement<Egenandel>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Default constructor of Egenandel
        /// </summary>


        public Egenandel()
        {
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName
        {
            get
            {
                return System.Xml.Linq.XName.Get("Egenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08");
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Xsd;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Returns the two-entry sequence, StartEgenandelsperiode then BetaltEgenandel, built in
        /// the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        /// <summary>
        /// Save, Load and Parse let an Egenandel be stored or read on its own, outside a
        /// Utleveringsrapport.
        /// </summary>
        public void Save(string xmlFile) { FmTypedServices.Save(xmlFile, this.Untyped); }

        public void Save(System.IO.TextWriter tw) { FmTypedServices.Save(tw, this.Untyped); }

        public void Save(System.Xml.XmlWriter xmlWriter) { FmTypedServices.Save(xmlWriter, this.Untyped); }

        public static Egenandel Load(string xmlFile) { return FmTypedServices.Load<Egenandel>(xmlFile); }

        public static Egenandel Load(System.IO.TextReader xmlFile) { return FmTypedServices.Load<Egenandel>(xmlFile); }

        public static Egenandel Parse(string xml) { return FmTypedServices.Parse<Egenandel>(xml); }

        /// <summary>
        /// Creates a deep copy of the current XTypedElement instance.
        /// </summary>
        /// <returns>
        /// A deep copy of this XTypedElement.
        /// </returns>
        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<Egenandel>(this);
        }

        /// <summary>
        /// Runs once from the static constructor, which has already created the dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {

            // DateTime here matches the date-typed getter; BetaltEgenandel maps to MO like the
            // parent's PrisLegemiddelUtenMt.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("StartEgenandelsperiode", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(DateTime));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BetaltEgenandel", "http://www.kith.no/xmlstds/eresept/m10/2013-10-08"), typeof(FM.Common.DataModel.Stds.MO));
        }
    }
}
