/*
 * Presents an XML element from the m30 2011-01-01 namespace as a typed object whose one declared
 * property, Byttegruppe, reads and writes the child element of that name through the base class's
 * GetElement and SetElement. A static constructor fills a name-to-type map once for the type, and
 * the IXMetaData members hand that map, the schema name and the type manager to the LinqToXsd
 * runtime. Casting an XElement and calling Clone both go through XTypedServices with the same
 * LinqToXsdTypeManager singleton.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;

    public class OppfByttegruppe : typeEnkeltoppforingFest, IXMetaData
    {
        /// <summary>
        /// Shared by every instance and written only during static construction; it maps each
        /// expected child XName to the CLR type that child is read as.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Lets callers write (OppfByttegruppe)element to get a typed object for an existing
        /// XElement, using the same manager that TypeManager reports.
        /// </summary>
        public static explicit operator OppfByttegruppe(XElement xe)
        {
            return XTypedServices.ToXTypedElement<OppfByttegruppe>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary has to exist before BuildElementDictionary adds to it; a repeated key
        /// would make Dictionary.Add throw and leave the type unusable.
        /// </summary>
        static OppfByttegruppe()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }

        public OppfByttegruppe()
        {
        }

        public Byttegruppe Byttegruppe
        {
            get
            {
                // The XName used here must equal the one in the setter and in
                // BuildElementDictionary, namespace included, or the child element is not matched.
                return (Byttegruppe)GetElement(XName.Get("Byttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
            }
            set
            {
                SetElement(XName.Get("Byttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("OppfByttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.XsdInference;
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
            return XTypedServices.CloneXTypedElement<OppfByttegruppe>(this);
        }

        /// <summary>
        /// Registers Id, Tidspunkt and Status as well as Byttegruppe, although this class declares
        /// a property only for Byttegruppe.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(CS));
            localElementDictionary.Add(XName.Get("Byttegruppe", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Byttegruppe));
        }

        /// <summary>
        /// Returns the default model, so no child order is given here, unlike the sequence built in
        /// Referanse.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }
}
