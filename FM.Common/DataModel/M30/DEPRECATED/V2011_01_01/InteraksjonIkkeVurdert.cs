/*
 * Wraps an XML element from the m30 schema namespace as a typed LINQ to XSD object with a single
 * child, Atc, exposed as a CV. Static metadata is built once per type: a local element map and a
 * one-entry sequence content model, handed to the library through the explicit IXMetaData members.
 * Instances read and write the underlying XElement through GetElement and SetElement. The Save,
 * Load and Parse helpers move the whole element to and from files, readers, writers and strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.M30.DEPRECATED.V2011_01_01;
using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    public class InteraksjonIkkeVurdert : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;

        public static explicit operator InteraksjonIkkeVurdert(XElement xe)
        {
            return XTypedServices.ToXTypedElement<InteraksjonIkkeVurdert>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method adds
        /// straight into the static field and would throw on a null reference. The content model
        /// does not depend on the dictionary.
        /// </summary>
        static InteraksjonIkkeVurdert()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // A sequence with one named entry: Atc is the element's only declared child.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")) });
        }

        public InteraksjonIkkeVurdert()
        {
        }

        public CV Atc
        {
            get
            {
                // GetElement returns the base typed-element type, so the result is cast to CV,
                // matching the type registered for Atc in the local element map.
                return (CV)GetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
            }
            set
            {
                SetElement(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value);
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
                return XName.Get("InteraksjonIkkeVurdert", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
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
        /// All three Save overloads serialize Untyped, the XElement behind this wrapper, so changes
        /// made through the typed properties are what gets written.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// The two Load overloads differ only in source, a file path or a TextReader; Parse takes
        /// the XML text itself. Each produces an InteraksjonIkkeVurdert through XTypedServices.
        /// </summary>
        public static InteraksjonIkkeVurdert Load(string xmlFile)
        {
            return XTypedServices.Load<InteraksjonIkkeVurdert>(xmlFile);
        }

        public static InteraksjonIkkeVurdert Load(TextReader xmlFile)
        {
            return XTypedServices.Load<InteraksjonIkkeVurdert>(xmlFile);
        }

        public static InteraksjonIkkeVurdert Parse(string xml)
        {
            return XTypedServices.Parse<InteraksjonIkkeVurdert>(xml);
        }

        /// <summary>
        /// The copy is returned as the base XTypedElement, so callers cast it back to
        /// InteraksjonIkkeVurdert.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a duplicate key, so each child name can be listed only
            // once; Atc is the only entry here.
            localElementDictionary.Add(XName.Get("Atc", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(CV));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
