/*
 * Wraps one XML element that pairs an integer Sortering with an IDREF-typed
 * RefVirkestoffMedStyrke, giving typed access on top of the LinqToXsd runtime. The static
 * constructor runs once and builds the shared name-to-type dictionary and the two-entry sequence
 * content model, and the IXMetaData members hand both to the runtime. Each property reads or
 * writes its child element by qualified name and converts through a built-in XSD datatype. Load,
 * Parse, Save and Clone pass whole-element work to XTypedServices.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;

namespace FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01
{
    public class SortertVirkestoffMedStyrke : XTypedElement, IXMetaData
    {
        /// <summary>
        /// Shared by every instance; maps each child element name to the CLR type the runtime
        /// should produce for that child.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary;
        /// <summary>
        /// Holds the child names in schema sequence order; GetContentModel returns it to the
        /// runtime.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Lets an existing XElement be used as this type; the runtime builds the typed wrapper
        /// through the shared type manager.
        /// </summary>
        public static explicit operator SortertVirkestoffMedStyrke(XElement xe)
        {
            return XTypedServices.ToXTypedElement<SortertVirkestoffMedStyrke>(xe, LinqToXsdTypeManager.Instance);
        }

        static SortertVirkestoffMedStyrke()
        {
            // Must exist before BuildElementDictionary runs, because that method adds to it
            // directly.
            localElementDictionary = new Dictionary<XName, Type>();
            BuildElementDictionary();
            // Order matters here: Sortering comes before RefVirkestoffMedStyrke, as in the schema
            // sequence.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[]{
				new NamedContentModelEntity(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), 
				new NamedContentModelEntity(XName.Get("RefVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"))});
        }

        public SortertVirkestoffMedStyrke()
        { }


        public int Sortering
        {
            get
            {
                // Parses the child text with the XSD int datatype, so the text "3" gives 3, and
                // only values within the 32-bit signed range are valid.
                return XTypedServices.ParseValue<int>(this.GetElement(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        public string RefVirkestoffMedStyrke
        {
            get
            {
                // IDREF-typed: the text must match an ID value elsewhere in the same document,
                // such as the ID-typed Id of VirkestoffMedStyrke.
                return XTypedServices.ParseValue<string>(this.GetElement(XName.Get("RefVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set
            {
                this.SetElement(XName.Get("RefVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("SortertVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Element; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }

        #region Serialization & Deserialization

        /// <summary>
        /// Every Save overload writes Untyped, the underlying XElement, so the output reflects the
        /// element tree as it stands now.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load reads from a file path or a reader, and Parse reads from a string; each returns
        /// this type through the runtime.
        /// </summary>
        public static SortertVirkestoffMedStyrke Load(string xmlFile)
        {
            return XTypedServices.Load<SortertVirkestoffMedStyrke>(xmlFile);
        }

        public static SortertVirkestoffMedStyrke Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<SortertVirkestoffMedStyrke>(xmlFile);
        }

        public static SortertVirkestoffMedStyrke Parse(string xml)
        {
            return XTypedServices.Parse<SortertVirkestoffMedStyrke>(xml);
        }

        #endregion

        /// <summary>
        /// Copies through the runtime's cloning helper and returns the result typed as this class.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<SortertVirkestoffMedStyrke>(this);
        }

        /// <summary>
        /// Runs once, from the static constructor. Dictionary.Add throws on a duplicate key, so a
        /// second call would fail.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Sortering", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(int));
            localElementDictionary.Add(XName.Get("RefVirkestoffMedStyrke", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
