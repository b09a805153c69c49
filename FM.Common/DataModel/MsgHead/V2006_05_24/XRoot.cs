using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Diagnostics;
using Xml.Schema.Linq;
using FM.Common.DataModel.FmTypedParsing;    
namespace FM.Common.DataModel.MsgHead.V2006_05_24
{
	/// <summary>
	/// Representation of global XML document.
	/// </summary>
	public class XRoot
	{
		#pragma warning disable 1591
		/// <summary>
		/// Hidden from the debugger so that watching an instance shows the typed properties rather
		/// than the raw fields.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XDocument doc;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private XTypedElement rootObject;



		/// <summary>
		/// Private so that instances come only from the Load and Parse factories or the typed
		/// constructors, each of which sets both doc and rootObject before returning.
		/// </summary>
		private XRoot() {}

		/// <summary>
		/// Each getter uses an "as" cast, so it returns null rather than throwing when the root is
		/// of another type. Callers must null-check, or pick the getter that matches the root
		/// element they expect.
		/// </summary>
		public MsgHead MsgHead
		{
			get
			{
				return rootObject as MsgHead;
			}
		}
		public MsgInfo MsgInfo
		{
			get
			{
				return rootObject as MsgInfo;
			}
		}
		public PatientReport PatientReport
		{
			get
			{
				return rootObject as PatientReport;
			}
		}
		public Sender Sender
		{
			get
			{
				return rootObject as Sender;
			}
		}
		public OtherReceiver OtherReceiver
		{
			get
			{
				return rootObject as OtherReceiver;
			}
		}
		public Document Document
		{
			get
			{
				return rootObject as Document;
			}
		}
		public RefDoc RefDoc
		{
			get
			{
				return rootObject as RefDoc;
			}
		}
		public ConversationRef ConversationRef
		{
			get
			{
				return rootObject as ConversationRef;
			}
		}
		public Receiver Receiver
		{
			get
			{
				return rootObject as Receiver;
			}
		}
		public Patient Patient
		{
			get
			{
				return rootObject as Patient;
			}
		}
		public Person Person
		{
			get
			{
				return rootObject as Person;
			}
		}
		public Organisation Organisation
		{
			get
			{
				return rootObject as Organisation;
			}
		}
		public HealthcareProfessional HealthcareProfessional
		{
			get
			{
				return rootObject as HealthcareProfessional;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.AppRec AppRec
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.AppRec;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.OriginalMsgId OriginalMsgId
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.OriginalMsgId;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.HCP HCP
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.HCP;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.HCProf HCProf
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.HCProf;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.HCPerson HCPerson
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.HCPerson;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.Dept Dept
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.Dept;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.Inst Inst
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.Inst;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.Address Address
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.Address;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId AdditionalId
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId;
			}
		}
		public FM.Common.DataModel.AppRec.V2004_11_20.Role Role
		{
			get
			{
				return rootObject as FM.Common.DataModel.AppRec.V2004_11_20.Role;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning Forskrivning
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning AdministreringForskrivning
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon Refusjon
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering Dosering
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Doseringsregel Doseringsregel
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Doseringsregel;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Infusjonshastighet Infusjonshastighet
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Infusjonshastighet;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.DoseFastTidspunkt DoseFastTidspunkt
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.DoseFastTidspunkt;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.DoseEtterBehov DoseEtterBehov
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.DoseEtterBehov;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.FastDose FastDose
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.FastDose;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare LegemiddelMerkevare
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Preparatomtaleavsnitt Preparatomtaleavsnitt
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Preparatomtaleavsnitt;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning Legemiddelpakning
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare PrisVare
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfo ProduktInfo
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfo;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Hjelpestoff Hjelpestoff
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Hjelpestoff;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Reseptgyldighet Reseptgyldighet
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Reseptgyldighet;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Markedsforingsinfo Markedsforingsinfo
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Markedsforingsinfo;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe PakningByttegruppe
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo Pakningsinfo
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent Pakningskomponent
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept PakningsinfoResept
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose Legemiddeldose
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel AdministreringLegemiddel
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff LegemiddelVirkestoff
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff Virkestoff
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke VirkestoffMedStyrke
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke SortertVirkestoffMedStyrke
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr MedForbMatr
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelMatr BestanddelMatr
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelMatr;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel Naringsmiddel
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfoVare ProduktInfoVare
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfoVare;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor Leverandor
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.StyrkeFormStoff StyrkeFormStoff
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.StyrkeFormStoff;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke Lenke
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding Legemiddelblanding
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Styrke Styrke
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Styrke;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Utblanding Utblanding
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Utblanding;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.MengdeBestanddel MengdeBestanddel
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.MengdeBestanddel;
			}
		}
		public FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese Brystprotese
		{
			get
			{
				return rootObject as FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.Resept Resept
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.Resept;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.Instituert Instituert
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.Instituert;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.Utlending Utlending
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.Utlending;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.EkspAnm EkspAnm
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.EkspAnm;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel ReseptDokLegemiddel
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.LegemiddelUtenMt LegemiddelUtenMt
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.LegemiddelUtenMt;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare ReseptDokHandelsvare
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.Organisasjon Organisasjon
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.Organisasjon;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.Helseperson Helseperson
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.Helseperson;
			}
		}
		public FM.Common.DataModel.M1.V2013_10_08.EEA EEA
		{
			get
			{
				return rootObject as FM.Common.DataModel.M1.V2013_10_08.EEA;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.SoknadHelfo SoknadHelfo
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.SoknadHelfo;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.OmsoktLegemiddel OmsoktLegemiddel
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.OmsoktLegemiddel;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.TidligereBehandling TidligereBehandling
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.TidligereBehandling;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.Soknad3 Soknad3
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.Soknad3;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.Yrkesskade Yrkesskade
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.Yrkesskade;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.ReseptklasseAB ReseptklasseAB
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.ReseptklasseAB;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.SoknadNaringsmiddel SoknadNaringsmiddel
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.SoknadNaringsmiddel;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.GyldigForskriver GyldigForskriver
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.GyldigForskriver;
			}
		}
		/// <summary>
		/// The number suffix is needed because an Organisasjon type from another namespace already
		/// uses the plain name Organisasjon. The suffix carries no meaning beyond telling
		/// same-named types apart, and the same holds for every other numbered getter.
		/// </summary>
		public FM.Common.DataModel.M2.V2017_12_01.Organisasjon Organisasjon1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.Organisasjon;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.Helseperson Helseperson1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.Helseperson;
			}
		}
		public FM.Common.DataModel.M2.V2017_12_01.Instituert Instituert1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M2.V2017_12_01.Instituert;
			}
		}
		public FM.Common.DataModel.M5.V2013_04_16.Tilbakekalling Tilbakekalling
		{
			get
			{
				return rootObject as FM.Common.DataModel.M5.V2013_04_16.Tilbakekalling;
			}
		}
		public FM.Common.DataModel.M52.V2013_12_01.KvitteringTilbakekalling KvitteringTilbakekalling
		{
			get
			{
				return rootObject as FM.Common.DataModel.M52.V2013_12_01.KvitteringTilbakekalling;
			}
		}
		public FM.Common.DataModel.M6.V2013_10_08.UtleveringsrapportRekvirent UtleveringsrapportRekvirent
		{
			get
			{
				return rootObject as FM.Common.DataModel.M6.V2013_10_08.UtleveringsrapportRekvirent;
			}
		}
		public FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering Utlevering
		{
			get
			{
				return rootObject as FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering;
			}
		}
		public FM.Common.DataModel.Utlevering.V2013_10_08.Intervensjon Intervensjon
		{
			get
			{
				return rootObject as FM.Common.DataModel.Utlevering.V2013_10_08.Intervensjon;
			}
		}
		public FM.Common.DataModel.Utlevering.V2013_10_08.Utleverer Utleverer
		{
			get
			{
				return rootObject as FM.Common.DataModel.Utlevering.V2013_10_08.Utleverer;
			}
		}
		public FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir RekvirentPapir
		{
			get
			{
				return rootObject as FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir;
			}
		}
		public FM.Common.DataModel.M7.V2008_05_01.SlettetReseptRF SlettetReseptRF
		{
			get
			{
				return rootObject as FM.Common.DataModel.M7.V2008_05_01.SlettetReseptRF;
			}
		}
		public FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege UtleveringsrapportFastlege
		{
			get
			{
				return rootObject as FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege;
			}
		}
		public FM.Common.DataModel.M12.V2017_12_01.Soknadssvar Soknadssvar
		{
			get
			{
				return rootObject as FM.Common.DataModel.M12.V2017_12_01.Soknadssvar;
			}
		}
		public FM.Common.DataModel.M12.V2017_12_01.VedtaketOmfatter VedtaketOmfatter
		{
			get
			{
				return rootObject as FM.Common.DataModel.M12.V2017_12_01.VedtaketOmfatter;
			}
		}
		public FM.Common.DataModel.M15.V2006_07_01.SvarSLV SvarSLV
		{
			get
			{
				return rootObject as FM.Common.DataModel.M15.V2006_07_01.SvarSLV;
			}
		}
		public FM.Common.DataModel.M241.V2009_02_20.Samtykke Samtykke
		{
			get
			{
				return rootObject as FM.Common.DataModel.M241.V2009_02_20.Samtykke;
			}
		}
		public FM.Common.DataModel.M242.V2008_09_01.SvarSamtykke SvarSamtykke
		{
			get
			{
				return rootObject as FM.Common.DataModel.M242.V2008_09_01.SvarSamtykke;
			}
		}
		public FM.Common.DataModel.M243.V2013_10_15.SamtykkeFlytting SamtykkeFlytting
		{
			get
			{
				return rootObject as FM.Common.DataModel.M243.V2013_10_15.SamtykkeFlytting;
			}
		}
		public FM.Common.DataModel.M244.V2013_10_15.SamtykkeEndring SamtykkeEndring
		{
			get
			{
				return rootObject as FM.Common.DataModel.M244.V2013_10_15.SamtykkeEndring;
			}
		}
		public FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableVersionsRequest GetAvailableVersionsRequest
		{
			get
			{
				return rootObject as FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableVersionsRequest;
			}
		}
		public FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableVersionsResponse GetAvailableVersionsResponse
		{
			get
			{
				return rootObject as FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableVersionsResponse;
			}
		}
		public FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableFiltersRequest GetAvailableFiltersRequest
		{
			get
			{
				return rootObject as FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableFiltersRequest;
			}
		}
		public FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableFiltersResponse GetAvailableFiltersResponse
		{
			get
			{
				return rootObject as FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableFiltersResponse;
			}
		}
		public FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Request GetM30Request
		{
			get
			{
				return rootObject as FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Request;
			}
		}
		public FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Response GetM30Response
		{
			get
			{
				return rootObject as FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Response;
			}
		}
		public FM.Common.DataModel.Stds.Base64.Base64Container Base64Container
		{
			get
			{
				return rootObject as FM.Common.DataModel.Stds.Base64.Base64Container;
			}
		}
		public FM.Common.DataModel.M41.V2006_10_06.M41 M41
		{
			get
			{
				return rootObject as FM.Common.DataModel.M41.V2006_10_06.M41;
			}
		}
		public FM.Common.DataModel.M42.V2006_10_06.M42 M42
		{
			get
			{
				return rootObject as FM.Common.DataModel.M42.V2006_10_06.M42;
			}
		}
		public dordetor.xmlstds.eresept.m95._2008_10_03.M95 M95
		{
			get
			{
				return rootObject as dordetor.xmlstds.eresept.m95._2008_10_03.M95;
			}
		}
		public dordetor.xmlstds.eresept.m96._2009_03_18.M96 M96
		{
			get
			{
				return rootObject as dordetor.xmlstds.eresept.m96._2009_03_18.M96;
			}
		}
		public FM.Common.DataModel.M97.V2018_07_01.M97 M97
		{
			get
			{
				return rootObject as FM.Common.DataModel.M97.V2018_07_01.M97;
			}
		}
		public FM.Common.DataModel.M98.V2018_07_01.M98 M98
		{
			get
			{
				return rootObject as FM.Common.DataModel.M98.V2018_07_01.M98;
			}
		}
		/// <summary>
		/// M951 returns the M95 type in the FM.Common.DataModel.M95 namespace. The plain M95 getter
		/// returns the dordetor one, so the two are separate types and a root of one type yields
		/// null from the other getter.
		/// </summary>
		public FM.Common.DataModel.M95.V2021_02_01.M95 M951
		{
			get
			{
				return rootObject as FM.Common.DataModel.M95.V2021_02_01.M95;
			}
		}
		public FM.Common.DataModel.M96.V2021_02_01.M96 M961
		{
			get
			{
				return rootObject as FM.Common.DataModel.M96.V2021_02_01.M96;
			}
		}
		public FM.Common.DataModel.M96.V2021_02_01.Seponering Seponering
		{
			get
			{
				return rootObject as FM.Common.DataModel.M96.V2021_02_01.Seponering;
			}
		}
		public FM.Common.DataModel.M96.V2021_02_01.Fornying Fornying
		{
			get
			{
				return rootObject as FM.Common.DataModel.M96.V2021_02_01.Fornying;
			}
		}
		public FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling Tilbakekalling1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling;
			}
		}
		public FM.Common.DataModel.M10.V2013_10_08.Utleveringsrapport Utleveringsrapport
		{
			get
			{
				return rootObject as FM.Common.DataModel.M10.V2013_10_08.Utleveringsrapport;
			}
		}
		public FM.Common.DataModel.M10.V2013_10_08.Egenandel Egenandel
		{
			get
			{
				return rootObject as FM.Common.DataModel.M10.V2013_10_08.Egenandel;
			}
		}
		public FM.Common.DataModel.M81.V2013_10_08.UtleveringsrapportKjernejournal UtleveringsrapportKjernejournal
		{
			get
			{
				return rootObject as FM.Common.DataModel.M81.V2013_10_08.UtleveringsrapportKjernejournal;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.FEST FEST
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.FEST;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelMerkevare KatLegemiddelMerkevare
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelMerkevare;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatHandelsvare KatHandelsvare
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatHandelsvare;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatVirkestoff KatVirkestoff
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatVirkestoff;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelVirkestoff KatLegemiddelVirkestoff
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelVirkestoff;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelpakning KatLegemiddelpakning
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelpakning;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatVarselSlv KatVarselSlv
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatVarselSlv;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatRefusjon KatRefusjon
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatRefusjon;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatVilkar KatVilkar
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatVilkar;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatKodeverk KatKodeverk
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatKodeverk;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatByttegruppe KatByttegruppe
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatByttegruppe;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatLegemiddeldose KatLegemiddeldose
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatLegemiddeldose;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatDiagnose KatDiagnose
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatDiagnose;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatInteraksjon KatInteraksjon
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatInteraksjon;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.KatStrDosering KatStrDosering
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.KatStrDosering;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Diagnose Diagnose
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Diagnose;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Behandling Behandling
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Behandling;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Legemiddelforslag Legemiddelforslag
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Legemiddelforslag;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Doseringsforslag Doseringsforslag
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Doseringsforslag;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Doseringsregel Doseringsregel1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Doseringsregel;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.GodkjentNormaldose GodkjentNormaldose
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.GodkjentNormaldose;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.GodkjentMaksimaldose GodkjentMaksimaldose
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.GodkjentMaksimaldose;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Refusjonshjemmel Refusjonshjemmel
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Refusjonshjemmel;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Refusjonsgruppe Refusjonsgruppe
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Refusjonsgruppe;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Refusjonskode Refusjonskode
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Refusjonskode;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Refusjonsvilkar Refusjonsvilkar
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Refusjonsvilkar;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Vilkar Vilkar
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Vilkar;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.StrukturertVilkar StrukturertVilkar
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.StrukturertVilkar;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Info Info
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Info;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Element Element
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Element;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Term Term
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Term;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.VarselSlv VarselSlv
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.VarselSlv;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Byttegruppe Byttegruppe
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Byttegruppe;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Interaksjon Interaksjon
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Interaksjon;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.InteraksjonIkkeVurdert InteraksjonIkkeVurdert
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.InteraksjonIkkeVurdert;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Substansgruppe Substansgruppe
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Substansgruppe;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Kortdose Kortdose
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Kortdose;
			}
		}
		public FM.Common.DataModel.M30.V2013_10_08.Legemiddelforbruk Legemiddelforbruk
		{
			get
			{
				return rootObject as FM.Common.DataModel.M30.V2013_10_08.Legemiddelforbruk;
			}
		}
		public FM.Common.DataModel.MV.V2017_01_01.Verify Verify
		{
			get
			{
				return rootObject as FM.Common.DataModel.MV.V2017_01_01.Verify;
			}
		}
		public FM.Common.DataModel.KritiskInformasjon.V2013_04_25.KritiskInformasjon KritiskInformasjon
		{
			get
			{
				return rootObject as FM.Common.DataModel.KritiskInformasjon.V2013_04_25.KritiskInformasjon;
			}
		}
		public FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi Allergi
		{
			get
			{
				return rootObject as FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi;
			}
		}
				public FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Legemiddelreaksjon Legemiddelreaksjon
		{
			get
			{
				return rootObject as FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Legemiddelreaksjon;
			}
		}
		public FM.Common.DataModel.M25.V2013_10_08.LegemidlerIBruk LegemidlerIBruk
		{
			get
			{
				return rootObject as FM.Common.DataModel.M25.V2013_10_08.LegemidlerIBruk;
			}
		}
		public FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB EnkeltoppforingLIB
		{
			get
			{
				return rootObject as FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB;
			}
		}
		public FM.Common.DataModel.M25.V2013_10_08.Rolle Rolle
		{
			get
			{
				return rootObject as FM.Common.DataModel.M25.V2013_10_08.Rolle;
			}
		}
		public FM.Common.DataModel.M25.V2013_10_08.SisteUtlevering SisteUtlevering
		{
			get
			{
				return rootObject as FM.Common.DataModel.M25.V2013_10_08.SisteUtlevering;
			}
		}
		public FM.Common.DataModel.M25.V2013_10_08.Pakkeinfo Pakkeinfo
		{
			get
			{
				return rootObject as FM.Common.DataModel.M25.V2013_10_08.Pakkeinfo;
			}
		}
		public FM.Common.DataModel.M25.V2013_10_08.Seponering Seponering1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M25.V2013_10_08.Seponering;
			}
		}
		public FM.Common.DataModel.M25.V2013_10_08.Sporsmal Sporsmal
		{
			get
			{
				return rootObject as FM.Common.DataModel.M25.V2013_10_08.Sporsmal;
			}
		}
		public FM.Common.DataModel.M25.V2013_10_08.Organisasjon Organisasjon2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M25.V2013_10_08.Organisasjon;
			}
		}
		public FM.Common.DataModel.M25.V2013_10_08.Helseperson Helseperson2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M25.V2013_10_08.Helseperson;
			}
		}
		public FM.Common.DataModel.M28.V2012_06_11.M28 M28
		{
			get
			{
				return rootObject as FM.Common.DataModel.M28.V2012_06_11.M28;
			}
		}
		public FM.Common.DataModel.M274.V2012_06_11.M274 M274
		{
			get
			{
				return rootObject as FM.Common.DataModel.M274.V2012_06_11.M274;
			}
		}
		public FM.Common.DataModel.M274.V2012_06_11.Multidoselege Multidoselege
		{
			get
			{
				return rootObject as FM.Common.DataModel.M274.V2012_06_11.Multidoselege;
			}
		}
		public FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek Multidoseapotek
		{
			get
			{
				return rootObject as FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek;
			}
		}
		public FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk LegemidlerIBruk1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk;
			}
		}
		public FM.Common.DataModel.M251.V2013_10_08.EnkeltoppforingLIB EnkeltoppforingLIB1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M251.V2013_10_08.EnkeltoppforingLIB;
			}
		}
		public FM.Common.DataModel.M251.V2013_10_08.Rolle Rolle1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M251.V2013_10_08.Rolle;
			}
		}
		public FM.Common.DataModel.M251.V2013_10_08.Seponering Seponering2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M251.V2013_10_08.Seponering;
			}
		}
		public FM.Common.DataModel.M251.V2013_10_08.Sporsmal Sporsmal1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M251.V2013_10_08.Sporsmal;
			}
		}
		public FM.Common.DataModel.M251.V2013_10_08.Organisasjon Organisasjon3
		{
			get
			{
				return rootObject as FM.Common.DataModel.M251.V2013_10_08.Organisasjon;
			}
		}
		public FM.Common.DataModel.M251.V2013_10_08.Helseperson Helseperson3
		{
			get
			{
				return rootObject as FM.Common.DataModel.M251.V2013_10_08.Helseperson;
			}
		}
		public FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk LegemidlerIBruk2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk;
			}
		}
		public FM.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB EnkeltoppforingLIB2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB;
			}
		}
		public FM.Common.DataModel.M252.V2013_10_08.Rolle Rolle2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M252.V2013_10_08.Rolle;
			}
		}
		public FM.Common.DataModel.M252.V2013_10_08.Pakkeinfo Pakkeinfo1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M252.V2013_10_08.Pakkeinfo;
			}
		}
		public FM.Common.DataModel.M252.V2013_10_08.Sporsmal Sporsmal2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M252.V2013_10_08.Sporsmal;
			}
		}
		public FM.Common.DataModel.M252.V2013_10_08.Organisasjon Organisasjon4
		{
			get
			{
				return rootObject as FM.Common.DataModel.M252.V2013_10_08.Organisasjon;
			}
		}
		public FM.Common.DataModel.M252.V2013_10_08.Helseperson Helseperson4
		{
			get
			{
				return rootObject as FM.Common.DataModel.M252.V2013_10_08.Helseperson;
			}
		}
		public FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk LegemidlerIBruk3
		{
			get
			{
				return rootObject as FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk;
			}
		}
		public FM.Common.DataModel.M253.V2013_10_08.EnkeltoppforingLIB EnkeltoppforingLIB3
		{
			get
			{
				return rootObject as FM.Common.DataModel.M253.V2013_10_08.EnkeltoppforingLIB;
			}
		}
		public FM.Common.DataModel.M253.V2013_10_08.Rolle Rolle3
		{
			get
			{
				return rootObject as FM.Common.DataModel.M253.V2013_10_08.Rolle;
			}
		}
		public FM.Common.DataModel.M253.V2013_10_08.SisteUtlevering SisteUtlevering1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M253.V2013_10_08.SisteUtlevering;
			}
		}
		public FM.Common.DataModel.M253.V2013_10_08.Pakkeinfo Pakkeinfo2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M253.V2013_10_08.Pakkeinfo;
			}
		}
		public FM.Common.DataModel.M253.V2013_10_08.Organisasjon Organisasjon5
		{
			get
			{
				return rootObject as FM.Common.DataModel.M253.V2013_10_08.Organisasjon;
			}
		}
		public FM.Common.DataModel.M253.V2013_10_08.Helseperson Helseperson5
		{
			get
			{
				return rootObject as FM.Common.DataModel.M253.V2013_10_08.Helseperson;
			}
		}
		public FM.Common.DataModel.M254.V2013_10_08.LegemidlerIBruk LegemidlerIBruk4
		{
			get
			{
				return rootObject as FM.Common.DataModel.M254.V2013_10_08.LegemidlerIBruk;
			}
		}
		public FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB EnkeltoppforingLIB4
		{
			get
			{
				return rootObject as FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB;
			}
		}
		public FM.Common.DataModel.M254.V2013_10_08.Rolle Rolle4
		{
			get
			{
				return rootObject as FM.Common.DataModel.M254.V2013_10_08.Rolle;
			}
		}
		public FM.Common.DataModel.M254.V2013_10_08.Organisasjon Organisasjon6
		{
			get
			{
				return rootObject as FM.Common.DataModel.M254.V2013_10_08.Organisasjon;
			}
		}
		public FM.Common.DataModel.M254.V2013_10_08.Helseperson Helseperson6
		{
			get
			{
				return rootObject as FM.Common.DataModel.M254.V2013_10_08.Helseperson;
			}
		}
		public FM.Common.DataModel.M271.V2013_04_16.M271 M271
		{
			get
			{
				return rootObject as FM.Common.DataModel.M271.V2013_04_16.M271;
			}
		}
		public FM.Common.DataModel.M272.V2013_04_16.M272 M272
		{
			get
			{
				return rootObject as FM.Common.DataModel.M272.V2013_04_16.M272;
			}
		}
		public FM.Common.DataModel.M273.V2012_06_11.M273 M273
		{
			get
			{
				return rootObject as FM.Common.DataModel.M273.V2012_06_11.M273;
			}
		}
		public FM.Common.DataModel.M911.V2018_07_01.M911 M911
		{
			get
			{
				return rootObject as FM.Common.DataModel.M911.V2018_07_01.M911;
			}
		}
		public FM.Common.DataModel.M912.V2018_07_01.M912 M912
		{
			get
			{
				return rootObject as FM.Common.DataModel.M912.V2018_07_01.M912;
			}
		}
		public FM.Common.DataModel.M92.V2013_10_08.Reseptliste Reseptliste
		{
			get
			{
				return rootObject as FM.Common.DataModel.M92.V2013_10_08.Reseptliste;
			}
		}
		public FM.Common.DataModel.M92.V2013_10_08.Reseptinfo Reseptinfo
		{
			get
			{
				return rootObject as FM.Common.DataModel.M92.V2013_10_08.Reseptinfo;
			}
		}
		public FM.Common.DataModel.M921.V2019_03_01.M921 M921
		{
			get
			{
				return rootObject as FM.Common.DataModel.M921.V2019_03_01.M921;
			}
		}
		public FM.Common.DataModel.M922.V2019_03_01.M922 M922
		{
			get
			{
				return rootObject as FM.Common.DataModel.M922.V2019_03_01.M922;
			}
		}
		public FM.Common.DataModel.M91.V2013_10_08.ForesporselReseptUtleverer ForesporselReseptUtleverer
		{
			get
			{
				return rootObject as FM.Common.DataModel.M91.V2013_10_08.ForesporselReseptUtleverer;
			}
		}
		public FM.Common.DataModel.M93.V2010_06_04.M93 M93
		{
			get
			{
				return rootObject as FM.Common.DataModel.M93.V2010_06_04.M93;
			}
		}
		public FM.Common.DataModel.M94.V2010_07_01.ReseptNedlasting ReseptNedlasting
		{
			get
			{
				return rootObject as FM.Common.DataModel.M94.V2010_07_01.ReseptNedlasting;
			}
		}
		public FM.Common.DataModel.M94.V2010_07_01.Egenandel Egenandel1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M94.V2010_07_01.Egenandel;
			}
		}
		public FM.Common.DataModel.M9NA1.V2016_06_06.M9NA1 M9NA1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M9NA1.V2016_06_06.M9NA1;
			}
		}
		public FM.Common.DataModel.M9NA2.V2016_10_26.M9NA2 M9NA2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M9NA2.V2016_10_26.M9NA2;
			}
		}
		public FM.Common.DataModel.M9NA2.V2016_10_26.Reseptinfo Reseptinfo1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M9NA2.V2016_10_26.Reseptinfo;
			}
		}
		public FM.Common.DataModel.M9NA3.V2016_06_06.M9NA3 M9NA3
		{
			get
			{
				return rootObject as FM.Common.DataModel.M9NA3.V2016_06_06.M9NA3;
			}
		}
		public FM.Common.DataModel.M9NA4.V2016_06_06.M9NA4 M9NA4
		{
			get
			{
				return rootObject as FM.Common.DataModel.M9NA4.V2016_06_06.M9NA4;
			}
		}
		public FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering Utlevering1
		{
			get
			{
				return rootObject as FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering;
			}
		}
		public FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel Egenandel2
		{
			get
			{
				return rootObject as FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel;
			}
		}
		public FM.Common.DataModel.Sybevel.Input.lib lib
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Input.lib;
			}
		}
		public FM.Common.DataModel.Sybevel.Input.libItem libItem
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Input.libItem;
			}
		}
		public FM.Common.DataModel.Sybevel.Input.atcCode atcCode
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Input.atcCode;
			}
		}
		public FM.Common.DataModel.Sybevel.Input.dosageUnit dosageUnit
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Input.dosageUnit;
			}
		}
		public FM.Common.DataModel.Sybevel.Input.dosageValue dosageValue
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Input.dosageValue;
			}
		}
		public FM.Common.DataModel.Sybevel.Input.frequency frequency
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Input.frequency;
			}
		}
		public FM.Common.DataModel.Sybevel.Input.epjId epjId
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Input.epjId;
			}
		}
		public FM.Common.DataModel.Sybevel.Input.medication medication
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Input.medication;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.libOverlap libOverlap
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.libOverlap;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.matches matches
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.matches;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.matchItem matchItem
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.matchItem;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.medicationLiB medicationLiB
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.medicationLiB;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.medicationText medicationText
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.medicationText;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.endPos endPos
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.endPos;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.startPos startPos
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.startPos;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.medication medication1
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.medication;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.dosageValue dosageValue1
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.dosageValue;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.dosageUnit dosageUnit1
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.dosageUnit;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.atcCode atcCode1
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.atcCode;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.frequency frequency1
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.frequency;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.status status
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.status;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.statusText statusText
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.statusText;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.inputText inputText
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.inputText;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.inputTextRTFMarkup inputTextRTFMarkup
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.inputTextRTFMarkup;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.matchType matchType
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.matchType;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.matchConfidence matchConfidence
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.matchConfidence;
			}
		}
		public FM.Common.DataModel.Sybevel.Output.epjId epjId1
		{
			get
			{
				return rootObject as FM.Common.DataModel.Sybevel.Output.epjId;
			}
		}
		public FM.Common.DataModel.Stds.REF REF
		{
			get
			{
				return rootObject as FM.Common.DataModel.Stds.REF;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.Signature Signature
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Signature;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue SignatureValue
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo SignedInfo
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod CanonicalizationMethod
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod SignatureMethod
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.Reference Reference
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Reference;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.Transforms Transforms
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Transforms;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.Transform Transform
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Transform;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod DigestMethod
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.DigestValue DigestValue
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.DigestValue;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo KeyInfo
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.KeyName KeyName
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.KeyName;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.MgmtData MgmtData
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.MgmtData;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.KeyValue KeyValue
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.KeyValue;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod RetrievalMethod
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.X509Data X509Data
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.X509Data;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.PGPData PGPData
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.PGPData;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.SPKIData SPKIData
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SPKIData;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.Object Object
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Object;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.Manifest Manifest
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.Manifest;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties SignatureProperties
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty SignatureProperty
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue DSAKeyValue
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue;
			}
		}
		public FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue RSAKeyValue
		{
			get
			{
				return rootObject as FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue;
			}
		}
		/// <summary>
		/// Exposes the live document rather than a copy. Edits made through it are what the next
		/// Save writes.
		/// </summary>
		public XDocument XDocument
		{
			get
			{
				return doc;
			}
		}

		/// <summary>
		/// Creates global object by parsing XML file.
		/// </summary>
		public static XRoot Load(string xmlFile) 
		{
			// Built through the private constructor so both fields start unset until parsing
			// succeeds. No partially built instance escapes, because an exception from Load or
			// from the root check leaves the method before return.
			XRoot instance = new XRoot();
			// XDocument.Load throws on malformed XML or an unreadable file, so the code after it
			// runs only for a well-formed document.
			instance.doc = XDocument.Load(xmlFile);
			// Maps the untyped root to its generated class through the type manager's registry. A
			// null result means the root element's name is not registered with any typed class.
			XTypedElement rootObject = FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			// An unrecognised root is rejected here rather than yielding an instance on which
			// every typed getter returns null.
			if(rootObject == null)
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			instance.rootObject = rootObject;
			return instance;
		}

		/// <summary>
		/// Creates global object by parsing XML file.
		/// </summary>
		public static XRoot Load(string xmlFile, LoadOptions options) 
		{
			XRoot instance = new XRoot();
			// The options pass straight to XDocument.Load, for example to keep whitespace or
			// record line info. The typed mapping that follows is the same as in the overload
			// without options.
			instance.doc = XDocument.Load(xmlFile, options);
			XTypedElement rootObject = FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if(rootObject == null)
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			instance.rootObject = rootObject;
			return instance;
		}

		/// <summary>
		/// Creates global object by parsing text-reader with XML.
		/// </summary>
		public static XRoot Load(System.IO.TextReader textReader) 
		{
			XRoot instance = new XRoot();
			// The reader is read but neither closed nor disposed here, so the caller keeps
			// ownership of it.
			instance.doc = XDocument.Load(textReader);
			XTypedElement rootObject = FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if(rootObject == null)
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			instance.rootObject = rootObject;
			return instance;
		}

		/// <summary>
		/// Creates global object by parsing text-reader with XML.
		/// </summary>
		public static XRoot Load(System.IO.TextReader textReader, LoadOptions options) 
		{
			XRoot instance = new XRoot();
			instance.doc = XDocument.Load(textReader, options);
			XTypedElement rootObject = FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if(rootObject == null)
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			instance.rootObject = rootObject;
			return instance;
		}

		/// <summary>
		/// Creates global object by parsing xml-reader with XML.
		/// </summary>
		public static XRoot Load(XmlReader xmlReader) 
		{
			XRoot instance = new XRoot();
			// The XmlReader is consumed from its current position, and its own settings govern
			// parsing. This method does not close it.
			instance.doc = XDocument.Load(xmlReader);
			XTypedElement rootObject = FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if(rootObject == null)
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			instance.rootObject = rootObject;
			return instance;
		}

		/// <summary>
		/// Creates global object by parsing XML text.
		/// </summary>
		public static XRoot Parse(string text) 
		{
			XRoot instance = new XRoot();
			// Parses a string instead of a file. Empty or malformed text throws from
			// XDocument.Parse before the root is mapped.
			instance.doc = XDocument.Parse(text);
			XTypedElement rootObject = FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if(rootObject == null)
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			instance.rootObject = rootObject;
			return instance;
		}

		/// <summary>
		/// Creates global object by parsing XML text.
		/// </summary>
		public static XRoot Parse(string text, LoadOptions options) 
		{
			XRoot instance = new XRoot();
			instance.doc = XDocument.Parse(text, options);
			XTypedElement rootObject = FmTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
			if(rootObject == null)
			{
				throw new LinqToXsdException("Invalid root element in xml document.");
			}
			instance.rootObject = rootObject;
			return instance;
		}

		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(MsgHead root)		{
			// If root.Untyped already belongs to another tree, XDocument copies it instead of
			// adopting it. In that case rootObject still refers to the original element, and edits
			// made through it do not reach doc or the saved output. A detached fragment is adopted
			// as is, so both fields then share one tree.
			doc = new XDocument(root.Untyped);
			// No registry lookup is made here, because the constructor's parameter type already
			// fixes the typed root.
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(MsgInfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(PatientReport root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(Sender root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(OtherReceiver root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(Document root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(RefDoc root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(ConversationRef root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(Receiver root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(Patient root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(Person root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(Organisation root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(HealthcareProfessional root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.AppRec root)		{
			// Like every fragment constructor, this one wraps the given element as the document
			// root without any check against a schema.
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.OriginalMsgId root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.HCP root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.HCProf root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.HCPerson root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.Dept root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.Inst root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.Address root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.AdditionalId root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.AppRec.V2004_11_20.Role root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Forskrivning root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringForskrivning root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Refusjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Doseringsregel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Infusjonshastighet root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.DoseFastTidspunkt root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.DoseEtterBehov root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.FastDose root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Preparatomtaleavsnitt root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.PrisVare root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Hjelpestoff root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Reseptgyldighet root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Markedsforingsinfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.PakningByttegruppe root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningskomponent root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.AdministreringLegemiddel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.BestanddelMatr root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.ProduktInfoVare root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Leverandor root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.StyrkeFormStoff root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Lenke root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Styrke root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Utblanding root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.MengdeBestanddel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.Resept root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.Instituert root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.Utlending root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.EkspAnm root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.LegemiddelUtenMt root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.ReseptDokHandelsvare root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.Organisasjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.Helseperson root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M1.V2013_10_08.EEA root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.SoknadHelfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.OmsoktLegemiddel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.TidligereBehandling root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.Soknad3 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.Yrkesskade root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.ReseptklasseAB root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.SoknadNaringsmiddel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.GyldigForskriver root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.Organisasjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.Helseperson root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M2.V2017_12_01.Instituert root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M5.V2013_04_16.Tilbakekalling root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M52.V2013_12_01.KvitteringTilbakekalling root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M6.V2013_10_08.UtleveringsrapportRekvirent root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Utlevering.V2013_10_08.Utlevering root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Utlevering.V2013_10_08.Intervensjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Utlevering.V2013_10_08.Utleverer root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Utlevering.V2013_10_08.RekvirentPapir root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M7.V2008_05_01.SlettetReseptRF root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M12.V2017_12_01.Soknadssvar root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M12.V2017_12_01.VedtaketOmfatter root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M15.V2006_07_01.SvarSLV root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M241.V2009_02_20.Samtykke root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M242.V2008_09_01.SvarSamtykke root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M243.V2013_10_15.SamtykkeFlytting root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M244.V2013_10_15.SamtykkeEndring root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableVersionsRequest root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableVersionsResponse root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableFiltersRequest root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Fest.WebService.V20.Messages.GetAvailableFiltersResponse root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Request root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Fest.WebService.V20.Messages.GetM30Response root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Stds.Base64.Base64Container root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M41.V2006_10_06.M41 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M42.V2006_10_06.M42 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(dordetor.xmlstds.eresept.m95._2008_10_03.M95 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(dordetor.xmlstds.eresept.m96._2009_03_18.M96 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M97.V2018_07_01.M97 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M98.V2018_07_01.M98 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M95.V2021_02_01.M95 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M96.V2021_02_01.M96 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M96.V2021_02_01.Seponering root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M96.V2021_02_01.Fornying root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M96.V2021_02_01.Tilbakekalling root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M10.V2013_10_08.Utleveringsrapport root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M10.V2013_10_08.Egenandel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M81.V2013_10_08.UtleveringsrapportKjernejournal root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.FEST root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelMerkevare root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatHandelsvare root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatVirkestoff root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelVirkestoff root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatLegemiddelpakning root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatVarselSlv root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatRefusjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatVilkar root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatKodeverk root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatByttegruppe root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatLegemiddeldose root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatDiagnose root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatInteraksjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.KatStrDosering root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Diagnose root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Behandling root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Legemiddelforslag root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Doseringsforslag root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Doseringsregel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.GodkjentNormaldose root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.GodkjentMaksimaldose root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Refusjonshjemmel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Refusjonsgruppe root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Refusjonskode root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Refusjonsvilkar root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Vilkar root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.StrukturertVilkar root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Info root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Element root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Term root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.VarselSlv root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Byttegruppe root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Interaksjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.InteraksjonIkkeVurdert root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Substansgruppe root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Kortdose root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M30.V2013_10_08.Legemiddelforbruk root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.MV.V2017_01_01.Verify root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.KritiskInformasjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Legemiddelreaksjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M25.V2013_10_08.LegemidlerIBruk root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M25.V2013_10_08.Rolle root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M25.V2013_10_08.SisteUtlevering root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M25.V2013_10_08.Pakkeinfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M25.V2013_10_08.Seponering root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M25.V2013_10_08.Sporsmal root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M25.V2013_10_08.Organisasjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M25.V2013_10_08.Helseperson root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M28.V2012_06_11.M28 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M274.V2012_06_11.M274 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M274.V2012_06_11.Multidoselege root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M274.V2012_06_11.Multidoseapotek root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M251.V2013_10_08.EnkeltoppforingLIB root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M251.V2013_10_08.Rolle root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M251.V2013_10_08.Seponering root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M251.V2013_10_08.Sporsmal root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M251.V2013_10_08.Organisasjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M251.V2013_10_08.Helseperson root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M252.V2013_10_08.EnkeltoppforingLIB root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M252.V2013_10_08.Rolle root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M252.V2013_10_08.Pakkeinfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M252.V2013_10_08.Sporsmal root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M252.V2013_10_08.Organisasjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M252.V2013_10_08.Helseperson root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M253.V2013_10_08.EnkeltoppforingLIB root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M253.V2013_10_08.Rolle root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M253.V2013_10_08.SisteUtlevering root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M253.V2013_10_08.Pakkeinfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M253.V2013_10_08.Organisasjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M253.V2013_10_08.Helseperson root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M254.V2013_10_08.LegemidlerIBruk root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M254.V2013_10_08.EnkeltoppforingLIB root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M254.V2013_10_08.Rolle root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M254.V2013_10_08.Organisasjon root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M254.V2013_10_08.Helseperson root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M271.V2013_04_16.M271 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M272.V2013_04_16.M272 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M273.V2012_06_11.M273 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M911.V2018_07_01.M911 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M912.V2018_07_01.M912 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M92.V2013_10_08.Reseptliste root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M92.V2013_10_08.Reseptinfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M921.V2019_03_01.M921 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M922.V2019_03_01.M922 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M91.V2013_10_08.ForesporselReseptUtleverer root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M93.V2010_06_04.M93 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M94.V2010_07_01.ReseptNedlasting root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M94.V2010_07_01.Egenandel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M9NA1.V2016_06_06.M9NA1 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M9NA2.V2016_10_26.M9NA2 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M9NA2.V2016_10_26.Reseptinfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M9NA3.V2016_06_06.M9NA3 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M9NA4.V2016_06_06.M9NA4 root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M9NA4.V2016_06_06.Utlevering root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.M9NA4.V2016_06_06.Egenandel root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Input.lib root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Input.libItem root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Input.atcCode root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Input.dosageUnit root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Input.dosageValue root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Input.frequency root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Input.epjId root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Input.medication root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.libOverlap root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.matches root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.matchItem root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.medicationLiB root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.medicationText root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.endPos root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.startPos root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.medication root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.dosageValue root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.dosageUnit root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.atcCode root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.frequency root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.status root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.statusText root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.inputText root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.inputTextRTFMarkup root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.matchType root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.matchConfidence root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Sybevel.Output.epjId root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.Stds.REF root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Signature root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignatureValue root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignedInfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.CanonicalizationMethod root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignatureMethod root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Reference root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Transforms root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Transform root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.DigestMethod root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.DigestValue root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.KeyInfo root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.KeyName root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.MgmtData root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.KeyValue root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.RetrievalMethod root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.X509Data root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.PGPData root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SPKIData root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Object root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.Manifest root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperties root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.SignatureProperty root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.DSAKeyValue root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		/// <summary>
		/// Creates global object with fragment root.
		/// </summary>
		public XRoot(FM.Common.DataModel.XmlDsig.V2000_09.RSAKeyValue root)		{
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}

		/// <summary>
		/// Writes current structure out XML file.
		/// </summary>
		public virtual void Save(string fileName) 
		{
			// Saves doc, so the output reflects the typed root only when rootObject's element is
			// doc's own root, as after a load or a detached fragment.
			doc.Save(fileName);
		}
		/// <summary>
		/// Writes current structure out XML text-writer.
		/// </summary>
		public virtual void Save(System.IO.TextWriter textWriter) 
		{
			// The writer is neither flushed nor closed here. The caller owns the writer and must
			// do that.
			doc.Save(textWriter);
		}
		/// <summary>
		/// Writes current structure out XML xml-writer.
		/// </summary>
		public virtual void Save(XmlWriter writer) 
		{
			// The XmlWriter's own settings, such as encoding and indentation, control the output.
			doc.Save(writer);
		}
		/// <summary>
		/// Writes current structure out XML text-writer.
		/// </summary>
		public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options)
		{
			// The SaveOptions value passes straight to XDocument.Save, for example to turn off
			// formatting.
			doc.Save(textWriter, options);
		}
		/// <summary>
		/// Writes current structure out XML file.
		/// </summary>
		public virtual void Save(string fileName, SaveOptions options)
		{
			doc.Save(fileName, options);
		}
		#pragma warning restore 1591
	}


}
