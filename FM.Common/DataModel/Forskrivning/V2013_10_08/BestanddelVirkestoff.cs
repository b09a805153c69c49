/*
 * Wraps an XML element in the 2013-10-08 prescription namespace as a typed object, with three
 * child elements read and written through the base class's GetElement and SetElement. A static
 * dictionary maps each child name to its type. It is filled once by the static constructor and
 * exposed through IXMetaData, along with the schema name and the shared type manager. Conversion
 * from XElement and cloning both go through FmTypedServices. The cleanup method asks each child to
 * clean itself, then drops Styrke or MengdeBestanddel when the part it needs is gone.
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
    /// An active-substance component: the substance, with optional strength and amount.
    /// </summary>
    public class BestanddelVirkestoff : XTypedElement, IXMetaData
    {

        /// <summary>
        /// Explicit cast from a raw XElement, delegating to FmTypedServices with the same type
        /// manager instance that IXMetaData.TypeManager returns.
        /// </summary>
        public static explicit operator BestanddelVirkestoff(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<BestanddelVirkestoff>(xe, LinqToXsdTypeManager.Instance);
        }

        public BestanddelVirkestoff()
        {
        }

        public Virkestoff Virkestoff {
            get {
                // The cleanup method below treats a null result here as an absent child.
                return (Virkestoff) base.GetElement(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
            }
            set {
                // The cleanup method assigns null through setters like this one to drop a child
                // element.
                base.SetElement(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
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

        public MengdeBestanddel MengdeBestanddel {
            get {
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
                // Returns the single static dictionary shared by every instance, not a
                // per-instance copy.
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // Uses the same namespace as the three child element names.
                return XName.Get("BestanddelVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reports the type as a schema fragment rather than a whole document.
                return SchemaOrigin.Fragment;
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
            // The generic argument gives the copy this concrete type.
            return FmTypedServices.CloneXTypedElement<BestanddelVirkestoff>(this);
        }
        /// <summary>
        /// Built once per process. Dictionary.Add throws on a duplicate key, so filling it must not
        /// repeat; the static constructor guarantees a single run.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        /// <summary>
        /// Runs before first use of the type, so the dictionary is complete before any instance
        /// reads it.
        /// </summary>
        static BestanddelVirkestoff()
        {
            BuildElementDictionary();
        }

        /// <summary>
        /// Registers the three child element types once, from the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Virkestoff));
            localElementDictionary.Add(XName.Get("Styrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(Styrke));
            localElementDictionary.Add(XName.Get("MengdeBestanddel", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(MengdeBestanddel));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Only the default content model is reported for this type.
            return ContentModelEntity.Default;
        }

        /// <summary>
        /// Sets empty-valued string-type elements to null. Also removes elements at bottom level which contains 
        /// elements not used in M1. An empty element has no value, but may contain attributes.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Virkestoff is cleaned but never removed here, even if it ends up empty.
            if (Virkestoff != null)
            {
                Virkestoff.RemoveEmptyElementsAndElementsNotUsedInM1();
            }

            // Clean first, then drop Styrke if it has no numerator left. The same rule applies to
            // MengdeBestanddel and its Mengde below.
            if (Styrke != null)
            {
                Styrke.RemoveEmptyElementsAndElementsNotUsedInM1();
                // If Styrke's own cleanup removed Teller, for example because it was empty, the
                // whole Styrke is dropped from this element.
                if (Styrke.Teller == null)
                {
                    Styrke = null;
                }
            }
            
            if (MengdeBestanddel != null)
            {
                MengdeBestanddel.RemoveEmptyElementsAndElementsNotUsedInM1();
                // Checked only after the child's cleanup, so a Mengde that cleanup removes also
                // drops MengdeBestanddel.
                if (MengdeBestanddel.Mengde == null)
                {
                    MengdeBestanddel = null;
                }
            }
        }
    }
}
