/*
 * Wraps an active-substance element of the 2013-10-08 prescription namespace that holds an xs:ID
 * Id, a Navn string and a repeating list of IDREF values in RefVirkestoff. The scalar properties
 * read and write child elements directly. RefVirkestoff goes through an XSimpleList that is bound
 * to this element, created lazily and cached in an instance field. The static constructor sets up
 * the name-to-type table and the Id, Navn, RefVirkestoff sequence that the IXMetaData members
 * expose. RemoveEmptyElementsAndElementsNotUsedInM1 rewrites Id and Navn through GetStrippedValue
 * and empties the reference list.
 */
namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    using FM.Common.DataModel;
    using FM.Common.DataModel.FmTypedParsing;
    using FM.Common.DataModel.MsgHead.V2006_05_24;


    public class Virkestoff : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> RefVirkestoffField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Wraps an existing XElement as this type through the MsgHead V2006_05_24 type manager,
        /// matching the TypeManager member.
        /// </summary>
        public static explicit operator Virkestoff(XElement xe)
        {
            return FmTypedServices.ToXTypedElement<Virkestoff>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }
        static Virkestoff()
        {
            // The dictionary has to be created before BuildElementDictionary adds the three names.
            // A duplicate name would throw and fail type initialization.
            localElementDictionary = new Dictionary<XName, Type>();
            Virkestoff.BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
            new NamedContentModelEntity(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), 
            new NamedContentModelEntity(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }

        public Virkestoff()
        {
        }

        public string Id
        {
            get
            {
                // Parsed against xs:ID. To validate, the value must be unique among the ID values
                // of the document.
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }

        public string Navn
        {
            get
            {
                return FmTypedServices.ParseValue<string>(this.GetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);

            }
            set
            {
                this.SetElement(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public IList<string> RefVirkestoff
        {
            get
            {
                // The list is created on the first read, so callers get a list even when the
                // element has no RefVirkestoff children. Later reads return the same instance.
                if ((this.RefVirkestoffField == null))
                {
                    this.RefVirkestoffField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                }
                return this.RefVirkestoffField;
            }
            set
            {
                // Assigning null only drops the cached list, and the next read builds a new one.
                if ((value == null))
                {
                    this.RefVirkestoffField = null;
                    return;
                }
                // When no list is cached yet, Initialize builds one from the given values.
                // Otherwise SetList replaces the contents of the existing list, which stays the
                // cached instance.
                if ((this.RefVirkestoffField == null))
                {
                    this.RefVirkestoffField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype, value, XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"));
                    return;
                }

                FmTypedServices.SetList(this.RefVirkestoffField, value);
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
                return XName.Get("Virkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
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
                return FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance;
            }
        }

        public void Save(string xmlFile)
        {
            // Each Save overload passes the untyped element to FmTypedServices and differs only in
            // the destination.
            FmTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            FmTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            FmTypedServices.Save(xmlWriter, this.Untyped);
        }

        public static Virkestoff Load(string xmlFile)
        {
            return FmTypedServices.Load<Virkestoff>(xmlFile);
        }

        public static Virkestoff Load(TextReader xmlFile)
        {
            return FmTypedServices.Load<Virkestoff>(xmlFile);
        }

        public static Virkestoff Parse(string xml)
        {
            return FmTypedServices.Parse<Virkestoff>(xml);
        }

        public override XTypedElement Clone()
        {
            return FmTypedServices.CloneXTypedElement<Virkestoff>(this);
        }

        private static void BuildElementDictionary()
        {
            // The three entries mirror the content model names. RefVirkestoff is recorded as
            // string, the item type of its list.
            localElementDictionary.Add(XName.Get("Id", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("Navn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
            localElementDictionary.Add(XName.Get("RefVirkestoff", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // Each value is passed through GetStrippedValue and written back through its setter.
            // Id is handled before Navn.
            Id = this.GetStrippedValue((Id));
            Navn = this.GetStrippedValue((Navn));
            // This goes through the getter, which creates the list if needed. Clear therefore
            // never runs on a null field, even if the list was never read before.
            RefVirkestoff.Clear();
        }
    }
}
