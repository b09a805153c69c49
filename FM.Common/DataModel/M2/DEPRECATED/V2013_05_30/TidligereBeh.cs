/*
 * Wraps one XML element in a typed object with two children: SarligeGrunner, and ForskrivningB64,
 * which holds binary content as base64 text. The LegemiddelMerkevare and Legemiddelblanding
 * properties read and write through ForskrivningB64. Reading decodes the bytes as UTF-8, parses
 * them and converts them into a Forskrivning. That result is checked by name and schema before its
 * child is returned. Writing checks the value the same way, wraps it in a new Forskrivning,
 * serializes it and stores the bytes back. A static constructor builds the child-name map and
 * sequence content model once, and the IXMetaData members expose them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Xml.Schema.Linq;
using Xml.Schema.Linq.Extensions;
namespace FM.Common.DataModel.M2.DEPRECATED.V2013_05_30 {
    using System.Collections.Generic;
    using FM.Common.DataModel.Xsd;

    public class TidligereBeh : XTypedElement, IXMetaData {

        /// <summary>
        /// Maps each child element name to its CLR type; BuildElementDictionary fills it once and
        /// IXMetaData.LocalElementsDictionary hands it out.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, Type> localElementDictionary = new Dictionary<XName, Type>();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Each instance builds its own converter with a fresh service locator; only
        /// GetForskrivning uses it, to turn decoded XML into a typed Forskrivning.
        /// </summary>
        private readonly DocumentConverter.IRootDocumentConverter documentConverter =
            new DocumentConverter.RootConverter(new Framework.StructureMapServiceLocator());

        public Forskrivning.V2013_10_08.LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                // Null comes back both when ForskrivningB64 is empty or absent and when the
                // converter yields null.
                Forskrivning.V2013_10_08.Forskrivning forskrivning = GetForskrivning();
                return forskrivning == null ? null : forskrivning.LegemiddelMerkevare;
            }
            set
            {
                // The check runs before anything is stored, so a rejected value throws and leaves
                // the existing bytes untouched.
                ValidateXml(value, "LegemiddelMerkevare");
                var forskrivning = new Forskrivning.V2013_10_08.Forskrivning
                {
                    LegemiddelMerkevare = value
                };
                // The stored payload is replaced by a Forskrivning built only from this value,
                // serialized with its XML declaration and encoded as UTF-8; the ForskrivningB64
                // setter then writes the bytes as base64 text.
                ForskrivningB64 = Encoding.UTF8.GetBytes(forskrivning.Untyped.ToStringWithDeclaration());
            }
        }

        public Forskrivning.V2013_10_08.Legemiddelblanding Legemiddelblanding
        {
            get
            {
                Forskrivning.V2013_10_08.Forskrivning forskrivning = GetForskrivning();
                return forskrivning == null ? null : forskrivning.Legemiddelblanding;
            }
            set
            {
                // Same checks and replacement as the LegemiddelMerkevare setter, with
                // Legemiddelblanding as the required element name.
                ValidateXml(value, "Legemiddelblanding");
                var forskrivning = new Forskrivning.V2013_10_08.Forskrivning {Legemiddelblanding = value};
                ForskrivningB64 = Encoding.UTF8.GetBytes(forskrivning.Untyped.ToStringWithDeclaration());
            }
        }

        /// <summary>
        /// Nothing is cached, so every read of either property parses, converts and validates the
        /// stored bytes again.
        /// </summary>
        private Forskrivning.V2013_10_08.Forskrivning GetForskrivning()
        {
            // Null or zero-length content yields null rather than a parse error.
            if (ForskrivningB64 != null && ForskrivningB64.Length > 0)
            {
                // The bytes are read as UTF-8, matching how the setters write them; text that is
                // not well-formed XML throws here.
                var forskrivningB64 = XElement.Parse(Encoding.UTF8.GetString(ForskrivningB64));

                // A direct cast, so a non-null result of another type throws InvalidCastException
                // instead of giving null.
                var forskrivning = (Forskrivning.V2013_10_08.Forskrivning) documentConverter.ConvertDocument(forskrivningB64);
                if (forskrivning != null)
                {
                    // A stored document whose root is not named Forskrivning, or which fails
                    // schema validation, throws rather than being returned.
                    ValidateXml(forskrivning, "Forskrivning");
                    return forskrivning;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the local name is compared, not the namespace. Example: passing a
        /// Legemiddelblanding with elementName "LegemiddelMerkevare" throws at this first check,
        /// before any schema work is done.
        /// </summary>
        private static void ValidateXml(XTypedElement forskrivning, string elementName)
        {
            if (forskrivning.Untyped.Name.LocalName != elementName)
            {
                throw new Exception($"Invalid ForskrivningB64 element. It should be a {elementName} message but is " +
                                    forskrivning.Untyped.Name);
            }

            // The element is copied into a fresh XDocument so it is validated as a standalone
            // root; Item1 is the verdict and Item2 the message added to the exception.
            Tuple<bool, string> validationResult =
                new Framework.XDocumentValidator().IsValid(new XDocument(new XElement(forskrivning.Untyped)));
            if (!validationResult.Item1)
            {
                throw new Exception($"ForskrivningB64 is not valid: " + validationResult.Item2);
            }
        }

        public static explicit operator TidligereBeh(XElement xe)
        {
            return xe.ToXTypedElement<TidligereBeh>(LinqToXsdTypeManager.Instance);
        }

        static TidligereBeh()
        {
            BuildElementDictionary();
            // The sequence requires SarligeGrunner before ForskrivningB64; the dictionary is built
            // first, on the line above.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("SarligeGrunner", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")),
                new NamedContentModelEntity(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))
            });
        }

        public TidligereBeh()
        { }

        public FM.Common.DataModel.Stds.CV SarligeGrunner {
            get {
                return ((FM.Common.DataModel.Stds.CV)(this.GetElement(XName.Get("SarligeGrunner", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"))));
            }
            set {
                SetElement(XName.Get("SarligeGrunner", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value);
            }
        }

        /// <summary>
        /// The element text is base64Binary, so the getter decodes it to raw bytes and the setter
        /// encodes them.
        /// </summary>
        public byte[] ForskrivningB64 {
            get {
                return this.GetElement(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30")).ParseValue<byte[]>(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                SetElement(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("TidligereBeh", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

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

        public static TidligereBeh Load(string xmlFile)
        {
            return XTypedServices.Load<TidligereBeh>(xmlFile);
        }

        public static TidligereBeh Load(TextReader xmlFile)
        {
            return XTypedServices.Load<TidligereBeh>(xmlFile);
        }

        public static TidligereBeh Parse(string xml)
        {
            return XTypedServices.Parse<TidligereBeh>(xml);
        }

        public override XTypedElement Clone()
        {
            return this.CloneXTypedElement<TidligereBeh>();
        }

        /// <summary>
        /// Only the static constructor calls this, so each key is added once; a second call would
        /// throw on the duplicate keys.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("SarligeGrunner", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(FM.Common.DataModel.Stds.CV));
            localElementDictionary.Add(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), typeof(byte[]));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
