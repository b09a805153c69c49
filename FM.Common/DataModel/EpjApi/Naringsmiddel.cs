/*
 * Wraps a Naringsmiddel XML element in a typed LinqToXsd object whose only modelled child is
 * ProduktGruppe, held as a CV element. The static constructor builds a one-entry name-to-type map
 * and a one-item sequence model once per type. The metadata members hand both to the library, so
 * that a ProduktGruppe child is wrapped as CV when it is read. Save, Load and Parse move the
 * underlying element to and from files, readers, writers and strings, in the same way as
 * ImportPasient.
 */
namespace FM.Common.DataModel.EpjApi
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using Xml.Schema.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System;

    /// <summary>
    /// <para>Target namespace: http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12</para>
    /// </summary>
    public class Naringsmiddel : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by all instances. It maps the ProduktGruppe name to CV, so the library knows
        /// which class to wrap that child in.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        /// <summary>
        /// One-item sequence that the library consults when it places ProduktGruppe under this
        /// element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Lets an existing XElement be cast to Naringsmiddel by asking the library for a typed
        /// wrapper.
        /// </summary>
        public static explicit operator Naringsmiddel(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Naringsmiddel>(xe, LinqToXsdTypeManager.Instance);
        }

        static Naringsmiddel()
        {
            // Created before BuildElementDictionary runs, because that method calls Add on this
            // field.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity [] {
                 new NamedContentModelEntity(XName.Get(@"ProduktGruppe", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12")) 
            });
        }

        #region Named Property Accessors
        /// <summary>
        /// The CV type comes from the Stds namespace, while the element name stays in the epjapi
        /// namespace. The getter yields null when no ProduktGruppe child is present.
        /// </summary>
        public FM.Common.DataModel.Stds.CV ProduktGruppe
        {
            get
            {
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("ProduktGruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"))));
            }
            set
            {
                base.SetElement(XName.Get("ProduktGruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), value);
            }
        }
        #endregion

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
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
                return XName.Get("Naringsmiddel", @"http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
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

        /// <summary>
        /// Each Save overload writes the wrapped untyped XElement as it currently stands.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        
        /// <summary>
        /// Load and Parse read XML through the library and return it wrapped as Naringsmiddel.
        /// </summary>
        public static Naringsmiddel Load(string xmlFile)
        {
            return XTypedServices.Load<Naringsmiddel>(xmlFile);
        }

        
        public static Naringsmiddel Load(TextReader xmlFile)
        {
            return XTypedServices.Load<Naringsmiddel>(xmlFile);
        }

        
        public static Naringsmiddel Parse(string xml)
        {
            return XTypedServices.Parse<Naringsmiddel>(xml);
        }

        /// <summary>
        /// The clone comes back typed as XTypedElement, so callers must cast it to Naringsmiddel.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
        {
            // Only one Add happens here. A second entry for the same name would make Add throw.
            localElementDictionary.Add(XName.Get("ProduktGruppe", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12"), typeof(FM.Common.DataModel.Stds.CV));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
