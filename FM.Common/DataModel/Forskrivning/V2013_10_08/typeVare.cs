/*
 * Wraps an XML element describing a goods item: number, name, product info, supplier, a repeating
 * list of prices and a refund element. Scalar and single children map straight to child elements.
 * PrisVare is handled through a lazily created XTypedList that is cached in an instance field and
 * bound to this element. A static constructor first fills the shared name-to-type dictionary and
 * then builds a sequence content model that lists the six children in a fixed order. The
 * IXMetaData members hand both of these to the LINQ to XSD type manager.
 */
using System;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Collections.Generic;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    /// <summary>
    /// Derives from XTypedElement directly, not from a shared base type such as typeBestanddel.
    /// </summary>
    public class typeVare : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Caches the list wrapper for the repeating PrisVare children. It stays null until the
        /// getter first runs or a non-null list is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PrisVare> PrisVareField;

        public static explicit operator typeVare(XElement xe)
        {
            // Converts an XElement into a typeVare using the shared type manager instance.
            return FmTypedServices.ToXTypedElement<typeVare>(xe, LinqToXsdTypeManager.Instance);
        }

        public typeVare()
        {
        }

        public string Nr {
            get {
                // Parses the Nr child as xs:string. The name and namespace here must match its
                // entry in BuildElementDictionary and in the content model.
                return FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string Navn {
            get {
                // Parses the Navn child as xs:string in the same namespace as the other children.
                return FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public ProduktInfoVare ProduktInfoVare {
            get {
                // The ProduktInfoVare child is cast to its typed wrapper, which is registered
                // under the same name in BuildElementDictionary.
                return (ProduktInfoVare) base.GetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public Leverandor Leverandor {
            get {
                return (Leverandor) base.GetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        /// <summary>
        /// The getter never returns null: on first access it creates an XTypedList bound to this
        /// element and the PrisVare name, and each later call returns that same list.
        /// </summary>
        public IList<PrisVare> PrisVare {
            get {
                if (PrisVareField == null)
                {
                    PrisVareField = new XTypedList<PrisVare>(this, LinqToXsdTypeManager.Instance, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return PrisVareField;
            }
            set {
                // Assigning null only clears the cached field, so the next get creates a new list
                // wrapper bound to this element.
                if (value == null)
                {
                    PrisVareField = null;
                }
                else if (PrisVareField == null)
                {
                    // On the first non-null assignment, Initialize builds the cached list from the
                    // given items and binds it to this element.
                    PrisVareField = XTypedList<PrisVare>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                else
                {
                    // Once a list is cached, assignment goes through SetList with the existing
                    // wrapper instead of replacing the field.
                    FmTypedServices.SetList<PrisVare>(PrisVareField, value);
                }
            }
        }

        public Refusjon Refusjon {
            get {
                // An optional Refusjon child, listed last in the content model sequence.
                return (Refusjon) base.GetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        // ===========================for IXMetaData==============================================
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the static dictionary shared by every typeVare instance.
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The schema name is the type name typeVare, not an element name.
                return XName.Get("typeVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.EresAllHead;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            // Clones through FmTypedServices, typed so that the copy is a typeVare.
            return FmTypedServices.CloneXTypedElement<typeVare>(this);
        }
        /// <summary>
        /// Filled once by the static constructor, with six entries, one for each child element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Set once in the static constructor and returned by GetContentModel. Before the static
        /// constructor runs it is null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        static typeVare()
        {
            // The dictionary is filled before the content model is built. Both list the same six
            // names, so a child added to one must be added to the other.
            BuildElementDictionary();
            // The sequence lists the children in the order Nr, Navn, ProduktInfoVare, Leverandor,
            // PrisVare, Refusjon, and only this type among the three here describes its children
            // this way.
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                new NamedContentModelEntity(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")));
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once and each name must
        /// appear only once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Nr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("ProduktInfoVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(ProduktInfoVare));
            localElementDictionary.Add(XName.Get("Leverandor", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Leverandor));
            localElementDictionary.Add(XName.Get("PrisVare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(PrisVare));
            localElementDictionary.Add(XName.Get("Refusjon", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Refusjon));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the sequence built in the static constructor rather than
            // ContentModelEntity.Default.
            return contentModel;
        }
    }
}
