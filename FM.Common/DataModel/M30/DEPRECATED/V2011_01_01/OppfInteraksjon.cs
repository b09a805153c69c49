/*
 * Wraps an OppfInteraksjon XML element as a typed object whose two interaction children are read
 * and written by name in the m30 2011-01-01 namespace. A static constructor fills one map from
 * child name to CLR type, shared by every instance, and the LinqToXsd runtime reads it through
 * IXMetaData to decide which typed class each child becomes. The explicit cast from XElement and
 * Clone both go through the same type manager, so results come back as this class.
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

    /// <summary>
    /// Typed wrapper for OppfInteraksjon; it exposes both Interaksjon and InteraksjonIkkeVurdert,
    /// and nothing here stops both from being set.
    /// </summary>
    public class OppfInteraksjon : typeEnkeltoppforingFest, IXMetaData
    {
        /// <summary>
        /// Static, so all instances share one map; the static constructor fills it before any
        /// instance or cast can read it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        public static explicit operator OppfInteraksjon(XElement xe)
        {
            // Converts a raw element through the shared type manager, which uses the map below to
            // type its children.
            return XTypedServices.ToXTypedElement<OppfInteraksjon>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Builds the map once per type before any instance exists.
        /// </summary>
        static OppfInteraksjon()
        {
            // The map must exist before BuildElementDictionary runs, because that method calls Add
            // on it and would throw on a null field.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
        }

        public OppfInteraksjon()
        {
        }

        public Interaksjon Interaksjon
        {
            get
            {
                // The cast depends on the map entry for Interaksjon, which makes the child resolve
                // to that class.
                return (Interaksjon)GetElement(XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
            }
            set
            {
                SetElement(XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
            }
        }

        /// <summary>
        /// Separate child from Interaksjon; each getter returns null independently when its element
        /// is missing.
        /// </summary>
        public InteraksjonIkkeVurdert InteraksjonIkkeVurdert
        {
            get
            {
                return (InteraksjonIkkeVurdert)GetElement(XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
            }
            set
            {
                SetElement(XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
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
                // This name must match the element's own name and namespace, or the typed cast
                // will not match it.
                return XName.Get("OppfInteraksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Pairs with the default content model returned below; no sequence fixes the order
                // of the two interaction children.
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

        /// <summary>
        /// Clones as OppfInteraksjon so the copy keeps the typed class.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<OppfInteraksjon>(this);
        }

        /// <summary>
        /// Both interaction children must be listed so either one resolves to its typed class when
        /// read.
        /// </summary>
        private static void BuildElementDictionary()
        {
            // These first three keys cover the inherited Id, Tidspunkt and Status fields, with
            // Status typed as CS.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Tidspunkt", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.DateTime));
            localElementDictionary.Add(XName.Get("Status", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(CS));
            localElementDictionary.Add(XName.Get("Interaksjon", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(Interaksjon));
            localElementDictionary.Add(XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(InteraksjonIkkeVurdert));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Unlike Referanse, no sequence model is built in the static constructor, so the
            // default is returned.
            return ContentModelEntity.Default;
        }
    }
}
