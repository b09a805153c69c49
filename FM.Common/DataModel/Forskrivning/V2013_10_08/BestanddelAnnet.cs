/*
 * Wraps an XML element from the 2013-10-08 prescription namespace as a typed object for a
 * component that is not a registered medicine. Each property reads or writes one child element by
 * its namespace-qualified name through the GetElement and SetElement methods of the base class. A
 * static constructor fills one element-name-to-type dictionary, which all instances share and
 * which the IXMetaData members expose to the LINQ to XSD type manager.
 * RemoveEmptyElementsAndElementsNotUsedInM1 walks the three complex children, has each one clean
 * itself first, and then drops the child if a key value is still missing.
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
    public class BestanddelAnnet : typeBestanddel, IXMetaData
    {
        /// <summary>
        /// Turns an untyped XElement into this wrapper through FmTypedServices, using the shared
        /// LinqToXsdTypeManager instance that the other generated types in this namespace also use.
        /// </summary>
        public static explicit operator BestanddelAnnet(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<BestanddelAnnet>(xe, LinqToXsdTypeManager.Instance);
        }

        public BestanddelAnnet()
        {
        }

        public string NavnFormStyrke {
            get {
                // Reads the child's text as an xs:string value. The element name and namespace
                // must match the key that BuildElementDictionary adds for this child.
                return FmTypedServices.ParseValue<string>(base.GetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes the value as xs:string content of the child named NavnFormStyrke in the
                // same namespace the getter reads from.
                base.SetElement(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public Utblanding Utblanding {
            get {
                // The child is cast straight to Utblanding. Renaming the element here without also
                // changing the matching BuildElementDictionary entry would break the link between
                // the name and its type.
                return (Utblanding) base.GetElement(XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public MengdeBestanddel MengdeBestanddel {
            get {
                return (MengdeBestanddel) base.GetElement(XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }

        public Styrke Styrke {
            get {
                return (Styrke) base.GetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                base.SetElement(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
            }
        }


        // ===========================for IXMetaData==============================================
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the one static dictionary that the static constructor fills, so every
                // instance reports the same name-to-type map.
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The schema name matches the class name in the prescription namespace, and the
                // type manager uses it to identify this type.
                return XName.Get("BestanddelAnnet", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
            // The generic argument makes the copy come back as a BestanddelAnnet rather than a
            // bare base element.
            return FmTypedServices.CloneXTypedElement<BestanddelAnnet>(this);
        }
        /// <summary>
        /// Shared by all instances. The static constructor fills it before any instance member can
        /// be used.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Runs once per application domain, so the dictionary is built exactly once.
        /// </summary>
        static BestanddelAnnet()
        {
            BuildElementDictionary();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so this must run only once
        /// and each of the four names must be distinct.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("NavnFormStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Utblanding", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Utblanding));
            localElementDictionary.Add(XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(MengdeBestanddel));
            localElementDictionary.Add(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Styrke));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the default content model. typeVare, by contrast, builds an explicit
            // sequence.
            return ContentModelEntity.Default;
        }

        /// <summary>
        /// Sets empty-valued string-type elements to null. Also removes elements at bottom level which contains 
        /// elements not used in M1. An empty element has no value, but may contain attributes.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // The stripped result is written back through the setter, so the child element is
            // rewritten with whatever GetStrippedValue returns.
            NavnFormStyrke = this.GetStrippedValue(NavnFormStyrke);

            if (Utblanding != null)
            {
                Utblanding.RemoveEmptyElementsAndElementsNotUsedInM1();
                // The check comes after the child's own cleanup, so values that cleanup has
                // cleared count as missing. A Utblanding whose Adqs ends up null is removed as a
                // whole.
                if (Utblanding.Adqs == null)
                {
                    Utblanding = null;
                }
            }

            if (Styrke != null)
            {
                Styrke.RemoveEmptyElementsAndElementsNotUsedInM1();
                // A Styrke without Teller is dropped after cleanup, in the same way.
                if (Styrke.Teller == null)
                {
                    Styrke = null;
                }
            }

            if (MengdeBestanddel != null)
            {
                MengdeBestanddel.RemoveEmptyElementsAndElementsNotUsedInM1();
                // A MengdeBestanddel whose Mengde is null after its own cleanup is removed from
                // this component.
                if (MengdeBestanddel.Mengde == null)
                {
                    MengdeBestanddel = null;
                }
            }
        }
    }
}
