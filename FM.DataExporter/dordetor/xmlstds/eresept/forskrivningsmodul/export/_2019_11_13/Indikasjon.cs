/*
 * Gives typed read and write access to an XML element in the 2019-11-13 export namespace that
 * holds an indication text followed by a diagnosis code, built on the Xml.Schema.Linq runtime. The
 * static constructor fills a child-name-to-type table and a sequence content model once per type.
 * The IXMetaData members pass these to the runtime, which uses them to map child elements to CLR
 * types and to know their expected order. The properties get and set child elements of the wrapped
 * XElement, while Load, Parse, Save and Clone hand off to XTypedServices.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Diagnostics;
using System.Xml.Serialization;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
using Xml.Schema.Linq;
namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13
{
    public class Indikasjon : XTypedElement, IXMetaData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();
        /// <summary>
        /// Wraps an existing XElement as this type through the shared type manager, so no new
        /// document has to be built.
        /// </summary>
        public static explicit operator Indikasjon(XElement xe)
        {
            return XTypedServices.ToXTypedElement<Indikasjon>(xe, LinqToXsdTypeManager.Instance);
        }
        static Indikasjon()
        {
            // Must run exactly once, because Dictionary.Add throws on a key that is already
            // present.
            BuildElementDictionary();
            // The sequence fixes the child order to Indikasjon first and Diagnose second.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")),
                    new NamedContentModelEntity(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"))
            });
        }
        public Indikasjon()
        {
        }
        /// <summary>
        /// The suffix is needed because C# forbids a member from having the same name as its
        /// enclosing class.
        /// </summary>
        public string Indikasjon1
        {
            get
            {
                // The child's text is parsed as the built-in xs:string type.
                return XTypedServices.ParseValue<string>(base.GetElement(XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                base.SetElement(XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        public CV Diagnose
        {
            get
            {
                // Works because the Diagnose entry in the element table maps this child to CV.
                return (CV)base.GetElement(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"));
            }
            set
            {
                base.SetElement(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), value);
            }
        }
        public void Save(string xmlFile)
        {
            // Untyped is the underlying XElement, so the saved output is that element with its
            // current children.
            XTypedServices.Save(xmlFile, Untyped);
        }
        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        public static Indikasjon Load(string xmlFile)
        {
            return XTypedServices.Load<Indikasjon>(xmlFile);
        }
        public static Indikasjon Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<Indikasjon>(xmlFile);
        }
        public static Indikasjon Parse(string xml)
        {
            return XTypedServices.Parse<Indikasjon>(xml);
        }
        /// <summary>
        /// The copy has the same runtime type, so the caller can cast it back to Indikasjon.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Indikasjon>(this);
        }
        static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(global::System.String));
            // This mapping is how GetElement knows to return a CV wrapper for Diagnose.
            localElementDictionary.Add(XName.Get("Diagnose", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13"), typeof(CV));
        }
        #region IXMetaData Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        #endregion
        #region IXMetaData Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Indikasjon", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/export/2019-11-13");
            }
        }
        #endregion
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static ContentModelEntity contentModel;
        /// <summary>
        /// Every instance returns the same static model set up in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
        #region IXMetaData Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Fragment marks this type as coming from a schema fragment, not from a global
                // element declaration.
                return SchemaOrigin.Fragment;
            }
        }
        #endregion
        #region IXMetaData Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
