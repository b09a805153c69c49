using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Xml.Schema.Linq;


namespace FM.Common.DataModel.M1.DEPRECATED.V2010_05_01
{
    /// <summary>
    /// Represents the root element in the XML document.
    /// </summary>
    public class XRoot 
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;

        /// <summary>
        /// These accessors only view the root object; there is no setter, so changing the root
        /// means building a new XRoot.
        /// </summary>
        public  Resept Resept
        {
            get
            {
                // Every typed accessor reads the same single root object with an as-cast, so at
                // most one of them returns non-null and the rest return null; callers can test
                // accessors in turn to find the message kind.
                return this.rootObject as Resept;
            }
        }

        public  Instituert Instituert
        {
            get
            {
                return this.rootObject as Instituert;
            }
        }

        public  Utlending Utlending
        {
            get
            {
                return this.rootObject as Utlending;
            }
        }

        public  EkspAnm EkspAnm
        {
            get
            {
                return this.rootObject as EkspAnm;
            }
        }

        public  ReseptDokLegemiddel ReseptDokLegemiddel
        {
            get
            {
                return this.rootObject as ReseptDokLegemiddel;
            }
        }

        public  LegemiddelUtenMt LegemiddelUtenMt
        {
            get
            {
                return this.rootObject as LegemiddelUtenMt;
            }
        }

        public  ReseptDokHandelsvare ReseptDokHandelsvare
        {
            get
            {
                return this.rootObject as ReseptDokHandelsvare;
            }
        }

        public  Organisasjon Organisasjon
        {
            get
            {
                return this.rootObject as Organisasjon;
            }
        }

        public  Helseperson Helseperson
        {
            get
            {
                return this.rootObject as Helseperson;
            }
        }

        public  EEA EEA
        {
            get
            {
                return this.rootObject as EEA;
            }
        }

        /// <summary>
        /// Type names are fully qualified from here on because several schema namespaces define
        /// types with the same short name.
        /// </summary>
        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning Forskrivning
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering Administrering
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon Refusjon
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering Dosering
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel Doseringsregel
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet Infusjonshastighet
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt DoseFastTidspunkt
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov DoseEtterBehov
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.FastDose FastDose
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.FastDose;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Preparatomtaleavsnitt Preparatomtaleavsnitt
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Preparatomtaleavsnitt;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning Legemiddelpakning
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare PrisVare
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfo ProduktInfo
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfo;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Hjelpestoff Hjelpestoff
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Hjelpestoff;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Reseptgyldighet Reseptgyldighet
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Reseptgyldighet;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Markedsforingsinfo Markedsforingsinfo
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Markedsforingsinfo;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningByttegruppe PakningByttegruppe
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningByttegruppe;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Pakningsinfo Pakningsinfo
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Pakningsinfo;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningsinfoResept PakningsinfoResept
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningsinfoResept;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding Legemiddelblanding
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose Legemiddeldose
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.AdministreringLegemiddel AdministreringLegemiddel
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.AdministreringLegemiddel;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff LegemiddelVirkestoff
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff Virkestoff
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke VirkestoffMedStyrke
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.SortertVirkestoffMedStyrke SortertVirkestoffMedStyrke
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.SortertVirkestoffMedStyrke;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr MedForbMatr
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr BestanddelMatr
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel Naringsmiddel
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare ProduktInfoVare
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor Leverandor
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.StyrkeFormStoff StyrkeFormStoff
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.StyrkeFormStoff;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Lenke Lenke
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Lenke;
            }
        }

        public  FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese Brystprotese
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese;
            }
        }

        public  FM.Common.DataModel.M5.DEPRECATED.V2009_02_20.Tilbakekalling Tilbakekalling
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M5.DEPRECATED.V2009_02_20.Tilbakekalling;
            }
        }

        public  FM.Common.DataModel.M6.DEPRECATED.V2010_05_01.UtleveringsrapportRekvirent UtleveringsrapportRekvirent
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M6.DEPRECATED.V2010_05_01.UtleveringsrapportRekvirent;
            }
        }

        public  FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utlevering Utlevering
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utlevering;
            }
        }

        public  FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Intervensjon Intervensjon
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Intervensjon;
            }
        }

        public  FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utleverer Utleverer
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utleverer;
            }
        }

        public  FM.Common.DataModel.M8.DEPRECATED.V2010_06_07.UtleveringsrapportFastlege UtleveringsrapportFastlege
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M8.DEPRECATED.V2010_06_07.UtleveringsrapportFastlege;
            }
        }

        public  FM.Common.DataModel.M12.DEPRECATED.V2010_07_01.Soknadssvar Soknadssvar
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M12.DEPRECATED.V2010_07_01.Soknadssvar;
            }
        }

        public  FM.Common.DataModel.M12.DEPRECATED.V2010_07_01.VedtaketOmfatter VedtaketOmfatter
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M12.DEPRECATED.V2010_07_01.VedtaketOmfatter;
            }
        }

        public  FM.Common.DataModel.M81.DEPRECATED.V2012_10_10.UtleveringsrapportKjernejournal UtleveringsrapportKjernejournal
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M81.DEPRECATED.V2012_10_10.UtleveringsrapportKjernejournal;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.FEST FEST
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.FEST;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelMerkevare KatLegemiddelMerkevare
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelMerkevare;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatHandelsvare KatHandelsvare
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatHandelsvare;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVirkestoff KatVirkestoff
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVirkestoff;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelVirkestoff KatLegemiddelVirkestoff
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelVirkestoff;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelpakning KatLegemiddelpakning
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelpakning;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVarselSlv KatVarselSlv
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVarselSlv;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatRefusjon KatRefusjon
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatRefusjon;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVilkar KatVilkar
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVilkar;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatKodeverk KatKodeverk
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatKodeverk;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatByttegruppe KatByttegruppe
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatByttegruppe;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddeldose KatLegemiddeldose
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddeldose;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatDiagnose KatDiagnose
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatDiagnose;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatInteraksjon KatInteraksjon
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatInteraksjon;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Diagnose Diagnose
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Diagnose;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Behandling Behandling
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Behandling;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Legemiddelforslag Legemiddelforslag
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Legemiddelforslag;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsforslag Doseringsforslag
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsforslag;
            }
        }

        /// <summary>
        /// The suffix 1 keeps this accessor apart from Doseringsregel, which returns a different
        /// type of the same short name from another namespace.
        /// </summary>
        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsregel Doseringsregel1
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsregel;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.GodkjentNormaldose GodkjentNormaldose
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.GodkjentNormaldose;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.GodkjentMaksimaldose GodkjentMaksimaldose
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.GodkjentMaksimaldose;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonshjemmel Refusjonshjemmel
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonshjemmel;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonsgruppe Refusjonsgruppe
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonsgruppe;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonskode Refusjonskode
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonskode;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Vilkar Vilkar
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Vilkar;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.StrukturertVilkar StrukturertVilkar
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.StrukturertVilkar;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Info Info
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Info;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Element Element
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Element;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Term Term
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Term;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.VarselSlv VarselSlv
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.VarselSlv;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Byttegruppe Byttegruppe
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Byttegruppe;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Interaksjon Interaksjon
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Interaksjon;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.InteraksjonIkkeVurdert InteraksjonIkkeVurdert
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.InteraksjonIkkeVurdert;
            }
        }

        public  FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Substansgruppe Substansgruppe
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Substansgruppe;
            }
        }

        /// <summary>
        /// When the root belongs to none of the listed types, every accessor returns null, and only
        /// XDocument reaches the data.
        /// </summary>
        public  FM.Common.DataModel.Stds.REF REF
        {
            get
            {
                return this.rootObject as FM.Common.DataModel.Stds.REF;
            }
        }

        /// <summary>
        /// Initializes a new empty instance of the XRoot class served to
        /// instantiate a new instance to be loaded with an existing xml document.
        /// </summary>
        private XRoot() {}

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Resept element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(Resept root)
        {
            // The document is built around the typed element's untyped XElement; when that element
            // has no parent it becomes the root as is, so edits made through the typed object show
            // up in the saved document.
            this.doc = new XDocument(root.Untyped);
            // rootObject must be the same object whose Untyped was put into doc, otherwise the
            // typed accessors and Save would disagree.
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Instituert element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(Instituert root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Utlending element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(Utlending root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing EkspAnm element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(EkspAnm root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing ReseptDokLegemiddel element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(ReseptDokLegemiddel root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing LegemiddelUtenMt element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(LegemiddelUtenMt root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing ReseptDokHandelsvare element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(ReseptDokHandelsvare root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Organisasjon element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(Organisasjon root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Helseperson element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(Helseperson root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing EEA element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(EEA root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Forskrivning element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Administrering element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Refusjon element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Refusjon root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Dosering element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Doseringsregel element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Doseringsregel root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Infusjonshastighet element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Infusjonshastighet root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing DoseFastTidspunkt element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseFastTidspunkt root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing DoseEtterBehov element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.DoseEtterBehov root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing FastDose element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.FastDose root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing LegemiddelMerkevare element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Preparatomtaleavsnitt element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Preparatomtaleavsnitt root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Legemiddelpakning element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing PrisVare element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PrisVare root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing ProduktInfo element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfo root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Hjelpestoff element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Hjelpestoff root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Reseptgyldighet element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Reseptgyldighet root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Markedsforingsinfo element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Markedsforingsinfo root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing PakningByttegruppe element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningByttegruppe root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Pakningsinfo element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Pakningsinfo root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing PakningsinfoResept element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.PakningsinfoResept root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Legemiddelblanding element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Legemiddeldose element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing AdministreringLegemiddel element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.AdministreringLegemiddel root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing LegemiddelVirkestoff element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Virkestoff element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing VirkestoffMedStyrke element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing SortertVirkestoffMedStyrke element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.SortertVirkestoffMedStyrke root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing MedForbMatr element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing BestanddelMatr element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Naringsmiddel element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing ProduktInfoVare element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.ProduktInfoVare root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Leverandor element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Leverandor root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing StyrkeFormStoff element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.StyrkeFormStoff root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Lenke element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Lenke root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Brystprotese element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Tilbakekalling element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M5.DEPRECATED.V2009_02_20.Tilbakekalling root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing UtleveringsrapportRekvirent element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M6.DEPRECATED.V2010_05_01.UtleveringsrapportRekvirent root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Utlevering element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utlevering root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Intervensjon element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Intervensjon root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Utleverer element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Utlevering.DEPRECATED.V2010_05_01.Utleverer root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing UtleveringsrapportFastlege element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M8.DEPRECATED.V2010_06_07.UtleveringsrapportFastlege root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Soknadssvar element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M12.DEPRECATED.V2010_07_01.Soknadssvar root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing VedtaketOmfatter element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M12.DEPRECATED.V2010_07_01.VedtaketOmfatter root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing UtleveringsrapportKjernejournal element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M81.DEPRECATED.V2012_10_10.UtleveringsrapportKjernejournal root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing FEST element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.FEST root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatLegemiddelMerkevare element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelMerkevare root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatHandelsvare element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatHandelsvare root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatVirkestoff element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVirkestoff root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatLegemiddelVirkestoff element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelVirkestoff root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatLegemiddelpakning element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddelpakning root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatVarselSlv element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVarselSlv root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatRefusjon element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatRefusjon root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatVilkar element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatVilkar root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatKodeverk element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatKodeverk root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatByttegruppe element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatByttegruppe root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatLegemiddeldose element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatLegemiddeldose root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatDiagnose element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatDiagnose root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing KatInteraksjon element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.KatInteraksjon root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Diagnose element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Diagnose root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Behandling element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Behandling root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Legemiddelforslag element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Legemiddelforslag root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Doseringsforslag element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsforslag root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Doseringsregel element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Doseringsregel root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing GodkjentNormaldose element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.GodkjentNormaldose root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing GodkjentMaksimaldose element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.GodkjentMaksimaldose root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Refusjonshjemmel element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonshjemmel root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Refusjonsgruppe element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonsgruppe root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Refusjonskode element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Refusjonskode root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Vilkar element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Vilkar root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing StrukturertVilkar element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.StrukturertVilkar root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Info element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Info root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Element element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Element root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Term element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Term root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing VarselSlv element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.VarselSlv root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Byttegruppe element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Byttegruppe root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Interaksjon element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Interaksjon root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing InteraksjonIkkeVurdert element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.InteraksjonIkkeVurdert root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing Substansgruppe element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.M30.DEPRECATED.V2011_01_01.Substansgruppe root)
        {
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Initializes a new instance of the XRoot class with an existing REF element as root.
        /// </summary>
        /// <param name="root">Root element.</param>
        public XRoot(FM.Common.DataModel.Stds.REF root)
        {
            // A null root throws NullReferenceException on Untyped before any field is set.
            this.doc = new XDocument(root.Untyped);
            this.rootObject = root;
        }

        /// <summary>
        /// Gets the underlying XDocument for the XML document.
        /// </summary>
        public XDocument XDocument
        {
            get
            {
                // This is the live document, not a copy: changes made through it also change what
                // the typed root sees and what Save writes.
                return this.doc;
            }
        }
        
        /// <summary>
        /// Loads an XRoot from a file.
        /// </summary>
        public static XRoot Load(string xmlFile)
        {
            // The private constructor leaves doc and rootObject unset; both must be assigned
            // before the instance is returned, which the steps below do.
            XRoot root = new XRoot();
            // A document with no root element leaves Root null, so the conversion on the next line
            // fails before the invalid-root check is reached.
            root.doc = XDocument.Load(xmlFile);
            // The root element is mapped to its typed class through the type manager; a root whose
            // name has no typed class gives null and is rejected below, so a loaded XRoot always
            // has a non-null rootObject.
            XTypedElement rootObject = root.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            // Rejecting here keeps every typed accessor meaningful: without it the object would be
            // returned with a null rootObject and all accessors would quietly return null.
            if (rootObject == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            else
                root.rootObject = rootObject;       
            return root;
        }
        
        
        /// <summary>
        /// Loads an XRoot from a file.
        /// </summary>
        public static XRoot Load(string xmlFile, LoadOptions options)
        {
            XRoot root = new XRoot();
            root.doc = XDocument.Load(xmlFile, options);
            // Same mapping as the overload without options; the options only affect how the text
            // is read, not which typed class is chosen.
            XTypedElement rootObject = root.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            if (rootObject == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            else
                root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        /// Loads an XRoot from a TextReader.
        /// </summary>
        public static XRoot Load(TextReader textReader)
        {
            XRoot root = new XRoot();
            root.doc = XDocument.Load(textReader);
            // The reader is consumed by the load; the document does not keep a link to it, so the
            // caller may dispose it after this returns.
            XTypedElement rootObject = root.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            if (rootObject == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            else
                root.rootObject = rootObject;       
            return root;
        }
        
        
        /// <summary>
        /// Loads an XRoot from a TextReader.
        /// </summary>
        public static XRoot Load(TextReader textReader, LoadOptions options)
        {
            XRoot root = new XRoot();
            root.doc = XDocument.Load(textReader, options);
            XTypedElement rootObject = root.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            if (rootObject == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            else
                root.rootObject = rootObject;
            return root;
        }
        
        /// <summary>
        /// Loads an XRoot from a XmlReader.
        /// </summary>
        public static XRoot Load(XmlReader xmlReader)
        {
            XRoot root = new XRoot();
            root.doc = XDocument.Load(xmlReader);
            // The XmlReader's own settings decide how the input is read, since this overload takes
            // no LoadOptions.
            XTypedElement rootObject = root.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            if (rootObject == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            else
                root.rootObject = rootObject;       
            return root;
        }
        
        /// <summary>
        /// Loads an XRoot from a string that contains xml.
        /// </summary>
        public static XRoot Parse(string text)
        {
            XRoot root = new XRoot();
            // Parse throws XmlException on malformed text before any typed mapping is tried, so
            // the invalid-root exception below means well-formed XML with an unknown root.
            root.doc = XDocument.Parse(text);
            XTypedElement rootObject = root.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            if (rootObject == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            else
                root.rootObject = rootObject;    
            return root;
        }
        
        /// <summary>
        /// Loads an XRoot from a string that contains xml.
        /// </summary>
        public static XRoot Parse(string text, LoadOptions options)
        {
            XRoot root = new XRoot();
            root.doc = XDocument.Parse(text, options);
            XTypedElement rootObject = root.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            if (rootObject == null)
                throw new LinqToXsdException("Invalid root element in xml document.");
            else
                root.rootObject = rootObject;            
            return root;
        }
        
        
        /// <summary>
        /// Saves the typed root to a file. If no encoding is specified then UTF-8 will be used.
        /// </summary>
        public virtual void Save(string fileName)
        {
            // Saves doc as it stands; the typed root is not validated against the schema first.
            this.doc.Save(fileName);
        }
        
        
        /// <summary>
        /// Saves the typed root to a TextWriter.
        /// </summary>
        public virtual void Save(TextWriter textWriter)
        {
            this.doc.Save(textWriter);
        }
        
        
        /// <summary>
        /// Saves the typed root to an XmlWriter.
        /// </summary>
        public virtual void Save(XmlWriter writer) 
        {
            // The writer's settings decide encoding and formatting; the caller still owns the
            // writer and must flush or close it.
            this.doc.Save(writer);
        }
        
        
        /// <summary>
        /// Saves the typed root to a TextWriter.
        /// </summary>
        public virtual void Save(TextWriter textWriter, SaveOptions options)
        {
            // SaveOptions can turn off indentation, for example with DisableFormatting, to keep
            // whitespace as loaded.
            this.doc.Save(textWriter, options);
        }
        
        
        /// <summary>
        /// Saves the typed root to a file. If no encoding is specified then UTF-8 will be used.
        /// </summary>
        public virtual void Save(string fileName, SaveOptions options)
        {
            this.doc.Save(fileName, options);
        }
    }
}
