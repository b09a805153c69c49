using System.Diagnostics;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Linq;
using Xml.Schema.Linq.CodeGen;
using Xml.Schema.Linq;
using Xml.Schema.Linq.Extensions;
using System.Xml;
using Xml.Schema.Linq.Validation;
using System.IO;
namespace FM.Common.DataModel.M30.V2013_10_08
{
    /// <summary>
    ///This class encapsulates root-level element 
    ///'http://www.kith.no/xmlstds/eresept/m30/2013-10-08:FEST'
    ///in the attached schema.
    /// </summary>
    public class XRootNamespace
    {
        /// <summary>
        /// The document that the Save methods write out and that the XDocument property exposes.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XDocument doc;

        /// <summary>
        ///Typed object for the root element in the xml instance.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;

        /// <summary>
        /// Each root property uses an "as" cast. It yields null unless the document root is of that
        /// type, so check for null or test each property in turn.
        /// </summary>
        public FEST FEST
        {
            get
            {
                return (this.rootObject as FEST);
            }
        }

        /// <summary>
        /// Null unless the root is KatLegemiddelMerkevare.
        /// </summary>
        public KatLegemiddelMerkevare KatLegemiddelMerkevare
        {
            get
            {
                return (this.rootObject as KatLegemiddelMerkevare);
            }
        }

        public KatHandelsvare KatHandelsvare
        {
            get
            {
                return (this.rootObject as KatHandelsvare);
            }
        }

        /// <summary>
        /// Null unless the root is KatVirkestoff, the catalogue that RefVirkestoff IDs point into.
        /// </summary>
        public KatVirkestoff KatVirkestoff
        {
            get
            {
                return (this.rootObject as KatVirkestoff);
            }
        }

        public KatLegemiddelVirkestoff KatLegemiddelVirkestoff
        {
            get
            {
                return (this.rootObject as KatLegemiddelVirkestoff);
            }
        }

        public KatLegemiddelpakning KatLegemiddelpakning
        {
            get
            {
                return (this.rootObject as KatLegemiddelpakning);
            }
        }

        public KatVarselSlv KatVarselSlv
        {
            get
            {
                return (this.rootObject as KatVarselSlv);
            }
        }

        public KatRefusjon KatRefusjon
        {
            get
            {
                return (this.rootObject as KatRefusjon);
            }
        }

        public KatVilkar KatVilkar
        {
            get
            {
                return (this.rootObject as KatVilkar);
            }
        }

        public KatKodeverk KatKodeverk
        {
            get
            {
                return (this.rootObject as KatKodeverk);
            }
        }

        public KatByttegruppe KatByttegruppe
        {
            get
            {
                return (this.rootObject as KatByttegruppe);
            }
        }

        public KatLegemiddeldose KatLegemiddeldose
        {
            get
            {
                return (this.rootObject as KatLegemiddeldose);
            }
        }

        public KatDiagnose KatDiagnose
        {
            get
            {
                return (this.rootObject as KatDiagnose);
            }
        }

        public KatInteraksjon KatInteraksjon
        {
            get
            {
                return (this.rootObject as KatInteraksjon);
            }
        }

        public KatStrDosering KatStrDosering
        {
            get
            {
                return (this.rootObject as KatStrDosering);
            }
        }

        /// <summary>
        /// Individual entries such as Diagnose can also be document roots, not only the Kat
        /// catalogues.
        /// </summary>
        public Diagnose Diagnose
        {
            get
            {
                return (this.rootObject as Diagnose);
            }
        }

        public Behandling Behandling
        {
            get
            {
                return (this.rootObject as Behandling);
            }
        }

        public Legemiddelforslag Legemiddelforslag
        {
            get
            {
                return (this.rootObject as Legemiddelforslag);
            }
        }

        public Doseringsforslag Doseringsforslag
        {
            get
            {
                return (this.rootObject as Doseringsforslag);
            }
        }

        public Doseringsregel Doseringsregel
        {
            get
            {
                return (this.rootObject as Doseringsregel);
            }
        }

        public GodkjentNormaldose GodkjentNormaldose
        {
            get
            {
                return (this.rootObject as GodkjentNormaldose);
            }
        }

        public GodkjentMaksimaldose GodkjentMaksimaldose
        {
            get
            {
                return (this.rootObject as GodkjentMaksimaldose);
            }
        }

        public Refusjonshjemmel Refusjonshjemmel
        {
            get
            {
                return (this.rootObject as Refusjonshjemmel);
            }
        }

        public Refusjonsgruppe Refusjonsgruppe
        {
            get
            {
                return (this.rootObject as Refusjonsgruppe);
            }
        }

        public Refusjonskode Refusjonskode
        {
            get
            {
                return (this.rootObject as Refusjonskode);
            }
        }

        public Refusjonsvilkar Refusjonsvilkar
        {
            get
            {
                return (this.rootObject as Refusjonsvilkar);
            }
        }

        public Vilkar Vilkar
        {
            get
            {
                return (this.rootObject as Vilkar);
            }
        }

        public StrukturertVilkar StrukturertVilkar
        {
            get
            {
                return (this.rootObject as StrukturertVilkar);
            }
        }

        public Info Info
        {
            get
            {
                return (this.rootObject as Info);
            }
        }

        public Element Element
        {
            get
            {
                return (this.rootObject as Element);
            }
        }

        public Term Term
        {
            get
            {
                return (this.rootObject as Term);
            }
        }

        public VarselSlv VarselSlv
        {
            get
            {
                return (this.rootObject as VarselSlv);
            }
        }

        public Byttegruppe Byttegruppe
        {
            get
            {
                return (this.rootObject as Byttegruppe);
            }
        }

        public Interaksjon Interaksjon
        {
            get
            {
                return (this.rootObject as Interaksjon);
            }
        }

        public InteraksjonIkkeVurdert InteraksjonIkkeVurdert
        {
            get
            {
                return (this.rootObject as InteraksjonIkkeVurdert);
            }
        }

        public Substansgruppe Substansgruppe
        {
            get
            {
                return (this.rootObject as Substansgruppe);
            }
        }

        public Kortdose Kortdose
        {
            get
            {
                return (this.rootObject as Kortdose);
            }
        }

        public Legemiddelforbruk Legemiddelforbruk
        {
            get
            {
                return (this.rootObject as Legemiddelforbruk);
            }
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class.
        /// </summary>
        private XRootNamespace()
        {
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(FEST root)
        {
            // XDocument adds root.Untyped as its root element. If that element already has a
            // parent, the document gets a copy, and later edits through root will not show up in
            // doc. The same holds for every typed constructor below.
            this.doc = new XDocument(root.Untyped);
            // rootObject is assigned after doc, so the typed properties only reflect this root
            // once construction has finished.
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatLegemiddelMerkevare root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatHandelsvare root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatVirkestoff root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatLegemiddelVirkestoff root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatLegemiddelpakning root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatVarselSlv root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatRefusjon root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatVilkar root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatKodeverk root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatByttegruppe root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatLegemiddeldose root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatDiagnose root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatInteraksjon root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(KatStrDosering root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Diagnose root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Behandling root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Legemiddelforslag root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Doseringsforslag root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Doseringsregel root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(GodkjentNormaldose root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(GodkjentMaksimaldose root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Refusjonshjemmel root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Refusjonsgruppe root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Refusjonskode root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Refusjonsvilkar root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Vilkar root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(StrukturertVilkar root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Info root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Element root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Term root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(VarselSlv root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Byttegruppe root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Interaksjon root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(InteraksjonIkkeVurdert root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Substansgruppe root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Kortdose root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        ///Initializes a new instance of the XRootNamespace class with
        ///root object to be used for serialization.
        /// </summary>
        public XRootNamespace(Legemiddelforbruk root)
        {
            this.doc = new XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Returns the live document, not a copy. Edits made through it are what Save writes.
        /// </summary>
        public XDocument XDocument
        {
            get
            {
                return this.doc;
            }
        }

        /// <summary>
        ///Static method to parse a file and create objects from what 
        ///they contain.
        /// </summary>
        public static XRootNamespace Load(string xmlFile)
        {
            // Every Load and Parse variant follows the same steps: create an empty holder, read
            // the XML, type the root, then reject unknown roots.
            XRootNamespace document = new XRootNamespace();
            // XDocument.Load throws on malformed XML or a missing root element, before any typing
            // takes place.
            document.doc = XDocument.Load(xmlFile);
            // The root is typed through the shared MsgHead type manager. It returns null when the
            // root's name is not registered there.
            XTypedElement rootObj = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(document.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObj == null))
            {
                // Reached when the XML is well formed but the root is not a known typed element.
                // No partial document is returned.
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            // rootObject is only set once typing has succeeded, so a returned instance always has
            // a typed root.
            document.rootObject = rootObj;
            return document;
        }

        /// <summary>
        ///Static method to parse a file and create objects from what 
        ///they contain.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, LoadOptions options)
        {
            XRootNamespace document = new XRootNamespace();
            // The LoadOptions are passed through unchanged, for example to keep whitespace or
            // record line information on the nodes.
            document.doc = XDocument.Load(xmlFile, options);
            XTypedElement rootObj = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(document.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObj == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObj;
            return document;
        }

        /// <summary>
        ///Static method to parse a file and create objects from what 
        ///they contain.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader)
        {
            XRootNamespace document = new XRootNamespace();
            // The reader is consumed but not disposed here; the caller keeps ownership of it.
            document.doc = XDocument.Load(textReader);
            XTypedElement rootObj = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(document.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObj == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObj;
            return document;
        }

        /// <summary>
        ///Static method to parse a file and create objects from what 
        ///they contain.
        /// </summary>
        public static XRootNamespace Load(TextReader textReader, LoadOptions options)
        {
            XRootNamespace document = new XRootNamespace();
            document.doc = XDocument.Load(textReader, options);
            XTypedElement rootObj = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(document.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObj == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObj;
            return document;
        }

        /// <summary>
        ///Static method to parse a file and create objects from what 
        ///they contain.
        /// </summary>
        public static XRootNamespace Load(XmlReader xmlReader)
        {
            XRootNamespace document = new XRootNamespace();
            // Reader settings, such as DTD handling or schema validation, come from the caller's
            // XmlReader and are not changed here.
            document.doc = XDocument.Load(xmlReader);
            XTypedElement rootObj = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(document.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObj == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObj;
            return document;
        }

        /// <summary>
        ///Static method to parse a file and create objects from what 
        ///they contain.
        /// </summary>
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace document = new XRootNamespace();
            // Takes the XML text itself, not a file path. Use Load for files.
            document.doc = XDocument.Parse(text);
            XTypedElement rootObj = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(document.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObj == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObj;
            return document;
        }

        /// <summary>
        ///Static method to parse a file and create objects from what 
        ///they contain.
        /// </summary>
        public static XRootNamespace Parse(string text, LoadOptions options)
        {
            XRootNamespace document = new XRootNamespace();
            // Same as Parse(string), with LoadOptions passed through.
            document.doc = XDocument.Parse(text, options);
            XTypedElement rootObj = FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(document.doc.Root, FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if ((rootObj == null))
            {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            document.rootObject = rootObj;
            return document;
        }

        /// <summary>
        ///Serializes the XML document to the specified file.
        /// </summary>
        public virtual void Save(string fileName)
        {
            // Writes doc, not rootObject. When the root was copied at construction, later changes
            // to the typed root are not saved.
            this.doc.Save(fileName);
        }

        /// <summary>
        ///Serializes the XML document using the specified TextWriter.
        /// </summary>
        public virtual void Save(TextWriter textWriter)
        {
            // The writer is not closed here; flushing and disposing it are up to the caller.
            this.doc.Save(textWriter);
        }

        /// <summary>
        ///Serializes the XML document using the specified XmlWriter.
        /// </summary>
        public virtual void Save(XmlWriter writer)
        {
            this.doc.Save(writer);
        }

        /// <summary>
        ///Serializes the XML document to the specified file using the specified save options.
        /// </summary>
        public virtual void Save(TextWriter textWriter, SaveOptions options)
        {
            // SaveOptions control formatting, such as DisableFormatting to avoid added
            // indentation.
            this.doc.Save(textWriter, options);
        }

        /// <summary>
        ///Serializes the XML document to the specified file using the specified SaveOptions.
        /// </summary>
        public virtual void Save(string fileName, SaveOptions options)
        {
            this.doc.Save(fileName, options);
        }
    }

}
