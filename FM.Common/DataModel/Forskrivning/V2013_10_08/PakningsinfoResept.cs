/*
 * Wraps one XML element whose children are, in a fixed sequence, two text values and one coded
 * value, giving typed read and write access to them. The static constructor builds a name-to-type
 * map and a sequence content model once, and the IXMetaData members hand both, plus the schema
 * name and type manager, to the shared typed-XML machinery. Each property reads or writes its
 * child through the base element's GetElement and SetElement. Saving, loading, parsing and cloning
 * are passed to FmTypedServices. RemoveEmptyElementsAndElementsNotUsedInM1 rewrites all three
 * children through stripping helpers, reading each property and assigning the result back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    public class PakningsinfoResept : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Maps each child element name to its CLR type; it is static, so all instances share one
        /// map, filled once by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
        
        /// <summary>
        /// Sequence model shared by every instance and returned unchanged from GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Holds the package unit list loaded on each call of
        /// RemoveEmptyElementsAndElementsNotUsedInM1; no other member here reads it.
        /// </summary>
        private IList<CodedValue> allPackageUnits;

        /// <summary>
        /// Wraps an existing XElement as this type, using the same type manager that the
        /// TypeManager property reports.
        /// </summary>
        public static explicit operator FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept(System.Xml.Linq.XElement xe)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept>(xe, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
        }

        static PakningsinfoResept()
        {
            // Runs exactly once per type, so the Add calls cannot meet duplicate keys; the
            // dictionary itself is created by its field initializer before this body runs.
            BuildElementDictionary();
            // The entries follow the child order Varenavn, Pakningsstr, EnhetPakning, which the
            // sequence model treats as the required order.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")),
                        new NamedContentModelEntity(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))});
        }
        
        public PakningsinfoResept()
        {
        }
        
        public System.String Varenavn
        {
            get
            {
                // Reads the child element and parses its text with the built-in xs:string
                // datatype.
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                // Writes the value as a child element, checked against the same string datatype
                // the getter uses.
                SetElement(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public System.String Pakningsstr
        {
            get
            {
                return FM.Common.DataModel.FmTypedParsing.FmTypedServices.ParseValue<System.String>(base.GetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08")), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set
            {
                SetElement(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        public FM.Common.DataModel.Stds.CV EnhetPakning
        {
            get
            {
                // The child element is cast to CV directly rather than parsed as a simple value,
                // because it is a complex coded type.
                return ((FM.Common.DataModel.Stds.CV)(base.GetElement(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"))));
            }
            set
            {
                SetElement(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), value);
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
                return XName.Get("PakningsinfoResept", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Reported as a fragment origin rather than a document root.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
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
        
        /// <summary>
        /// All three Save overloads serialize Untyped, the underlying XElement, so unsaved typed
        /// state cannot differ from what is written.
        /// </summary>
        public void Save(string xmlFile)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(TextWriter tw)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(tw, Untyped);
        }
        
        public void Save(XmlWriter xmlWriter)
        {
            FM.Common.DataModel.FmTypedParsing.FmTypedServices.Save(xmlWriter, Untyped);
        }
        
        public static FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept Load(string xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept>(xmlFile);
        }
        
        public static FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept Load(TextReader xmlFile)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Load<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept>(xmlFile);
        }
        
        public static FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept Parse(string xml)
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.Parse<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept>(xml);
        }
        
        /// <summary>
        /// Produces a new PakningsinfoResept through the typed services helper instead of a shallow
        /// member copy.
        /// </summary>
        public override XTypedElement Clone()
        {
            return FM.Common.DataModel.FmTypedParsing.FmTypedServices.CloneXTypedElement<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept>(this);
        }
        
        private static void BuildElementDictionary()
        {
            // The types registered here must match the property types, string, string and CV, for
            // the typed services to wrap children correctly.
            localElementDictionary.Add(XName.Get("Varenavn", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.String));
            localElementDictionary.Add(XName.Get("Pakningsstr", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(System.String));
            localElementDictionary.Add(XName.Get("EnhetPakning", "http://www.kith.no/xmlstds/eresept/forskrivning/2013-10-08"), typeof(FM.Common.DataModel.Stds.CV));
        }
        
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        /// <summary>
        /// Each property is read, passed through a stripping helper and assigned back, so every
        /// change goes through the normal setters.
        /// </summary>
        public void RemoveEmptyElementsAndElementsNotUsedInM1()
        {
            // The unit list is fetched from the helper singleton on every call, not once per type.
            allPackageUnits = CodingSystemsHelper.GetInstance().PackageSizeUnit.All;

            Varenavn = this.GetStrippedValue(Varenavn);
            Pakningsstr = this.GetStrippedValue(Pakningsstr);

            // The coded value is checked against the full set of package size units, unlike the
            // two text fields, which are stripped without a reference list.
            EnhetPakning = this.GetStrippedFixedValue(EnhetPakning, allPackageUnits);
        }
    }
}
