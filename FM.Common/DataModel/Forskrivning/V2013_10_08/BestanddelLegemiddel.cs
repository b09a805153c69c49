/*
 * Wraps an XML element for a medicine component that holds one of three medicine forms (brand
 * product, package or active substance), plus an optional Utblanding and MengdeBestanddel.
 * Properties map one-to-one onto namespace-qualified child elements through the base class
 * accessors, and a static constructor registers their types in a dictionary shared by all
 * instances for the LINQ to XSD type manager. The Legemiddel property gives a single ILegemiddel
 * view by checking the three forms in a fixed order. The cleanup method asks each child that is
 * present to clean itself, but it removes only MengdeBestanddel, and only when its Mengde is
 * missing.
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
    /// Definerer en legemiddelbestanddel av typen LegemiddelVirkestoff, LegemiddelMerkevare eller Legemiddelpakning.
    /// </summary>
    public class BestanddelLegemiddel : typeBestanddel, IXMetaData
    {
        /// <summary>
        /// Converts an untyped XElement into this wrapper with the shared LinqToXsdTypeManager
        /// instance.
        /// </summary>
        public static explicit operator BestanddelLegemiddel(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<BestanddelLegemiddel>(xe, LinqToXsdTypeManager.Instance);
        }

        public BestanddelLegemiddel()
        {
        }

        public LegemiddelMerkevare LegemiddelMerkevare {
            get {
                // One of the three mutually checked medicine forms. Legemiddel reads this one
                // first.
                return (LegemiddelMerkevare) base.GetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public Legemiddelpakning Legemiddelpakning {
            get {
                // Second in the order that Legemiddel checks, so it is returned only when
                // LegemiddelMerkevare is absent.
                return (Legemiddelpakning) base.GetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public LegemiddelVirkestoff LegemiddelVirkestoff {
            get {
                // Last in the order that Legemiddel checks, so it is used only when neither of the
                // other two forms is present.
                return (LegemiddelVirkestoff) base.GetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public Utblanding Utblanding {
            get {
                // An optional child. Unlike BestanddelAnnet, the cleanup here keeps it even when
                // its contents end up empty.
                return (Utblanding) base.GetElement(XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public MengdeBestanddel MengdeBestanddel {
            get {
                // A quantity child. The cleanup removes it when its Mengde is null.
                return (MengdeBestanddel) base.GetElement(XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        // ===========================for IXMetaData==============================================
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the static dictionary filled by the static constructor, which all
                // instances share.
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The schema name is the class name in the 2013-10-08 prescription namespace.
                return XName.Get("BestanddelLegemiddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
            // Clones through FmTypedServices, typed so that the result is a BestanddelLegemiddel.
            return FmTypedServices.CloneXTypedElement<BestanddelLegemiddel>(this);
        }
        /// <summary>
        /// Filled once by the static constructor. Each property's element name must have a matching
        /// entry here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        static BestanddelLegemiddel()
        {
            BuildElementDictionary();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so the five names must stay distinct and this
        /// method must run only once, from the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("LegemiddelMerkevare", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(LegemiddelMerkevare));
            localElementDictionary.Add(XName.Get("Legemiddelpakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Legemiddelpakning));
            localElementDictionary.Add(XName.Get("LegemiddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(LegemiddelVirkestoff));
            localElementDictionary.Add(XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Utblanding));
            localElementDictionary.Add(XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(MengdeBestanddel));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // The default content model is returned, so no child order is described here.
            return ContentModelEntity.Default;
        }

        /// <summary>
        /// Picks the first form that is present, in the order Merkevare, then pakning, then
        /// Virkestoff. If both LegemiddelMerkevare and Legemiddelpakning are set, the brand product
        /// is returned and the package is ignored.
        /// </summary>
        public ILegemiddel Legemiddel
        {
            get
            {
                // Each check reads the child element again through its property. The last branch
                // throws ApplicationException when none of the three forms is present, so callers
                // get an exception rather than null.
                if (LegemiddelMerkevare != null)
                return LegemiddelMerkevare;
                else if (Legemiddelpakning != null)
                return Legemiddelpakning;
                else if (LegemiddelVirkestoff != null)
                    return LegemiddelVirkestoff;
                else
                    throw new ApplicationException(
                        "BestanddelLegemiddel must contain one of the following: LegemiddelMerkevare, Legemiddelpakning, LegemiddelVirkestoff");
            }
        }

        /// <summary>
        /// Sets empty-valued string-type elements to null. Also removes elements at bottom level which contains 
        /// elements not used in M1. An empty element has no value, but may contain attributes.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Each medicine form cleans itself but is never removed here, so a present form stays
            // in place after cleanup.
            if (LegemiddelMerkevare != null)
            {
                LegemiddelMerkevare.RemoveEmptyElementsAndElementsNotUsedInM1();
            }

            if (LegemiddelVirkestoff != null)
            {
                LegemiddelVirkestoff.RemoveEmptyElementsAndElementsNotUsedInM1();
            }

            if (Legemiddelpakning != null)
            {
                Legemiddelpakning.RemoveEmptyElementsAndElementsNotUsedInM1();
            }

            if (MengdeBestanddel != null)
            {
                MengdeBestanddel.RemoveEmptyElementsAndElementsNotUsedInM1();
                // The check runs after the child's own cleanup, so a Mengde that cleanup cleared
                // also leads to removal of the whole MengdeBestanddel.
                if (MengdeBestanddel.Mengde == null)
                {
                    MengdeBestanddel = null;
                }
            }

            if (Utblanding != null)
            {
                // Utblanding is cleaned but kept even if nothing is left in it, whereas
                // BestanddelAnnet drops it when Adqs is null.
                Utblanding.RemoveEmptyElementsAndElementsNotUsedInM1();
            }
        }
    }
}
