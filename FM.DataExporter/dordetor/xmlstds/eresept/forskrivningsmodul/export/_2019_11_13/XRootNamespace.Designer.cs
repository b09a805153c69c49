namespace dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory XML document defined by XML Schema.
    ///</summary>
    public class XRootNamespace
    {

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;

        public PasientExport PasientExport
        {
            get
            {
                return this.rootObject as PasientExport;
            }
        }

        /// <summary>
        ///Gets the LegemiddelForskrivningsInfo root element object.
        ///</summary>
		public LegemiddelForskrivningsInfo LegemiddelForskrivningsInfo
        {
            get
            {
                return this.rootObject as LegemiddelForskrivningsInfo;
            }
        }
        /// <summary>
        ///Gets the HandelsvareForskrivningsInfo root element object.
        ///</summary>
		public HandelsvareForskrivningsInfo HandelsvareForskrivningsInfo
        {
            get
            {
                return this.rootObject as HandelsvareForskrivningsInfo;
            }
        }
        /// <summary>
        ///Gets the Indikasjon root element object.
        ///</summary>
		public Indikasjon Indikasjon
        {
            get
            {
                return this.rootObject as Indikasjon;
            }
        }
        /// <summary>
        ///Gets the ExportImport root element object.
        ///</summary>
		public ExportImport ExportImport
        {
            get
            {
                return this.rootObject as ExportImport;
            }
        }
        /// <summary>
        ///Gets the Patient root element object.
        ///</summary>
		public Patient Patient
        {
            get
            {
                return this.rootObject as Patient;
            }
        }
        /// <summary>
        ///Gets the HealthcareProfessional root element object.
        ///</summary>
		public HealthcareProfessional HealthcareProfessional
        {
            get
            {
                return this.rootObject as HealthcareProfessional;
            }
        }
        /// <summary>
        ///Gets the Organisation root element object.
        ///</summary>
		public Organisation Organisation
        {
            get
            {
                return this.rootObject as Organisation;
            }
        }
        /// <summary>
        ///Gets the CAVE root element object.
        ///</summary>
		public CAVE CAVE
        {
            get
            {
                return this.rootObject as CAVE;
            }
        }
        /// <summary>
        ///Gets the Virkestoff root element object.
        ///</summary>
		public Virkestoff Virkestoff
        {
            get
            {
                return this.rootObject as Virkestoff;
            }
        }
        /// <summary>
        ///Gets the LegemiddelMerkevare root element object.
        ///</summary>
		public LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                return this.rootObject as LegemiddelMerkevare;
            }
        }
        /// <summary>
        ///Gets the ATC root element object.
        ///</summary>
		public ATC ATC
        {
            get
            {
                return this.rootObject as ATC;
            }
        }
        /// <summary>
        ///Gets the Legemiddelblanding root element object.
        ///</summary>
		public Legemiddelblanding Legemiddelblanding
        {
            get
            {
                return this.rootObject as Legemiddelblanding;
            }
        }
        /// <summary>
        ///Gets the Styrke root element object.
        ///</summary>
		public Styrke Styrke
        {
            get
            {
                return this.rootObject as Styrke;
            }
        }
        /// <summary>
        ///Gets the Utblanding root element object.
        ///</summary>
		public Utblanding Utblanding
        {
            get
            {
                return this.rootObject as Utblanding;
            }
        }
        /// <summary>
        ///Gets the MengdeBestanddel root element object.
        ///</summary>
		public MengdeBestanddel MengdeBestanddel
        {
            get
            {
                return this.rootObject as MengdeBestanddel;
            }
        }
        /// <summary>
        ///Gets the Legemiddelpakning root element object.
        ///</summary>
		public Legemiddelpakning Legemiddelpakning
        {
            get
            {
                return this.rootObject as Legemiddelpakning;
            }
        }
        /// <summary>
        ///Gets the LegemiddelVirkestoff root element object.
        ///</summary>
		public LegemiddelVirkestoff LegemiddelVirkestoff
        {
            get
            {
                return this.rootObject as LegemiddelVirkestoff;
            }
        }
        /// <summary>
        ///Gets the LokalVare root element object.
        ///</summary>
		public LokalVare LokalVare
        {
            get
            {
                return this.rootObject as LokalVare;
            }
        }
        /// <summary>
        ///Gets the ReseptDokLegemiddel root element object.
        ///</summary>
		public ReseptDokLegemiddel ReseptDokLegemiddel
        {
            get
            {
                return this.rootObject as ReseptDokLegemiddel;
            }
        }
        /// <summary>
        ///Gets the ReseptDokHandelsvare root element object.
        ///</summary>
		public ReseptDokHandelsvare ReseptDokHandelsvare
        {
            get
            {
                return this.rootObject as ReseptDokHandelsvare;
            }
        }
        /// <summary>
        ///Gets the InstituertAv root element object.
        ///</summary>
		public InstituertAv InstituertAv
        {
            get
            {
                return this.rootObject as InstituertAv;
            }
        }
        /// <summary>
        ///Gets the Utlending root element object.
        ///</summary>
		public Utlending Utlending
        {
            get
            {
                return this.rootObject as Utlending;
            }
        }
        /// <summary>
        ///Gets the EkspAnm root element object.
        ///</summary>
		public EkspAnm EkspAnm
        {
            get
            {
                return this.rootObject as EkspAnm;
            }
        }
        /// <summary>
        ///Gets the LegemiddelUtenMt root element object.
        ///</summary>
		public LegemiddelUtenMt LegemiddelUtenMt
        {
            get
            {
                return this.rootObject as LegemiddelUtenMt;
            }
        }
        /// <summary>
        ///Gets the Forskrivning root element object.
        ///</summary>
		public Forskrivning Forskrivning
        {
            get
            {
                return this.rootObject as Forskrivning;
            }
        }
        /// <summary>
        ///Gets the AdministreringForskrivning root element object.
        ///</summary>
		public AdministreringForskrivning AdministreringForskrivning
        {
            get
            {
                return this.rootObject as AdministreringForskrivning;
            }
        }
        /// <summary>
        ///Gets the Dosering root element object.
        ///</summary>
		public Dosering Dosering
        {
            get
            {
                return this.rootObject as Dosering;
            }
        }
        /// <summary>
        ///Gets the Doseringsregel root element object.
        ///</summary>
		public Doseringsregel Doseringsregel
        {
            get
            {
                return this.rootObject as Doseringsregel;
            }
        }
        /// <summary>
        ///Gets the Infusjonshastighet root element object.
        ///</summary>
		public Infusjonshastighet Infusjonshastighet
        {
            get
            {
                return this.rootObject as Infusjonshastighet;
            }
        }
        /// <summary>
        ///Gets the DoseFastTidspunkt root element object.
        ///</summary>
		public DoseFastTidspunkt DoseFastTidspunkt
        {
            get
            {
                return this.rootObject as DoseFastTidspunkt;
            }
        }
        /// <summary>
        ///Gets the DoseEtterBehov root element object.
        ///</summary>
		public DoseEtterBehov DoseEtterBehov
        {
            get
            {
                return this.rootObject as DoseEtterBehov;
            }
        }
        /// <summary>
        ///Gets the FastDose root element object.
        ///</summary>
		public FastDose FastDose
        {
            get
            {
                return this.rootObject as FastDose;
            }
        }
        /// <summary>
        ///Gets the Seponering root element object.
        ///</summary>
		public Seponering Seponering
        {
            get
            {
                return this.rootObject as Seponering;
            }
        }
        /// <summary>
        ///Gets the ProduktInfoVare root element object.
        ///</summary>
		public ProduktInfoVare ProduktInfoVare
        {
            get
            {
                return this.rootObject as ProduktInfoVare;
            }
        }
        /// <summary>
        ///Gets the Leverandor root element object.
        ///</summary>
		public Leverandor Leverandor
        {
            get
            {
                return this.rootObject as Leverandor;
            }
        }
        /// <summary>
        ///Gets the PrisVare root element object.
        ///</summary>
		public PrisVare PrisVare
        {
            get
            {
                return this.rootObject as PrisVare;
            }
        }
        /// <summary>
        ///Gets the Refusjon root element object.
        ///</summary>
		public Refusjon Refusjon
        {
            get
            {
                return this.rootObject as Refusjon;
            }
        }
        /// <summary>
        ///Gets the Naringsmiddel root element object.
        ///</summary>
		public Naringsmiddel Naringsmiddel
        {
            get
            {
                return this.rootObject as Naringsmiddel;
            }
        }
        /// <summary>
        ///Gets the StyrkeFormStoff root element object.
        ///</summary>
		public StyrkeFormStoff StyrkeFormStoff
        {
            get
            {
                return this.rootObject as StyrkeFormStoff;
            }
        }
        /// <summary>
        ///Gets the MedForbMatr root element object.
        ///</summary>
		public MedForbMatr MedForbMatr
        {
            get
            {
                return this.rootObject as MedForbMatr;
            }
        }
        /// <summary>
        ///Gets the EEA root element object.
        ///</summary>
		public EEA EEA
        {
            get
            {
                return this.rootObject as EEA;
            }
        }
        /// <summary>
        ///Gets the BestanddelMatr root element object.
        ///</summary>
		public BestanddelMatr BestanddelMatr
        {
            get
            {
                return this.rootObject as BestanddelMatr;
            }
        }
        /// <summary>
        ///Gets the Organisasjon root element object.
        ///</summary>
		public Organisasjon Organisasjon
        {
            get
            {
                return this.rootObject as Organisasjon;
            }
        }
        /// <summary>
        ///Gets the Helseperson root element object.
        ///</summary>
		public Helseperson Helseperson
        {
            get
            {
                return this.rootObject as Helseperson;
            }
        }
        /// <summary>
        ///Gets the Prescription root element object.
        ///</summary>
		public Prescription Prescription
        {
            get
            {
                return this.rootObject as Prescription;
            }
        }
        /// <summary>
        ///Gets the Utlevering root element object.
        ///</summary>
		public Utlevering Utlevering
        {
            get
            {
                return this.rootObject as Utlevering;
            }
        }
        /// <summary>
        ///Gets the SlvSvar root element object.
        ///</summary>
		public SlvSvar SlvSvar
        {
            get
            {
                return this.rootObject as SlvSvar;
            }
        }
        /// <summary>
        ///Gets the Brystprotese root element object.
        ///</summary>
		public Brystprotese Brystprotese
        {
            get
            {
                return this.rootObject as Brystprotese;
            }
        }


        public XRootNamespace(PasientExport root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(LegemiddelForskrivningsInfo root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(HandelsvareForskrivningsInfo root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Indikasjon root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(ExportImport root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Patient root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(HealthcareProfessional root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Organisation root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(CAVE root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Virkestoff root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(LegemiddelMerkevare root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(ATC root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Legemiddelblanding root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Styrke root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Utblanding root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(MengdeBestanddel root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Legemiddelpakning root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(LegemiddelVirkestoff root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(LokalVare root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(ReseptDokLegemiddel root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(ReseptDokHandelsvare root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(InstituertAv root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Utlending root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(EkspAnm root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(LegemiddelUtenMt root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Forskrivning root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(AdministreringForskrivning root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Dosering root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Doseringsregel root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Infusjonshastighet root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(DoseFastTidspunkt root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(DoseEtterBehov root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(FastDose root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Seponering root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(ProduktInfoVare root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Leverandor root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(PrisVare root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Refusjon root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Naringsmiddel root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(StyrkeFormStoff root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(MedForbMatr root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(EEA root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(BestanddelMatr root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Organisasjon root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Helseperson root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Prescription root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Utlevering root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(SlvSvar root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        public XRootNamespace(Brystprotese root)
        {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }

        private XRootNamespace()
        {
        }

        /// <summary>
        ///Gets the underlying document.
        ///</summary>
		public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }

        public static XRootNamespace Load(string xmlFile)
        {
            XRootNamespace newObject = new XRootNamespace();
            newObject.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            Xml.Schema.Linq.XTypedElement typedElement = Xml.Schema.Linq.XTypedServices.ToXTypedElement(newObject.doc.Root, LinqToXsdTypeManager.Instance);
            if ((typedElement == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newObject.rootObject = typedElement;
            return newObject;
        }
        
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace newObject = new XRootNamespace();
            newObject.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement typedElement = Xml.Schema.Linq.XTypedServices.ToXTypedElement(newObject.doc.Root, LinqToXsdTypeManager.Instance);
            if ((typedElement == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newObject.rootObject = typedElement;
            return newObject;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader)
        {
            XRootNamespace newObject = new XRootNamespace();
            newObject.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement typedElement = Xml.Schema.Linq.XTypedServices.ToXTypedElement(newObject.doc.Root, LinqToXsdTypeManager.Instance);
            if ((typedElement == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newObject.rootObject = typedElement;
            return newObject;
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace newObject = new XRootNamespace();
            newObject.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement typedElement = Xml.Schema.Linq.XTypedServices.ToXTypedElement(newObject.doc.Root, LinqToXsdTypeManager.Instance);
            if ((typedElement == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newObject.rootObject = typedElement;
            return newObject;
        }
        
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader)
        {
            XRootNamespace newObject = new XRootNamespace();
            newObject.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement typedElement = Xml.Schema.Linq.XTypedServices.ToXTypedElement(newObject.doc.Root, LinqToXsdTypeManager.Instance);
            if ((typedElement == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newObject.rootObject = typedElement;
            return newObject;
        }
        
        public static XRootNamespace Parse(string text)
        {
            XRootNamespace newObject = new XRootNamespace();
            newObject.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement typedElement = Xml.Schema.Linq.XTypedServices.ToXTypedElement(newObject.doc.Root, LinqToXsdTypeManager.Instance);
            if ((typedElement == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newObject.rootObject = typedElement;
            return newObject;
        }
        
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options)
        {
            XRootNamespace newObject = new XRootNamespace();
            newObject.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement typedElement = Xml.Schema.Linq.XTypedServices.ToXTypedElement(newObject.doc.Root, LinqToXsdTypeManager.Instance);
            if ((typedElement == null))
            {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            newObject.rootObject = typedElement;
            return newObject;
        }
        
        public virtual void Save(string fileName)
        {
            this.doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer)
        {
            this.doc.Save(writer);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options)
        {
            this.doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options)
        {
            this.doc.Save(fileName, options);
        }
    }
}
