namespace FM.Common.DataModel.Forskrivning.V2013_10_08
{
    /// <summary>
    /// Provides a portable representation of a XML document containing a breif overview of multiple root 
    /// objects in the schema.
    /// </summary>
    public class XRootNamespace
    {
        
        /// <summary>
        /// Holds the document that every Save overload writes. It is set by a public constructor or
        /// by one of the Load or Parse methods.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Holds the typed root. Each typed property below casts it with "as", so at most the
        /// property matching the root's runtime type returns a value.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Gets the Forskrivning root element if it exists.
        /// </summary>
        public Forskrivning Forskrivning
        {
            get
            {
                // Returns null when the root is of another type. Callers should test the result
                // before use, not expect an exception.
                return rootObject as Forskrivning;
            }
        }
        
        /// <summary>
        /// Gets the AdministreringForskrivning root element if it exists.
        /// </summary>
        public AdministreringForskrivning AdministreringForskrivning
        {
            get
            {
                return rootObject as AdministreringForskrivning;
            }
        }
        
        /// <summary>
        /// Gets the Refusjon root element if it exists.
        /// </summary>
        public Refusjon Refusjon
        {
            get
            {
                // Null here means only that the document root is not a Refusjon. A Refusjon nested
                // deeper in the document is not returned.
                return rootObject as Refusjon;
            }
        }
        
        /// <summary>
        /// Gets the Dosering root element if it exists.
        /// </summary>
        public Dosering Dosering
        {
            get
            {
                return rootObject as Dosering;
            }
        }
        
        /// <summary>
        /// Gets the Doseringsregel root element if it exists.
        /// </summary>
        public Doseringsregel Doseringsregel
        {
            get
            {
                return rootObject as Doseringsregel;
            }
        }
        
        /// <summary>
        /// Gets the Infusjonshastighet root element if it exists.
        /// </summary>
        public Infusjonshastighet Infusjonshastighet
        {
            get
            {
                return rootObject as Infusjonshastighet;
            }
        }
        
        /// <summary>
        /// Gets the DoseFastTidspunkt root element if it exists.
        /// </summary>
        public DoseFastTidspunkt DoseFastTidspunkt
        {
            get
            {
                return rootObject as DoseFastTidspunkt;
            }
        }
        
        /// <summary>
        /// Gets the DoseEtterBehov root element if it exists.
        /// </summary>
        public DoseEtterBehov DoseEtterBehov
        {
            get
            {
                return rootObject as DoseEtterBehov;
            }
        }
        
        /// <summary>
        /// Gets the FastDose root element if it exists.
        /// </summary>
        public FastDose FastDose
        {
            get
            {
                return rootObject as FastDose;
            }
        }
        
        /// <summary>
        /// Gets the LegemiddelMerkevare root element if it exists.
        /// </summary>
        public LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                return rootObject as LegemiddelMerkevare;
            }
        }
        
        /// <summary>
        /// Gets the Preparatomtaleavsnitt root element if it exists.
        /// </summary>
        public Preparatomtaleavsnitt Preparatomtaleavsnitt
        {
            get
            {
                return rootObject as Preparatomtaleavsnitt;
            }
        }
        
        /// <summary>
        /// Gets the Legemiddelpakning root element if it exists.
        /// </summary>
        public Legemiddelpakning Legemiddelpakning
        {
            get
            {
                return rootObject as Legemiddelpakning;
            }
        }
        
        /// <summary>
        /// Gets the PrisVare root element if it exists.
        /// </summary>
        public PrisVare PrisVare
        {
            get
            {
                // Reports only a PrisVare that is the document root, not the PrisVare entries
                // inside a Brystprotese.
                return rootObject as PrisVare;
            }
        }
        
        /// <summary>
        /// Gets the ProduktInfo root element if it exists.
        /// </summary>
        public ProduktInfo ProduktInfo
        {
            get
            {
                return rootObject as ProduktInfo;
            }
        }
        
        /// <summary>
        /// Gets the Hjelpestoff root element if it exists.
        /// </summary>
        public Hjelpestoff Hjelpestoff
        {
            get
            {
                return rootObject as Hjelpestoff;
            }
        }
        
        /// <summary>
        /// Gets the Reseptgyldighet root element if it exists.
        /// </summary>
        public Reseptgyldighet Reseptgyldighet
        {
            get
            {
                return rootObject as Reseptgyldighet;
            }
        }
        
        /// <summary>
        /// Gets the Markedsforingsinfo root element if it exists.
        /// </summary>
        public Markedsforingsinfo Markedsforingsinfo
        {
            get
            {
                return rootObject as Markedsforingsinfo;
            }
        }
        
        /// <summary>
        /// Gets the PakningByttegruppe root element if it exists.
        /// </summary>
        public PakningByttegruppe PakningByttegruppe
        {
            get
            {
                return rootObject as PakningByttegruppe;
            }
        }
        
        /// <summary>
        /// Gets the Pakningsinfo root element if it exists.
        /// </summary>
        public Pakningsinfo Pakningsinfo
        {
            get
            {
                return rootObject as Pakningsinfo;
            }
        }
        
        /// <summary>
        /// Gets the Pakningskomponent root element if it exists.
        /// </summary>
        public Pakningskomponent Pakningskomponent
        {
            get
            {
                return rootObject as Pakningskomponent;
            }
        }
        
        /// <summary>
        /// Gets the PakningsinfoResept root element if it exists.
        /// </summary>
        public PakningsinfoResept PakningsinfoResept
        {
            get
            {
                return rootObject as PakningsinfoResept;
            }
        }
        
        /// <summary>
        /// Gets the Legemiddeldose root element if it exists.
        /// </summary>
        public Legemiddeldose Legemiddeldose
        {
            get
            {
                return rootObject as Legemiddeldose;
            }
        }
        
        /// <summary>
        /// Gets the AdministreringLegemiddel root element if it exists.
        /// </summary>
        public AdministreringLegemiddel AdministreringLegemiddel
        {
            get
            {
                return rootObject as AdministreringLegemiddel;
            }
        }
        
        /// <summary>
        /// Gets the LegemiddelVirkestoff root element if it exists.
        /// </summary>
        public LegemiddelVirkestoff LegemiddelVirkestoff
        {
            get
            {
                return rootObject as LegemiddelVirkestoff;
            }
        }
        
        /// <summary>
        /// Gets the Virkestoff root element if it exists.
        /// </summary>
        public Virkestoff Virkestoff
        {
            get
            {
                return rootObject as Virkestoff;
            }
        }
        
        /// <summary>
        /// Gets the VirkestoffMedStyrke root element if it exists.
        /// </summary>
        public VirkestoffMedStyrke VirkestoffMedStyrke
        {
            get
            {
                return rootObject as VirkestoffMedStyrke;
            }
        }
        
        /// <summary>
        /// Gets the SortertVirkestoffMedStyrke root element if it exists.
        /// </summary>
        public SortertVirkestoffMedStyrke SortertVirkestoffMedStyrke
        {
            get
            {
                return rootObject as SortertVirkestoffMedStyrke;
            }
        }
        
        /// <summary>
        /// Gets the MedForbMatr root element if it exists.
        /// </summary>
        public MedForbMatr MedForbMatr
        {
            get
            {
                return rootObject as MedForbMatr;
            }
        }
        
        /// <summary>
        /// Gets the BestanddelMatr root element if it exists.
        /// </summary>
        public BestanddelMatr BestanddelMatr
        {
            get
            {
                return rootObject as BestanddelMatr;
            }
        }
        
        /// <summary>
        /// Gets the Naringsmiddel root element if it exists.
        /// </summary>
        public Naringsmiddel Naringsmiddel
        {
            get
            {
                return rootObject as Naringsmiddel;
            }
        }
        
        /// <summary>
        /// Gets the ProduktInfoVare root element if it exists.
        /// </summary>
        public ProduktInfoVare ProduktInfoVare
        {
            get
            {
                return rootObject as ProduktInfoVare;
            }
        }
        
        /// <summary>
        /// Gets the Leverandor root element if it exists.
        /// </summary>
        public Leverandor Leverandor
        {
            get
            {
                return rootObject as Leverandor;
            }
        }
        
        /// <summary>
        /// Gets the StyrkeFormStoff root element if it exists.
        /// </summary>
        public StyrkeFormStoff StyrkeFormStoff
        {
            get
            {
                return rootObject as StyrkeFormStoff;
            }
        }
        
        /// <summary>
        /// Gets the Lenke root element if it exists.
        /// </summary>
        public Lenke Lenke
        {
            get
            {
                return rootObject as Lenke;
            }
        }
        
        /// <summary>
        /// Gets the Legemiddelblanding root element if it exists.
        /// </summary>
        public Legemiddelblanding Legemiddelblanding
        {
            get
            {
                return rootObject as Legemiddelblanding;
            }
        }
        
        /// <summary>
        /// Gets the Styrke root element if it exists.
        /// </summary>
        public Styrke Styrke
        {
            get
            {
                return rootObject as Styrke;
            }
        }
        
        /// <summary>
        /// Gets the Utblanding root element if it exists.
        /// </summary>
        public Utblanding Utblanding
        {
            get
            {
                return rootObject as Utblanding;
            }
        }
        
        /// <summary>
        /// Gets the MengdeBestanddel root element if it exists.
        /// </summary>
        public MengdeBestanddel MengdeBestanddel
        {
            get
            {
                return rootObject as MengdeBestanddel;
            }
        }
        
        /// <summary>
        /// Gets the Brystprotese root element if it exists.
        /// </summary>
        public Brystprotese Brystprotese
        {
            get
            {
                // Returns the root when it is a Brystprotese. To read any other element type, use
                // its own property or test the runtime type of the root.
                return rootObject as Brystprotese;
            }
        }
        
        /// <summary>
        /// Kept private so the static Load and Parse methods can create an empty instance and then
        /// fill doc and rootObject themselves. Outside callers must pass a root or load a document.
        /// </summary>
        private XRootNamespace()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Forskrivning element as the root element.
        /// </summary>
        public XRootNamespace(Forskrivning root)
        {
            // The document is built from the root's current element. With XDocument, if that
            // element already has a parent, a copy is added instead. In that case doc and
            // rootObject no longer share nodes, and edits through the typed root do not reach
            // Save. A null root throws NullReferenceException here.
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            // Assigned after the document is built, so a failure in the line above leaves no
            // half-made instance behind.
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the AdministreringForskrivning element as the root element.
        /// </summary>
        public XRootNamespace(AdministreringForskrivning root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Refusjon element as the root element.
        /// </summary>
        public XRootNamespace(Refusjon root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Dosering element as the root element.
        /// </summary>
        public XRootNamespace(Dosering root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Doseringsregel element as the root element.
        /// </summary>
        public XRootNamespace(Doseringsregel root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Infusjonshastighet element as the root element.
        /// </summary>
        public XRootNamespace(Infusjonshastighet root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the DoseFastTidspunkt element as the root element.
        /// </summary>
        public XRootNamespace(DoseFastTidspunkt root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the DoseEtterBehov element as the root element.
        /// </summary>
        public XRootNamespace(DoseEtterBehov root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the FastDose element as the root element.
        /// </summary>
        public XRootNamespace(FastDose root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the LegemiddelMerkevare element as the root element.
        /// </summary>
        public XRootNamespace(LegemiddelMerkevare root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Preparatomtaleavsnitt element as the root element.
        /// </summary>
        public XRootNamespace(Preparatomtaleavsnitt root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Legemiddelpakning element as the root element.
        /// </summary>
        public XRootNamespace(Legemiddelpakning root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the PrisVare element as the root element.
        /// </summary>
        public XRootNamespace(PrisVare root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the ProduktInfo element as the root element.
        /// </summary>
        public XRootNamespace(ProduktInfo root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Hjelpestoff element as the root element.
        /// </summary>
        public XRootNamespace(Hjelpestoff root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Reseptgyldighet element as the root element.
        /// </summary>
        public XRootNamespace(Reseptgyldighet root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Markedsforingsinfo element as the root element.
        /// </summary>
        public XRootNamespace(Markedsforingsinfo root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the PakningByttegruppe element as the root element.
        /// </summary>
        public XRootNamespace(PakningByttegruppe root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Pakningsinfo element as the root element.
        /// </summary>
        public XRootNamespace(Pakningsinfo root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Pakningskomponent element as the root element.
        /// </summary>
        public XRootNamespace(Pakningskomponent root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the PakningsinfoResept element as the root element.
        /// </summary>
        public XRootNamespace(PakningsinfoResept root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Legemiddeldose element as the root element.
        /// </summary>
        public XRootNamespace(Legemiddeldose root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the AdministreringLegemiddel element as the root element.
        /// </summary>
        public XRootNamespace(AdministreringLegemiddel root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the LegemiddelVirkestoff element as the root element.
        /// </summary>
        public XRootNamespace(LegemiddelVirkestoff root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Virkestoff element as the root element.
        /// </summary>
        public XRootNamespace(Virkestoff root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the VirkestoffMedStyrke element as the root element.
        /// </summary>
        public XRootNamespace(VirkestoffMedStyrke root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the SortertVirkestoffMedStyrke element as the root element.
        /// </summary>
        public XRootNamespace(SortertVirkestoffMedStyrke root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the MedForbMatr element as the root element.
        /// </summary>
        public XRootNamespace(MedForbMatr root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the BestanddelMatr element as the root element.
        /// </summary>
        public XRootNamespace(BestanddelMatr root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Naringsmiddel element as the root element.
        /// </summary>
        public XRootNamespace(Naringsmiddel root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the ProduktInfoVare element as the root element.
        /// </summary>
        public XRootNamespace(ProduktInfoVare root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Leverandor element as the root element.
        /// </summary>
        public XRootNamespace(Leverandor root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the StyrkeFormStoff element as the root element.
        /// </summary>
        public XRootNamespace(StyrkeFormStoff root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Lenke element as the root element.
        /// </summary>
        public XRootNamespace(Lenke root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Legemiddelblanding element as the root element.
        /// </summary>
        public XRootNamespace(Legemiddelblanding root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Styrke element as the root element.
        /// </summary>
        public XRootNamespace(Styrke root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Utblanding element as the root element.
        /// </summary>
        public XRootNamespace(Utblanding root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the MengdeBestanddel element as the root element.
        /// </summary>
        public XRootNamespace(MengdeBestanddel root)
        {
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Initializes a new instance of XRootNamespace with the Brystprotese element as the root element.
        /// </summary>
        public XRootNamespace(Brystprotese root)
        {
            // Same pattern as the other constructors: the document gets the element, or a copy of
            // it if the element already has a parent, and the typed root is kept as passed.
            doc = new global::System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Exposes the live document, not a copy. Changing it changes what Save writes, and may
        /// make it differ from the typed root.
        /// </summary>
        public global::System.Xml.Linq.XDocument XDocument
        {
            get
            {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Loads a XRootNamespace instance from a given XML file at the File system.
        /// </summary>
        public static XRootNamespace Load(string xmlFile)
        {
            // Fills the object through the private constructor. The instance is returned only
            // after the root has been recognised.
            var doc = new XRootNamespace();
            // Parse errors and I/O errors from XDocument.Load reach the caller unchanged, before
            // any typed conversion is tried.
            doc.doc = global::System.Xml.Linq.XDocument.Load(xmlFile);
            // Converts the root using the shared type manager. A root element this manager does
            // not map gives null, which is handled below.
            var element = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            // A document that is well formed but whose root is not a known type is rejected here,
            // not returned with a null rootObject that every property would report as missing.
            if(element == null)
            {
                // The same message is used by every Load and Parse overload, so it does not tell
                // which input source failed.
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            // Set only after the null check, so any XRootNamespace returned always has a non-null
            // root.
            doc.rootObject = element;
            return doc;
        }
        
        /// <summary>
        /// Loads a XRootNamespace instance from a given XML file at the File system.
        /// </summary>
        /// <remarks>        
        /// Loads using LoadOptions.
        /// </remarks>
        public static XRootNamespace Load(string xmlFile, global::System.Xml.Linq.LoadOptions options)
        {
            var doc = new XRootNamespace();
            // Same steps as the file overload without options. The options affect only how
            // XDocument reads the text, not how the root is recognised.
            doc.doc = global::System.Xml.Linq.XDocument.Load(xmlFile, options);
            var element = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if(element == null)
            {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = element;
            return doc;
        }
        
        /// <summary>
        /// Loads a XRootNamespace instance from a given XML Reader.
        /// </summary>
        public static XRootNamespace Load(global::System.IO.TextReader textReader)
        {
            var doc = new XRootNamespace();
            // The reader is read here but not disposed. The caller keeps ownership of it.
            doc.doc = global::System.Xml.Linq.XDocument.Load(textReader);
            var element = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if(element == null)
            {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = element;
            return doc;
        }
        
        /// <summary>
        /// Loads a XRootNamespace instance from a given XML Reader.		
        /// </summary>
        /// <remarks>
        /// Loads using LoadOptions.
        /// </remarks>
        public static XRootNamespace Load(global::System.IO.TextReader textReader, global::System.Xml.Linq.LoadOptions options)
        {
            var doc = new XRootNamespace();
            doc.doc = global::System.Xml.Linq.XDocument.Load(textReader, options);
            var element = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if(element == null)
            {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = element;
            return doc;
        }
        
        /// <summary>
        /// Loads a XRootNamespace instance from a given XmlReader instance.
        /// </summary>
        public static XRootNamespace Load(global::System.Xml.XmlReader xmlReader)
        {
            var doc = new XRootNamespace();
            // The XmlReader's own settings apply to this load. The type check that follows is the
            // same as for the other sources.
            doc.doc = global::System.Xml.Linq.XDocument.Load(xmlReader);
            var element = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if(element == null)
            {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = element;
            return doc;
        }
        
        /// <summary>
        /// Parses a XRootNamespace instance from a text string.
        /// </summary>		
        public static XRootNamespace Parse(string text)
        {
            var doc = new XRootNamespace();
            // Malformed text throws from XDocument.Parse. A well-formed document whose root is not
            // recognised throws LinqToXsdException below.
            doc.doc = global::System.Xml.Linq.XDocument.Parse(text);
            var element = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if(element == null)
            {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = element;
            return doc;
        }
        
        /// <summary>
        /// Parses a XRootNamespace instance from a text string.		
        /// </summary>
        /// <remarks>
        /// Parses with LoadOptions.		
        /// </remarks>
        public static XRootNamespace Parse(string text, global::System.Xml.Linq.LoadOptions options)
        {
            var doc = new XRootNamespace();
            // Identical to Parse(string) apart from the LoadOptions passed to XDocument.Parse.
            doc.doc = global::System.Xml.Linq.XDocument.Parse(text, options);
            var element = global::FM.Common.DataModel.FmTypedParsing.FmTypedServices.ToXTypedElement(doc.doc.Root, global::FM.Common.DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance);
            if(element == null)
            {
                throw new global::Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            doc.rootObject = element;
            return doc;
        }
        
        /// <summary>
        /// Saves the XML document to a file.
        /// </summary>
        public virtual void Save(string fileName)
        {
            // Writes doc, not rootObject. If the constructor had to copy a parented element, later
            // edits through the typed root do not appear in the saved output.
            doc.Save(fileName);
        }
        
        /// <summary>
        /// Saves the XML document to a TextWriter.
        /// </summary>
        public virtual void Save(global::System.IO.TextWriter textWriter)
        {
            doc.Save(textWriter);
        }
        
        /// <summary>
        /// Saves the XML document to a XmlWriter.
        /// </summary>
        public virtual void Save(global::System.Xml.XmlWriter writer)
        {
            doc.Save(writer);
        }
        
        /// <summary>
        /// Saves the XML document to a TextWriter.
        /// </summary>		
        /// <remarks>
        /// Saves using SaveOptions.
        /// </remarks>
        public virtual void Save(global::System.IO.TextWriter textWriter, global::System.Xml.Linq.SaveOptions options)
        {
            // The SaveOptions overloads pass their options straight to XDocument. The overloads
            // without options use its defaults.
            doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// Saves the XML document to a file.
        /// </summary>		
        /// <remarks>
        /// Saves using SaveOptions.
        /// </remarks>
        public virtual void Save(string fileName, global::System.Xml.Linq.SaveOptions options)
        {
            doc.Save(fileName, options);
        }
    }
}
