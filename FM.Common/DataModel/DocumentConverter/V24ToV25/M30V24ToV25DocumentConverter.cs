/*
 * Upgrades M30 catalogue XML from the 2011-01-01 schema to the 2013-10-08 schema, one element at a
 * time. ConvertDocument checks the namespace and then picks a branch by the element's local name.
 * Most types become their 2013 counterpart through a direct cast between the typed wrappers. FEST,
 * the five catalogues that hold nested drug records, and their entries are rebuilt by the private
 * helpers instead. A catalogue helper maps each entry, and an entry helper copies Id, Tidspunkt
 * and Status, sends its nested record as untyped XML to whatever converter GetConverter returns,
 * and casts the reply to the 2013 Forskrivning type.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel.M30.DEPRECATED.V2011_01_01;
using FM.Common.Framework;

namespace FM.Common.DataModel.DocumentConverter.V24ToV25
{
	/// <summary>
	/// This class can map Xml documents conforming to schema <see href="http://www.kith.no/xmlstds/eresept/m30/2011-01-01"/>
	/// to document in schema <see href="http://www.kith.no/xmlstds/eresept/m30/2013-10-08"/>
	/// </summary>
	[DocumentConverter("http://www.kith.no/xmlstds/eresept/m30/2011-01-01")]
	public class M30V24ToV25DocumentConverter : DocumentConverterBase
	{
		/// <summary>
		/// The service locator is handed to the base class, which presumably looks up the
		/// converters used for nested records through GetConverter.
		/// </summary>
		public M30V24ToV25DocumentConverter(IServiceLocator serviceLocator)
			: base(serviceLocator)
		{
		}

		/// <summary>
		/// Converts the specified v2011 xml document into the format of v2013 and returns the untyped element
		/// </summary>
		public override XElement ConvertDocument(XElement document)
		{
			// Only 2011-namespace elements are accepted. The local-name dispatch below relies on
			// this check, because several type names exist in both schemas and would otherwise
			// match a 2013 element.
			if (!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/m30/2011-01-01"))
				throw new ArgumentException("Cannot convert element of type " + document.Name, "document");
			// Every branch below either assigns this or throws, so the method never reaches the
			// return with it unassigned by a branch.
			XElement result = null;

			// The FEST root is rebuilt field by field because it gains members in the 2013 schema.
			// GyldigFradatoHelfo has no 2011 counterpart and is left unset, and KatStrDosering is
			// always emitted empty.
			if (document.Name.LocalName == typeof(FEST).Name)
			{
				// Turns the untyped element into the 2011 typed wrapper so its child catalogues
				// can be read as properties.
				var v24 = (FEST)document;
				// Catalogues that hold nested drug records go through the Convert helpers. The
				// remaining catalogues use an explicit conversion between the 2011 and 2013
				// wrapper types rather than a copy written here.
				result = new FM.Common.DataModel.M30.V2013_10_08.FEST
				{
					HentetDato = v24.HentetDato,
					GyldigFradatoHelfo = null,
					KatLegemiddelMerkevare = ConvertKatLegemiddelMerkevare(v24.KatLegemiddelMerkevare),
					KatLegemiddelpakning = ConvertKatLegemiddelpakning(v24.KatLegemiddelpakning),
					KatVirkestoff = ConvertKatVirkestoff(v24.KatVirkestoff),
					KatLegemiddelVirkestoff = ConvertKatLegemiddelVirkestoff(v24.KatLegemiddelVirkestoff),
					KatHandelsvare = ConvertKatHandelsvare(v24.KatHandelsvare),
					KatDiagnose = (M30.V2013_10_08.KatDiagnose)v24.KatDiagnose,
					KatRefusjon = (M30.V2013_10_08.KatRefusjon)v24.KatRefusjon,
					KatVilkar = (M30.V2013_10_08.KatVilkar)v24.KatVilkar,
					KatVarselSlv = (M30.V2013_10_08.KatVarselSlv)v24.KatVarselSlv,
					KatKodeverk = (M30.V2013_10_08.KatKodeverk)v24.KatKodeverk,
					KatByttegruppe = (M30.V2013_10_08.KatByttegruppe)v24.KatByttegruppe,
					KatLegemiddeldose = ConvertKatLegemiddeldose(v24.KatLegemiddeldose),
					KatInteraksjon = (M30.V2013_10_08.KatInteraksjon)v24.KatInteraksjon,
					KatStrDosering = new M30.V2013_10_08.KatStrDosering()
				}.Untyped;
			}
			else if (document.Name.LocalName == typeof(KatByttegruppe).Name)
				result = ((M30.V2013_10_08.KatByttegruppe)(KatByttegruppe)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.KatDiagnose).Name)
				result = ((M30.V2013_10_08.KatDiagnose)(M30.DEPRECATED.V2011_01_01.KatDiagnose)document).Untyped;
			else if (document.Name.LocalName == typeof(KatHandelsvare).Name)
			{
				// Handles a standalone trade goods catalogue, outside any FEST root.
				var v24 = (KatHandelsvare)document;
				// Reuses the helper from the FEST branch, so a standalone catalogue converts the
				// same way as one nested in FEST.
				result = ConvertKatHandelsvare(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(KatInteraksjon).Name)
				result = ((M30.V2013_10_08.KatInteraksjon)(KatInteraksjon)document).Untyped;
			else if (document.Name.LocalName == typeof(KatKodeverk).Name)
				result = ((M30.V2013_10_08.KatKodeverk)(KatKodeverk)document).Untyped;
			else if (document.Name.LocalName == typeof(KatLegemiddelMerkevare).Name)
			{
				// Handles a brand catalogue on its own.
				var v24 = (KatLegemiddelMerkevare)document;
				// Each of its entries has its LegemiddelMerkevare record sent to a nested
				// converter.
				result = ConvertKatLegemiddelMerkevare(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(KatLegemiddelVirkestoff).Name)
			{
				// Handles a catalogue of LegemiddelVirkestoff entries.
				var v24 = (KatLegemiddelVirkestoff)document;
				// Goes through the same per-entry path as the FEST branch.
				result = ConvertKatLegemiddelVirkestoff(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(KatLegemiddeldose).Name)
			{
				// Handles a dose catalogue.
				var v24 = (KatLegemiddeldose)document;
				// Each entry's Legemiddeldose record is converted through GetConverter.
				result = ConvertKatLegemiddeldose(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(KatLegemiddelpakning).Name)
			{
				// Handles a packaging catalogue.
				var v24 = (KatLegemiddelpakning)document;
				// Goes through the same helper as the FEST branch, one nested converter call per
				// entry.
				result = ConvertKatLegemiddelpakning(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(KatRefusjon).Name)
				result = ((M30.V2013_10_08.KatRefusjon)(KatRefusjon)document).Untyped;
			else if (document.Name.LocalName == typeof(KatVarselSlv).Name)
				result = ((M30.V2013_10_08.KatVarselSlv)(KatVarselSlv)document).Untyped;
			else if (document.Name.LocalName == typeof(KatVilkar).Name)
				result = ((M30.V2013_10_08.KatVilkar)(KatVilkar)document).Untyped;
			else if (document.Name.LocalName == typeof(KatVirkestoff).Name)
			{
				// Handles a substance catalogue.
				var v24 = (KatVirkestoff)document;
				// Entries may carry Virkestoff, VirkestoffMedStyrke, both or neither, and each one
				// present is converted.
				result = ConvertKatVirkestoff(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(OppfByttegruppe).Name)
				result = ((M30.V2013_10_08.OppfByttegruppe)(OppfByttegruppe)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.OppfDiagnose).Name)
				result = ((M30.V2013_10_08.OppfDiagnose)(M30.DEPRECATED.V2011_01_01.OppfDiagnose)document).Untyped;
			else if (document.Name.LocalName == typeof(OppfHandelsvare).Name)
			{
				// A single trade goods entry is converted directly, without its catalogue.
				var v24 = (OppfHandelsvare)document;
				// Converts up to three optional nested records, one GetConverter call for each one
				// present.
				result = ConvertOppfHandelsvare(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(OppfInteraksjon).Name)
				result = ((M30.V2013_10_08.OppfInteraksjon)(OppfInteraksjon)document).Untyped;
			else if (document.Name.LocalName == typeof(OppfKodeverk).Name)
				result = ((M30.V2013_10_08.OppfKodeverk)(OppfKodeverk)document).Untyped;
			else if (document.Name.LocalName == typeof(OppfLegemiddelMerkevare).Name)
			{
				// A single brand entry, converted without its catalogue.
				var v24 = (OppfLegemiddelMerkevare)document;
				// Reaches the entry helper directly. The LegemiddelMerkevare record must be
				// present, because the helper reads its Untyped without a check.
				result = ConvertOppfLegemiddelMerkevare(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(OppfLegemiddelVirkestoff).Name)
			{
				// A single LegemiddelVirkestoff entry.
				var v24 = (OppfLegemiddelVirkestoff)document;
				// The entry must carry its LegemiddelVirkestoff record for the helper to succeed.
				result = ConvertOppfLegemiddelVirkestoff(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(OppfLegemiddeldose).Name)
			{
				// A single dose entry.
				var v24 = (OppfLegemiddeldose)document;
				// The entry must carry its Legemiddeldose record for the helper to succeed.
				result = ConvertOppfLegemiddeldose(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(OppfLegemiddelpakning).Name)
			{
				// A single packaging entry.
				var v24 = (OppfLegemiddelpakning)document;
				// The entry must carry its Legemiddelpakning record for the helper to succeed.
				result = ConvertOppfLegemiddelpakning(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(OppfRefusjon).Name)
				result = ((M30.V2013_10_08.OppfRefusjon)(OppfRefusjon)document).Untyped;
			else if (document.Name.LocalName == typeof(OppfVarselSlv).Name)
				result = ((M30.V2013_10_08.OppfVarselSlv)(OppfVarselSlv)document).Untyped;
			else if (document.Name.LocalName == typeof(OppfVilkar).Name)
				result = ((M30.V2013_10_08.OppfVilkar)(OppfVilkar)document).Untyped;
			else if (document.Name.LocalName == typeof(OppfVirkestoff).Name)
			{
				// A single substance entry.
				var v24 = (OppfVirkestoff)document;
				// Both nested records are optional in this helper, so an entry with neither still
				// converts.
				result = ConvertOppfVirkestoff(v24).Untyped;
			}
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Behandling).Name)
				result = ((M30.V2013_10_08.Behandling)(M30.DEPRECATED.V2011_01_01.Behandling)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Byttegruppe).Name)
				result = ((M30.V2013_10_08.Byttegruppe)(M30.DEPRECATED.V2011_01_01.Byttegruppe)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Diagnose).Name)
				result = ((M30.V2013_10_08.Diagnose)(M30.DEPRECATED.V2011_01_01.Diagnose)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Doseringsforslag).Name)
				result = ((M30.V2013_10_08.Doseringsforslag)(M30.DEPRECATED.V2011_01_01.Doseringsforslag)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Doseringsregel).Name)
				result = ((M30.V2013_10_08.Doseringsregel)(M30.DEPRECATED.V2011_01_01.Doseringsregel)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Element).Name)
				result = ((M30.V2013_10_08.Element)(M30.DEPRECATED.V2011_01_01.Element)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.GodkjentMaksimaldose).Name)
				result = ((M30.V2013_10_08.GodkjentMaksimaldose)(M30.DEPRECATED.V2011_01_01.GodkjentMaksimaldose)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.GodkjentNormaldose).Name)
				result = ((M30.V2013_10_08.GodkjentNormaldose)(M30.DEPRECATED.V2011_01_01.GodkjentNormaldose)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Info).Name)
				result = ((M30.V2013_10_08.Info)(M30.DEPRECATED.V2011_01_01.Info)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Interaksjon).Name)
				result = ((M30.V2013_10_08.Interaksjon)(M30.DEPRECATED.V2011_01_01.Interaksjon)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.InteraksjonIkkeVurdert).Name)
				result = ((M30.V2013_10_08.InteraksjonIkkeVurdert)(M30.DEPRECATED.V2011_01_01.InteraksjonIkkeVurdert)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Legemiddelforslag).Name)
				result = ((M30.V2013_10_08.Legemiddelforslag)(M30.DEPRECATED.V2011_01_01.Legemiddelforslag)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Referanse).Name)
				result = ((M30.V2013_10_08.Referanse)(M30.DEPRECATED.V2011_01_01.Referanse)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Referanseelement).Name)
				result = ((M30.V2013_10_08.Referanseelement)(M30.DEPRECATED.V2011_01_01.Referanseelement)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Refusjonsgruppe).Name)
				result = ((M30.V2013_10_08.Refusjonsgruppe)(M30.DEPRECATED.V2011_01_01.Refusjonsgruppe)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Refusjonshjemmel).Name)
				result = ((M30.V2013_10_08.Refusjonshjemmel)(M30.DEPRECATED.V2011_01_01.Refusjonshjemmel)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Refusjonskode).Name)
				result = ((M30.V2013_10_08.Refusjonskode)(M30.DEPRECATED.V2011_01_01.Refusjonskode)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.StrukturertVilkar).Name)
				result = ((M30.V2013_10_08.StrukturertVilkar)(M30.DEPRECATED.V2011_01_01.StrukturertVilkar)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Substans).Name)
				result = ((M30.V2013_10_08.Substans)(M30.DEPRECATED.V2011_01_01.Substans)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Substansgruppe).Name)
				result = ((M30.V2013_10_08.Substansgruppe)(M30.DEPRECATED.V2011_01_01.Substansgruppe)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Term).Name)
				result = ((M30.V2013_10_08.Term)(M30.DEPRECATED.V2011_01_01.Term)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.VarselSlv).Name)
				result = ((M30.V2013_10_08.VarselSlv)(M30.DEPRECATED.V2011_01_01.VarselSlv)document).Untyped;
			else if (document.Name.LocalName == typeof(M30.DEPRECATED.V2011_01_01.Vilkar).Name)
				result = ((M30.V2013_10_08.Vilkar)(M30.DEPRECATED.V2011_01_01.Vilkar)document).Untyped;
			else if (document.Name.LocalName == typeof(typeEnkeltoppforingFest).Name)
				result = ((M30.V2013_10_08.typeEnkeltoppforingFest)(typeEnkeltoppforingFest)document).Untyped;
			else
				throw new NotImplementedException("Cannot convert element with local name " + document.Name.LocalName);

			// For the rebuilt branches this is the element of a newly built 2013 object, not the
			// input element.
			return result;
		}

		/// <summary>
		/// Copies the entry's Id, Tidspunkt and Status unchanged and delegates the packaging record
		/// to its own converter.
		/// </summary>
		private M30.V2013_10_08.OppfLegemiddelpakning ConvertOppfLegemiddelpakning(M30.DEPRECATED.V2011_01_01.OppfLegemiddelpakning v24)
		{
			// A missing entry maps to null so that the catalogue-level Select can pass every item
			// through without filtering first.
			if (v24 == null)
				return null;
			// The nested record is passed as untyped XML so that GetConverter can choose a
			// converter by that element. The returned XElement is then cast into the 2013
			// Forskrivning type. Legemiddelpakning is read without a null check, so an entry
			// without it throws a NullReferenceException here.
			return new M30.V2013_10_08.OppfLegemiddelpakning
			{
				Id = v24.Id,
				Tidspunkt = v24.Tidspunkt,
				Status = v24.Status,
				Legemiddelpakning = (FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning)GetConverter(v24.Legemiddelpakning.Untyped).ConvertDocument(v24.Legemiddelpakning.Untyped)
			};
		}

		/// <summary>
		/// Copies Id, Tidspunkt and Status unchanged. The LegemiddelVirkestoff record is required
		/// here and has no null check.
		/// </summary>
		private M30.V2013_10_08.OppfLegemiddelVirkestoff ConvertOppfLegemiddelVirkestoff(M30.DEPRECATED.V2011_01_01.OppfLegemiddelVirkestoff v24)
		{
			// A null entry yields null, and the catalogue's Select keeps that null in its list at
			// the same position.
			if (v24 == null)
				return null;
			// Only the nested record changes type. It moves from the 2011 M30 namespace to the
			// 2013 Forskrivning type through whichever converter GetConverter returns.
			return new M30.V2013_10_08.OppfLegemiddelVirkestoff
			{
				Id = v24.Id,
				Tidspunkt = v24.Tidspunkt,
				Status = v24.Status,
				LegemiddelVirkestoff = (FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelVirkestoff)GetConverter(v24.LegemiddelVirkestoff.Untyped).ConvertDocument(v24.LegemiddelVirkestoff.Untyped)
			};
		}

		/// <summary>
		/// Copies Id, Tidspunkt and Status unchanged. The LegemiddelMerkevare record is required
		/// here and has no null check.
		/// </summary>
		private M30.V2013_10_08.OppfLegemiddelMerkevare ConvertOppfLegemiddelMerkevare(M30.DEPRECATED.V2011_01_01.OppfLegemiddelMerkevare v24)
		{
			// Same null convention as the other entry helpers.
			if (v24 == null)
				return null;
			// The returned XElement is cast to the 2013 LegemiddelMerkevare type, so the converter
			// GetConverter picks must produce an element that cast accepts.
			return new M30.V2013_10_08.OppfLegemiddelMerkevare
			{
				Id = v24.Id,
				Tidspunkt = v24.Tidspunkt,
				Status = v24.Status,
				LegemiddelMerkevare = (FM.Common.DataModel.Forskrivning.V2013_10_08.LegemiddelMerkevare)GetConverter(v24.LegemiddelMerkevare.Untyped).ConvertDocument(v24.LegemiddelMerkevare.Untyped)
			};
		}

		/// <summary>
		/// Converts a substance entry whose two nested records are each optional and are checked on
		/// their own. For example, an entry with only VirkestoffMedStyrke yields Virkestoff null, a
		/// converted VirkestoffMedStyrke, and one GetConverter call.
		/// </summary>
		private M30.V2013_10_08.OppfVirkestoff ConvertOppfVirkestoff(M30.DEPRECATED.V2011_01_01.OppfVirkestoff v24)
		{
			// Returns null for a null entry, as the other entry helpers do.
			if (v24 == null)
				return null;
			// Id, Tidspunkt and Status are copied unchanged. Each nested record is sent to its own
			// converter only when present.
			return new M30.V2013_10_08.OppfVirkestoff
			{
				Id = v24.Id,
				Tidspunkt = v24.Tidspunkt,
				Status = v24.Status,
				Virkestoff = v24.Virkestoff == null ? null : (FM.Common.DataModel.Forskrivning.V2013_10_08.Virkestoff)GetConverter(v24.Virkestoff.Untyped).ConvertDocument(v24.Virkestoff.Untyped),
				VirkestoffMedStyrke = v24.VirkestoffMedStyrke == null ? null : (FM.Common.DataModel.Forskrivning.V2013_10_08.VirkestoffMedStyrke)GetConverter(v24.VirkestoffMedStyrke.Untyped).ConvertDocument(v24.VirkestoffMedStyrke.Untyped)
			};
		}

		/// <summary>
		/// Copies Id, Tidspunkt and Status unchanged. The Legemiddeldose record is required here
		/// and has no null check.
		/// </summary>
		private M30.V2013_10_08.OppfLegemiddeldose ConvertOppfLegemiddeldose(M30.DEPRECATED.V2011_01_01.OppfLegemiddeldose v24)
		{
			// Returns null for a null entry.
			if (v24 == null)
				return null;
			// The nested dose record takes the same GetConverter round trip as the other required
			// records.
			return new M30.V2013_10_08.OppfLegemiddeldose
			{
				Id = v24.Id,
				Tidspunkt = v24.Tidspunkt,
				Status = v24.Status,
				Legemiddeldose = (FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddeldose)GetConverter(v24.Legemiddeldose.Untyped).ConvertDocument(v24.Legemiddeldose.Untyped)
			};
		}

		/// <summary>
		/// Converts a trade goods entry with three optional nested records, each null-checked on
		/// its own. For example, an entry holding only Naringsmiddel gives Brystprotese and
		/// MedForbMatr null and makes one nested converter call.
		/// </summary>
		private M30.V2013_10_08.OppfHandelsvare ConvertOppfHandelsvare(M30.DEPRECATED.V2011_01_01.OppfHandelsvare v24)
		{
			// Returns null for a null entry.
			if (v24 == null)
				return null;
			// Each record present is converted by whatever converter GetConverter returns for that
			// element, and then cast to its 2013 Forskrivning type.
			return new M30.V2013_10_08.OppfHandelsvare
			{
				Id = v24.Id,
				Tidspunkt = v24.Tidspunkt,
				Status = v24.Status,
				Brystprotese = v24.Brystprotese == null ? null : (FM.Common.DataModel.Forskrivning.V2013_10_08.Brystprotese)GetConverter(v24.Brystprotese.Untyped).ConvertDocument(v24.Brystprotese.Untyped),
				MedForbMatr = v24.MedForbMatr == null ? null : (FM.Common.DataModel.Forskrivning.V2013_10_08.MedForbMatr)GetConverter(v24.MedForbMatr.Untyped).ConvertDocument(v24.MedForbMatr.Untyped),
				Naringsmiddel = v24.Naringsmiddel == null ? null : (FM.Common.DataModel.Forskrivning.V2013_10_08.Naringsmiddel)GetConverter(v24.Naringsmiddel.Untyped).ConvertDocument(v24.Naringsmiddel.Untyped)
			};
		}

		/// <summary>
		/// Rebuilds a substance catalogue by mapping each OppfVirkestoff in order through
		/// ConvertOppfVirkestoff.
		/// </summary>
		private M30.V2013_10_08.KatVirkestoff ConvertKatVirkestoff(M30.DEPRECATED.V2011_01_01.KatVirkestoff v24)
		{
			// A missing catalogue gives null, which the FEST initializer assigns directly.
			if (v24 == null)
				return null;
			// ToList materializes the mapping right away and keeps both order and count. Three
			// entries in give three entries out.
			return new M30.V2013_10_08.KatVirkestoff
			{
				OppfVirkestoff = v24.OppfVirkestoff.Select(ConvertOppfVirkestoff).ToList(),
			};
		}

		/// <summary>
		/// Rebuilds a packaging catalogue entry by entry, in input order.
		/// </summary>
		private M30.V2013_10_08.KatLegemiddelpakning ConvertKatLegemiddelpakning(M30.DEPRECATED.V2011_01_01.KatLegemiddelpakning v24)
		{
			// Returns null for a missing catalogue.
			if (v24 == null)
				return null;
			// Each entry makes one nested converter call for its Legemiddelpakning record, so a
			// catalogue of n entries makes n calls.
			return new M30.V2013_10_08.KatLegemiddelpakning
			{
				OppfLegemiddelpakning = v24.OppfLegemiddelpakning.Select(ConvertOppfLegemiddelpakning).ToList(),
			};
		}

		/// <summary>
		/// Rebuilds a dose catalogue entry by entry, in input order.
		/// </summary>
		private M30.V2013_10_08.KatLegemiddeldose ConvertKatLegemiddeldose(M30.DEPRECATED.V2011_01_01.KatLegemiddeldose v24)
		{
			// Returns null for a missing catalogue.
			if (v24 == null)
				return null;
			// Maps each entry through ConvertOppfLegemiddeldose and keeps the count unchanged.
			return new M30.V2013_10_08.KatLegemiddeldose
			{
				OppfLegemiddeldose = v24.OppfLegemiddeldose.Select(ConvertOppfLegemiddeldose).ToList(),
			};
		}

		/// <summary>
		/// Rebuilds a LegemiddelVirkestoff catalogue entry by entry.
		/// </summary>
		private M30.V2013_10_08.KatLegemiddelVirkestoff ConvertKatLegemiddelVirkestoff(M30.DEPRECATED.V2011_01_01.KatLegemiddelVirkestoff v24)
		{
			// Returns null for a missing catalogue.
			if (v24 == null)
				return null;
			// Maps each entry in order, so the output list lines up one to one with the input.
			return new M30.V2013_10_08.KatLegemiddelVirkestoff
			{
				OppfLegemiddelVirkestoff = v24.OppfLegemiddelVirkestoff.Select(ConvertOppfLegemiddelVirkestoff).ToList(),
			};
		}

		/// <summary>
		/// Rebuilds a brand catalogue entry by entry.
		/// </summary>
		private M30.V2013_10_08.KatLegemiddelMerkevare ConvertKatLegemiddelMerkevare(M30.DEPRECATED.V2011_01_01.KatLegemiddelMerkevare v24)
		{
			// Returns null for a missing catalogue.
			if (v24 == null)
				return null;
			// One ConvertOppfLegemiddelMerkevare call per entry, with the results collected in
			// input order.
			return new M30.V2013_10_08.KatLegemiddelMerkevare
			{
				OppfLegemiddelMerkevare = v24.OppfLegemiddelMerkevare.Select(ConvertOppfLegemiddelMerkevare).ToList()
			};
		}

		/// <summary>
		/// Rebuilds a trade goods catalogue, converting each entry's optional product records.
		/// </summary>
		private M30.V2013_10_08.KatHandelsvare ConvertKatHandelsvare(M30.DEPRECATED.V2011_01_01.KatHandelsvare v24)
		{
			// Returning null for a missing catalogue lets the FEST initializer assign absent
			// catalogues directly, and the property then stays unset.
			if (v24 == null)
				return null;
			// Maps every OppfHandelsvare in order, so n entries in give n entries out.
			return new M30.V2013_10_08.KatHandelsvare
			{
				OppfHandelsvare = v24.OppfHandelsvare.Select(ConvertOppfHandelsvare).ToList()
			};
		}
	}
}
