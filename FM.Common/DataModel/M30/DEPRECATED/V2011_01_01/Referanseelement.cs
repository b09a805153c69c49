/*
 * Models an XML element in the m30 2011-01-01 namespace with one Klasse text child followed by any
 * number of RefElement text children. Klasse is read and written as a single string; RefElement is
 * exposed as an IList of strings backed by an XSimpleList tied to this element, created on first
 * use and kept in an instance field. The static constructor builds the child-name map and a
 * sequence model giving Klasse before RefElement, and both reach the LinqToXsd runtime through
 * IXMetaData. Cast and Clone use XTypedServices with the shared type manager.
 */
namespace FM.Common.DataModel.M30.DEPRECATED.V2011_01_01
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using System.Collections;
    using Xml.Schema.Linq;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;

    public class Referanseelement : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Per-instance cache for the RefElement list; null until the getter first runs or after
        /// the setter receives null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<System.String> RefElementField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        /// <summary>
        /// Static sequence that fixes Klasse before RefElement; returned by GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator Referanseelement(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Referanseelement>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Dictionary creation and filling come before the content model is built, and each name
        /// may be added to the dictionary only once.
        /// </summary>
        static Referanseelement()
        {
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Both entries are NamedContentModelEntity objects in a sequence, Klasse first and
            // RefElement second.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] { new NamedContentModelEntity(XName.Get("Klasse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), new NamedContentModelEntity(XName.Get("RefElement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")) });
        }

        public Referanseelement()
        {
        }

        public System.String Klasse
        {
            get
            {
                // Converts the Klasse child's text with the built-in xs:string datatype.
                return XTypedServices.ParseValue<System.String>(GetElement(XName.Get("Klasse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Klasse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Returns a live list rather than a copy, so callers edit RefElement children through the
        /// returned IList.
        /// </summary>
        public IList<System.String> RefElement
        {
            get
            {
                // Creates the list on first access, tied to this element, the string datatype and
                // the RefElement name, so each later call returns the same object.
                if ((this.RefElementField == null))
                {
                    this.RefElementField = new XSimpleList<System.String>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("RefElement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                }
                return this.RefElementField;
            }
            set
            {
                // Null only clears the cached field; the next read of the getter builds a fresh
                // list.
                if ((value == null))
                {
                    this.RefElementField = null;
                }
                else
                {
                    // With no cached list yet, Initialize builds one from the supplied values, and
                    // the return skips SetList because those values are already loaded.
                    if ((this.RefElementField == null))
                    {
                        this.RefElementField = XSimpleList<System.String>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("RefElement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"));
                        return;
                    }
                    // An existing list is kept and its contents are replaced by the supplied
                    // values through SetList.
                    XTypedServices.SetList(this.RefElementField, value);
                }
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
                return XName.Get("Referanseelement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01");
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
            return XTypedServices.CloneXTypedElement<Referanseelement>(this);
        }

        /// <summary>
        /// RefElement is registered as string, the same type the list holds for each repeated
        /// child.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Klasse", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
            localElementDictionary.Add(XName.Get("RefElement", "http://www.kith.no/xmlstds/eresept/m30/2011-01-01"), typeof(System.String));
        }

        /// <summary>
        /// Returns the sequence built in the static constructor, not the default model.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
