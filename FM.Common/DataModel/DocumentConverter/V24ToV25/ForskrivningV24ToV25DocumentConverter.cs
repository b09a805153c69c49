/*
 * Converts prescription-catalogue XML elements from the older 2010-04-01 forskrivning model into
 * the newer V2013_10_08 typed model. ConvertDocument checks the namespace and picks a branch by
 * the root's local name. It casts the element to the matching older typed class, runs the private
 * conversion for that kind and returns the new object's Untyped element. The conversions build new
 * objects field by field and call one another for nested parts: ConvertForskrivning hands
 * administration, dosing, the mixture and the drug items to their own methods, and
 * ConvertLegemiddelblanding reuses the drug item converters for each component. Optional repeated
 * elements become null when absent, and in the drug item and dosing conversions also when empty.
 * The only outside dependency is the service locator, which the mixture conversion reads its
 * coding-system defaults from, and no call order between methods is needed.
 */
namespace FM.Common.DataModel.DocumentConverter.V24ToV25
{
	using System;
	using System.Linq;
	using System.Xml.Linq;
	using DataModel.Forskrivning.DEPRECATED.V2010_04_01;
	using Forskrivning.V2013_10_08;
	using Framework;
	using AdministreringLegemiddel = Forskrivning.V2013_10_08.AdministreringLegemiddel;
	using BestanddelAnnet = Forskrivning.V2013_10_08.BestanddelAnnet;
	using BestanddelLegemiddel = Forskrivning.V2013_10_08.BestanddelLegemiddel;
	using BestanddelMatr = Forskrivning.DEPRECATED.V2010_04_01.BestanddelMatr;
	using Brystprotese = Forskrivning.V2013_10_08.Brystprotese;
	using Dosering = Forskrivning.V2013_10_08.Dosering;
	using DoseEtterBehov = Forskrivning.V2013_10_08.DoseEtterBehov;
	using DoseFastTidspunkt = Forskrivning.V2013_10_08.DoseFastTidspunkt;
	using Doseringsregel = Forskrivning.V2013_10_08.Doseringsregel;
	using FastDose = Forskrivning.V2013_10_08.FastDose;
	using Forskrivning = Forskrivning.V2013_10_08.Forskrivning;
	using Hjelpestoff = Forskrivning.V2013_10_08.Hjelpestoff;
	using Infusjonshastighet = Forskrivning.V2013_10_08.Infusjonshastighet;
	using Leverandor = Forskrivning.V2013_10_08.Leverandor;
	using Legemiddelblanding = Forskrivning.V2013_10_08.Legemiddelblanding;
	using Legemiddeldose = Forskrivning.V2013_10_08.Legemiddeldose;
	using LegemiddelMerkevare = Forskrivning.V2013_10_08.LegemiddelMerkevare;
	using Legemiddelpakning = Forskrivning.V2013_10_08.Legemiddelpakning;
	using LegemiddelVirkestoff = Forskrivning.V2013_10_08.LegemiddelVirkestoff;
	using Lenke = Forskrivning.V2013_10_08.Lenke;
	using Markedsforingsinfo = Forskrivning.V2013_10_08.Markedsforingsinfo;
	using Naringsmiddel = Forskrivning.V2013_10_08.Naringsmiddel;
	using Pakningsinfo = Forskrivning.V2013_10_08.Pakningsinfo;
	using PakningByttegruppe = Forskrivning.V2013_10_08.PakningByttegruppe;
	using PakningsinfoResept = Forskrivning.V2013_10_08.PakningsinfoResept;
	using Preparatomtaleavsnitt = Forskrivning.V2013_10_08.Preparatomtaleavsnitt;
	using ProduktInfo = Forskrivning.V2013_10_08.ProduktInfo;
	using ProduktInfoVare = Forskrivning.V2013_10_08.ProduktInfoVare;
	using PrisVare = Forskrivning.V2013_10_08.PrisVare;
	using MedForbMatr = Forskrivning.V2013_10_08.MedForbMatr;
	using Refusjon = Forskrivning.V2013_10_08.Refusjon;
	using Reseptgyldighet = Forskrivning.V2013_10_08.Reseptgyldighet;
	using StyrkeFormStoff = Forskrivning.V2013_10_08.StyrkeFormStoff;
	using SortertVirkestoffMedStyrke = Forskrivning.V2013_10_08.SortertVirkestoffMedStyrke;
	using VirkestoffMedStyrke = Forskrivning.V2013_10_08.VirkestoffMedStyrke;
	using MengdeBestanddel = Forskrivning.V2013_10_08.MengdeBestanddel;
	using Virkestoff = Forskrivning.V2013_10_08.Virkestoff;

	/// <summary>
	/// The namespace given to the attribute is the same string ConvertDocument compares against, so
	/// the two must stay equal or documents routed here would be rejected by the first check.
	/// </summary>
	[DocumentConverter("http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01")]
	public class ForskrivningV24ToV25DocumentConverter : DocumentConverterBase
	{
		/// <summary>
		/// Only hands the locator to the base class; the inherited serviceLocator is what
		/// ConvertLegemiddelblanding reads ICodingSystems from, so the locator passed here must
		/// supply that service for any document holding a mixture.
		/// </summary>
		public ForskrivningV24ToV25DocumentConverter(IServiceLocator serviceLocator)
			: base(serviceLocator)
		{
		}

		/// <summary>
		/// Dispatches on the root element's local name, compared with the class names of the older
		/// model types. Renaming one of those types would make its documents fall through to the
		/// NotImplementedException branch.
		/// </summary>
		public override XElement ConvertDocument(XElement document)
		{
			// Only documents in the older namespace are accepted, the same namespace this
			// converter is registered under by its attribute. Anything else is rejected before any
			// cast is tried.
			if (document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01") == false)
			{
				// The parameter name is passed so callers see which argument was rejected; a null
				// document is not caught by this check and throws when document.Name is read
				// instead.
				throw new ArgumentException("Cannot convert element of type " + document.Name, "document");
			}

			// Left unassigned on purpose: every branch below either sets it or throws, so the
			// compiler's definite-assignment check proves it is set at the return.
			XElement result;

			// The match is by local name only, with ordinary case-sensitive string equality, and
			// the namespace was already checked, so an element named Forskrivning in the older
			// namespace takes this branch. At most one branch can match because the older types
			// share a namespace and so have distinct names.
			if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning).Name)
			{
				// The explicit cast wraps the untyped element in the older typed model, and
				// .Untyped on the result gives back the plain XElement of the newer document.
				var v24DocumentElement = (DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning)document;
				// The whole prescription tree, including administration, dosing, any mixture and
				// the drug item kinds, is converted in this one call.
				result = ConvertForskrivning(v24DocumentElement).Untyped;
			}
			else if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese).Name)
			{
				var v24DocumentElement = (DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese)document;
				// Breast prosthesis roots go through the shared product mapping, which keeps the
				// refund as a single object rather than a list.
				result = ConvertBrystprotese(v24DocumentElement).Untyped;
			}
			else if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel).Name)
			{
				var v24DocumentElement = (DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel)document;
				// Nutrition product roots get the shared product mapping plus the strength, form
				// and substance block.
				result = ConvertNaringsmiddel(v24DocumentElement).Untyped;
			}
			else if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr).Name)
			{
				var v24DocumentElement = (DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr)document;
				// Medical supply roots get the shared product mapping plus the list of material
				// components.
				result = ConvertMedForbMatr(v24DocumentElement).Untyped;
			}
			else if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare).Name)
			{
				// Same pattern as the other branches, only written without a local variable; the
				// result is the same.
				result = ConvertLegemiddelMerkevare((DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare)document).Untyped;
			}
			else if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff).Name)
			{
				var v24DocumentElement = (DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff)document;
				// A standalone active-substance drug item, converted by the same method used for
				// the one nested in a Forskrivning or a mixture component.
				result = ConvertLegemiddelVirkestoff(v24DocumentElement).Untyped;
			}
			else if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning).Name)
			{
				var v24DocumentElement = (DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning)document;
				// A standalone package, converted by the same method that handles packages nested
				// in a Forskrivning or in a mixture component.
				result = ConvertLegemiddelpakning(v24DocumentElement).Untyped;
			}
			else if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff).Name)
			{
				var v24DocumentElement = (DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff)document;
				// Root-level substance documents keep only Id and Navn in the result; see
				// ConvertVirkestoff.
				result = ConvertVirkestoff(v24DocumentElement).Untyped;
			}
			else if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke).Name)
			{
				var v24DocumentElement = (DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke)document;
				// Strength records keep their shape; each field is copied across unchanged.
				result = ConvertVirkestoffMedStyrke(v24DocumentElement).Untyped;
			}
			else if (document.Name.LocalName == typeof(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering).Name)
			{
				var v24DocumentElement = (DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering)document;
				// A root Dosering uses the same method as each dosing entry inside a Forskrivning,
				// so a standalone and a nested dosing element convert identically.
				result = ConvertDosering(v24DocumentElement).Untyped;
			}
			else
			{
				// The namespace is right but the root type has no conversion, for example a
				// standalone Legemiddeldose or Legemiddelblanding, which are handled only when
				// nested in a Forskrivning.
				throw new NotImplementedException("Cannot convert element with local name " + document.Name.LocalName);
			}

			// Reached only after one of the ten conversion branches has set result; the unmatched
			// case threw above.
			return result;
		}

		/// <summary>
		/// Straight field-by-field copy. Unlike the other conversions this one has no null check,
		/// so a null input throws.
		/// </summary>
		private VirkestoffMedStyrke ConvertVirkestoffMedStyrke(DataModel.Forskrivning.DEPRECATED.V2010_04_01.VirkestoffMedStyrke v24VirkestoffMedStyrke)
		{
			// All nine fields pass through unchanged, including the alternative strength pair and
			// the upper strength value; nothing is defaulted or reshaped.
			return new VirkestoffMedStyrke
			{
				Id = v24VirkestoffMedStyrke.Id,
				Styrke = v24VirkestoffMedStyrke.Styrke,
				StyrkeNevner = v24VirkestoffMedStyrke.StyrkeNevner,
				RefVirkestoff = v24VirkestoffMedStyrke.RefVirkestoff,
				AlternativStyrke = v24VirkestoffMedStyrke.AlternativStyrke,
				AlternativStyrkeNevner = v24VirkestoffMedStyrke.AlternativStyrkeNevner,
				Styrkeoperator = v24VirkestoffMedStyrke.Styrkeoperator,
				StyrkeOvreVerdi = v24VirkestoffMedStyrke.StyrkeOvreVerdi,
				AtcKombipreparat = v24VirkestoffMedStyrke.AtcKombipreparat
			};
		}
		/// <summary>
		/// There is no null guard here either, so a null input throws a NullReferenceException at
		/// the first property read.
		/// </summary>
		private Virkestoff ConvertVirkestoff(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Virkestoff v24Virkestoff)
		{
			// RefVirkestoff is set to null explicitly instead of being copied, so every converted
			// substance leaves that reference empty whatever the source holds.
			return new Virkestoff
			{
				Id = v24Virkestoff.Id,
				Navn = v24Virkestoff.Navn,
				RefVirkestoff = null
			};
		}

		/// <summary>
		/// Returns null for a null input. Each nested part is converted by its own method, and
		/// those methods also map null to null.
		/// </summary>
		private Forskrivning ConvertForskrivning(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Forskrivning document)
		{
			// The guard lets callers pass an absent prescription and get null back instead of an
			// exception.
			if (document == null)
			{
				return null;
			}
			// The five drug item kinds are each converted independently and become null when
			// absent, so whichever ones the source carries appear in the result and none is
			// preferred over another. Dosering becomes null for a null or empty source list, while
			// three entries give a list of three converted entries in the same order, since Select
			// keeps source order.
			return new Forskrivning
			{
				Bruksomrade = document.Bruksomrade,
				DosVeiledEnkel = document.DosVeiledEnkel,
				IngenKombinasjon = document.IngenKombinasjon,
				Bruk = document.Bruk,
				AdministreringForskrivning = ConvertAdministrering(document.Administrering),
				Dosering = document.Dosering != null && document.Dosering.Any()
					? document.Dosering.Select(dosering => ConvertDosering(dosering))
						.ToList()
					: null,
				Legemiddelblanding = ConvertLegemiddelblanding(document.Legemiddelblanding),
				Legemiddeldose = ConvertLegemiddeldose(document.Legemiddeldose),
				LegemiddelMerkevare = ConvertLegemiddelMerkevare(document.LegemiddelMerkevare),
				Legemiddelpakning = ConvertLegemiddelpakning(document.Legemiddelpakning),
				LegemiddelVirkestoff = ConvertLegemiddelVirkestoff(document.LegemiddelVirkestoff)
			};
		}

		/// <summary>
		/// Dose-level drug item: it shares the refund, substitution-group and administration
		/// mapping with the other drug item converters but does not set SortertVirkestoffMedStyrke.
		/// </summary>
		private Legemiddeldose ConvertLegemiddeldose(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddeldose legemiddeldose)
		{
			// ConvertForskrivning calls this for every prescription, so null comes back whenever
			// the prescription holds no dose-level item.
			if (legemiddeldose == null)
			{
				return null;
			}

			// RefPakning and Pakningskomponent are always set to new empty lists, never null and
			// never filled from the source, so every converted dose has zero package references
			// and zero components. A present source refund gives a list holding exactly one
			// Refusjon; an absent one stays null.
			return new Legemiddeldose
			{
				Atc = legemiddeldose.Atc,
				NavnFormStyrke = legemiddeldose.NavnFormStyrke,
				Reseptgruppe = legemiddeldose.Reseptgruppe,
				LegemiddelformKort = legemiddeldose.LegemiddelformKort,
				RefVilkar = legemiddeldose.RefVilkar,
				Preparattype = legemiddeldose.Preparattype,
				TypeSoknadSlv = legemiddeldose.TypeSoknadSlv,
				Opioidsoknad = legemiddeldose.Opioidsoknad,
				// Bytter refusjonsgruppe til en liste
				Refusjon = legemiddeldose.Refusjon!=null ? new System.Collections.Generic.List<Refusjon>{ new Refusjon
				{
					// All four refund fields are copied as they are; the dates are not compared or
					// validated here.
					RefRefusjonsgruppe = legemiddeldose.Refusjon.RefRefusjonsgruppe,
					GyldigFraDato = legemiddeldose.Refusjon.GyldigFraDato,
					ForskrivesTilDato = legemiddeldose.Refusjon.ForskrivesTilDato,
					UtleveresTilDato = legemiddeldose.Refusjon.UtleveresTilDato
				}} : null,
				PakningByttegruppe = legemiddeldose.PakningByttegruppe == null ? null : new PakningByttegruppe
				{
					RefByttegruppe = legemiddeldose.PakningByttegruppe.RefByttegruppe,
					GyldigFraDato = legemiddeldose.PakningByttegruppe.GyldigFraDato,
					GyldigTilDato = legemiddeldose.PakningByttegruppe.GyldigTilDato
				},
				AdministreringLegemiddel = legemiddeldose.AdministreringLegemiddel == null ? null : new AdministreringLegemiddel
				{
					Blandingsveske = legemiddeldose.AdministreringLegemiddel.Blandingsveske,
					RefBlandingsveske = legemiddeldose.AdministreringLegemiddel.RefBlandingsveske,
					Administrasjonsvei = legemiddeldose.AdministreringLegemiddel.Administrasjonsvei,
					KanKnuses = legemiddeldose.AdministreringLegemiddel.KanKnuses,
					KanApnes = legemiddeldose.AdministreringLegemiddel.KanApnes,
					Bolus = legemiddeldose.AdministreringLegemiddel.Bolus,
					InjeksjonshastighetBolus = legemiddeldose.AdministreringLegemiddel.InjeksjonshastighetBolus,
					Deling = legemiddeldose.AdministreringLegemiddel.Deling,
					EnhetDosering = legemiddeldose.AdministreringLegemiddel.EnhetDosering,
					Kortdose = legemiddeldose.AdministreringLegemiddel.Kortdose,
					ForhandsregelInntak = legemiddeldose.AdministreringLegemiddel.ForhandsregelInntak
				},
				Id = legemiddeldose.Id,
				LmrLopenr = legemiddeldose.LmrLopenr,
				Mengde = legemiddeldose.Mengde,
				Pakningstype = legemiddeldose.Pakningstype,
				RefLegemiddelMerkevare = legemiddeldose.RefLegemiddelMerkevare,
				RefPakning = new System.Collections.Generic.List<string>(),
				Pakningskomponent = new System.Collections.Generic.List<Pakningskomponent>()
			};
		}

		/// <summary>
		/// Empty fixed-time or as-needed lists become null rather than empty lists. Nested infusion
		/// rate and fixed-dose blocks are copied only when present.
		/// </summary>
		private Dosering ConvertDosering(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Dosering dosering)
		{
			// Called from ConvertDocument for a root Dosering and from ConvertForskrivning once
			// per entry of its Dosering list, where a null entry becomes a null item in the new
			// list.
			if (dosering == null)
			{
				return null;
			}

			// Start and end times pass through unchanged. For example, a source with two
			// DoseFastTidspunkt entries and an empty DoseEtterBehov list gives a two-entry
			// DoseFastTidspunkt list and DoseEtterBehov null. Infusion rates and fixed-weekday
			// rules are rebuilt as new objects carrying the same values, and stay null when
			// absent.
			return new Dosering
			{
				Starttidspunkt = dosering.Starttidspunkt,
				Sluttidspunkt = dosering.Sluttidspunkt,
				Doseringsregel = dosering.Doseringsregel == null ? null : new Doseringsregel
				{
					DoseresEtter = dosering.Doseringsregel.DoseresEtter,
					Merknad = dosering.Doseringsregel.Merknad
				},
				DoseFastTidspunkt = dosering.DoseFastTidspunkt != null && dosering.DoseFastTidspunkt.Any()
					? dosering.DoseFastTidspunkt.Select(doseFastTidspunkt => new DoseFastTidspunkt
					{
						Mengde = doseFastTidspunkt.Mengde,
						Intervall = doseFastTidspunkt.Intervall,
						Infusjonshastighet = doseFastTidspunkt.Infusjonshastighet == null ? null : new Infusjonshastighet
						{
							Volum = doseFastTidspunkt.Infusjonshastighet.Volum,
							Tidsenhet = doseFastTidspunkt.Infusjonshastighet.Tidsenhet
						},
						Klokkeslett = doseFastTidspunkt.Klokkeslett,
						Tidsomrade = doseFastTidspunkt.Tidsomrade,
						GisEksakt = doseFastTidspunkt.GisEksakt,
						FastDose = doseFastTidspunkt.FastDose == null ? null : new FastDose
						{
							FasteUkedager = doseFastTidspunkt.FastDose.FasteUkedager,
							DagerPa = doseFastTidspunkt.FastDose.DagerPa,
							DagerAv = doseFastTidspunkt.FastDose.DagerAv
						}
					}).ToList()
					: null,
				DoseEtterBehov = dosering.DoseEtterBehov != null && dosering.DoseEtterBehov.Any()
					? dosering.DoseEtterBehov.Select(doseEtterBehov => new DoseEtterBehov
					{
						Mengde = doseEtterBehov.Mengde,
						Intervall = doseEtterBehov.Intervall,
						Infusjonshastighet = doseEtterBehov.Infusjonshastighet == null ? null : new Infusjonshastighet
						{
							Volum = doseEtterBehov.Infusjonshastighet.Volum,
							Tidsenhet = doseEtterBehov.Infusjonshastighet.Tidsenhet
						},
						DoseDognMaks = doseEtterBehov.DoseDognMaks,
						DoseTidsromMaks = doseEtterBehov.DoseTidsromMaks,
						Tidsrom = doseEtterBehov.Tidsrom,
						DoseIntervallMin = doseEtterBehov.DoseIntervallMin
					}).ToList()
					: null
			};
		}

		/// <summary>
		/// Fetches the coding systems from the service locator on every call, so a registered
		/// ICodingSystems is needed whenever a mixture is present.
		/// </summary>
		private Legemiddelblanding ConvertLegemiddelblanding(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelblanding legemiddelblanding)
		{
			// The null check comes before the service locator is used, so a prescription without a
			// mixture never needs ICodingSystems.
			if (legemiddelblanding == null)
			{
				return null;
			}

			// serviceLocator is the field inherited from the base class and set through the
			// constructor; the service is fetched again for each mixture converted.
			ICodingSystems codingSystems = serviceLocator.Get<ICodingSystems>();
			// Becomes the mixture's Legemiddelform through the explicit cast to Stds.CV below.
			CodedValue formNotSpecified = codingSystems.Form.NotSpecified;
			// The "not specified" strength unit feeds the mixture quantity and every component
			// that has no quantity of its own, so each converted mixture has Mengde and
			// Legemiddelform set even though the older schema carries neither.
			CodedValue strengthUnitNotSpecified = codingSystems.StrengthUnit.NotSpecified;
			// Default values for these two have no significance since they are omitted from XML serialization when the value
			// of the Legemiddelform property has the default value.

			return new Legemiddelblanding
			{
				Navn = legemiddelblanding.Navn,
				TilbOppl = legemiddelblanding.TilbOppl,
				Mengde = new Stds.PQ { V = 0, U = strengthUnitNotSpecified.DN },
				Legemiddelform = (Stds.CV)formNotSpecified,
				BestanddelLegemiddel = legemiddelblanding.BestanddelLegemiddel != null && legemiddelblanding.BestanddelLegemiddel.Any()
					? legemiddelblanding.BestanddelLegemiddel.Select(bestanddelLegemiddel => new BestanddelLegemiddel
					{
						LegemiddelMerkevare = ConvertLegemiddelMerkevare(bestanddelLegemiddel.LegemiddelMerkevare),
						Legemiddelpakning = ConvertLegemiddelpakning(bestanddelLegemiddel.Legemiddelpakning),
						LegemiddelVirkestoff = ConvertLegemiddelVirkestoff(bestanddelLegemiddel.LegemiddelVirkestoff),
						MengdeBestanddel = bestanddelLegemiddel.Mengde == null ? new MengdeBestanddel{ Mengde = new Stds.PQ { U = strengthUnitNotSpecified.V, V = 0 } } : new MengdeBestanddel{ Mengde = bestanddelLegemiddel.Mengde }
					}).ToList()
					: null,
				BestanddelAnnet = legemiddelblanding.BestanddelAnnet != null && legemiddelblanding.BestanddelAnnet.Any()
					? legemiddelblanding.BestanddelAnnet.Select(bestanddelAnnet => new BestanddelAnnet
					{
						NavnFormStyrke = bestanddelAnnet.NavnFormStyrke,
						MengdeBestanddel = bestanddelAnnet.Mengde == null ? new MengdeBestanddel{ Mengde = new Stds.PQ { U = strengthUnitNotSpecified.V, V = 0 } } : new MengdeBestanddel{ Mengde = bestanddelAnnet.Mengde }
					}).ToList()
					: null
			};
		}

		/// <summary>
		/// Active-substance drug item: the same refund, substitution-group and administration
		/// mapping as the brand item, plus its sorted strength references, but without the
		/// brand-only fields such as Varenavn and ProduktInfo.
		/// </summary>
		private LegemiddelVirkestoff ConvertLegemiddelVirkestoff(DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelVirkestoff legemiddelVirkestoff)
		{
			// Returns null for an absent item, which is the normal result when a prescription or
			// mixture component holds another drug item kind.
			if (legemiddelVirkestoff == null)
			{
				return null;
			}

			// SortertVirkestoffMedStyrke keeps each entry's Sortering value and reference; the
			// list follows source order and is not reordered by Sortering. A null or empty source
			// list gives null.
			return new LegemiddelVirkestoff
			{
				Atc = legemiddelVirkestoff.Atc,
				NavnFormStyrke = legemiddelVirkestoff.NavnFormStyrke,
				Reseptgruppe = legemiddelVirkestoff.Reseptgruppe,
				LegemiddelformKort = legemiddelVirkestoff.LegemiddelformKort,
				RefVilkar = legemiddelVirkestoff.RefVilkar,
				Preparattype = legemiddelVirkestoff.Preparattype,
				TypeSoknadSlv = legemiddelVirkestoff.TypeSoknadSlv,
				Opioidsoknad = legemiddelVirkestoff.Opioidsoknad,
				// Bytter refusjonsgruppe til en liste
				Refusjon = legemiddelVirkestoff.Refusjon != null ? new System.Collections.Generic.List<Refusjon>{ new Refusjon
				{
					// The same four refund fields as in the other drug item converters.
					RefRefusjonsgruppe = legemiddelVirkestoff.Refusjon.RefRefusjonsgruppe,
					GyldigFraDato = legemiddelVirkestoff.Refusjon.GyldigFraDato,
					ForskrivesTilDato = legemiddelVirkestoff.Refusjon.ForskrivesTilDato,
					UtleveresTilDato = legemiddelVirkestoff.Refusjon.UtleveresTilDato
				}} : null,
				PakningByttegruppe = legemiddelVirkestoff.PakningByttegruppe == null ? null : new PakningByttegruppe
				{
					RefByttegruppe = legemiddelVirkestoff.PakningByttegruppe.RefByttegruppe,
					GyldigFraDato = legemiddelVirkestoff.PakningByttegruppe.GyldigFraDato,
					GyldigTilDato = legemiddelVirkestoff.PakningByttegruppe.GyldigTilDato
				},
				AdministreringLegemiddel = legemiddelVirkestoff.AdministreringLegemiddel == null ? null : new AdministreringLegemiddel
				{
					Blandingsveske = legemiddelVirkestoff.AdministreringLegemiddel.Blandingsveske,
					RefBlandingsveske = legemiddelVirkestoff.AdministreringLegemiddel.RefBlandingsveske,
					Administrasjonsvei = legemiddelVirkestoff.AdministreringLegemiddel.Administrasjonsvei,
					KanKnuses = legemiddelVirkestoff.AdministreringLegemiddel.KanKnuses,
					KanApnes = legemiddelVirkestoff.AdministreringLegemiddel.KanApnes,
					Bolus = legemiddelVirkestoff.AdministreringLegemiddel.Bolus,
					InjeksjonshastighetBolus = legemiddelVirkestoff.AdministreringLegemiddel.InjeksjonshastighetBolus,
					Deling = legemiddelVirkestoff.AdministreringLegemiddel.Deling,
					EnhetDosering = legemiddelVirkestoff.AdministreringLegemiddel.EnhetDosering,
					Kortdose = legemiddelVirkestoff.AdministreringLegemiddel.Kortdose,
					ForhandsregelInntak = legemiddelVirkestoff.AdministreringLegemiddel.ForhandsregelInntak
				},
				Id = legemiddelVirkestoff.Id,
				SortertVirkestoffMedStyrke = legemiddelVirkestoff.SortertVirkestoffMedStyrke != null && legemiddelVirkestoff.SortertVirkestoffMedStyrke.Any()
					? legemiddelVirkestoff.SortertVirkestoffMedStyrke.Select(sortertVirkestoffMedStyrke => new SortertVirkestoffMedStyrke
					{
						Sortering = sortertVirkestoffMedStyrke.Sortering,
						RefVirkestoffMedStyrke = sortertVirkestoffMedStyrke.RefVirkestoffMedStyrke
					}).ToList()
					: null
			};
		}

		/// <summary>
		/// Static, unlike most of the other conversions, so it cannot use the service locator.
		/// Collections that are null or empty in the source become null in the result.
		/// </summary>
		private static LegemiddelMerkevare ConvertLegemiddelMerkevare(DataModel.Forskrivning.DEPRECATED.V2010_04_01.LegemiddelMerkevare legemiddelMerkevare)
		{
			// Called from ConvertDocument for a root brand item, from ConvertForskrivning, and
			// from ConvertLegemiddelblanding once per mixture component.
			if (legemiddelMerkevare == null)
			{
				return null;
			}

			// The nested lists for strength references, prescription validity, excipients and
			// product text sections are rebuilt element by element in source order, and each
			// becomes null when empty. A text section without a Lenke keeps Lenke null, and
			// Refvirkestoff is passed through as it is.
			return new LegemiddelMerkevare
			{
				Atc = legemiddelMerkevare.Atc,
				NavnFormStyrke = legemiddelMerkevare.NavnFormStyrke,
				Reseptgruppe = legemiddelMerkevare.Reseptgruppe,
				LegemiddelformKort = legemiddelMerkevare.LegemiddelformKort,
				RefVilkar = legemiddelMerkevare.RefVilkar,
				Preparattype = legemiddelMerkevare.Preparattype,
				TypeSoknadSlv = legemiddelMerkevare.TypeSoknadSlv,
				Opioidsoknad = legemiddelMerkevare.Opioidsoknad,
				// Bytter refusjonsgruppe til en liste
				Refusjon = legemiddelMerkevare.Refusjon != null ? new System.Collections.Generic.List<Refusjon> { new Refusjon
				{
					// The refund fields are assigned in a different order than in
					// ConvertLegemiddelVirkestoff, but the same four fields are copied.
					ForskrivesTilDato = legemiddelMerkevare.Refusjon.ForskrivesTilDato,
					GyldigFraDato = legemiddelMerkevare.Refusjon.GyldigFraDato,
					RefRefusjonsgruppe = legemiddelMerkevare.Refusjon.RefRefusjonsgruppe,
					UtleveresTilDato = legemiddelMerkevare.Refusjon.UtleveresTilDato
				}} : null,
				PakningByttegruppe = legemiddelMerkevare.PakningByttegruppe == null ? null : new PakningByttegruppe
				{
					GyldigFraDato = legemiddelMerkevare.PakningByttegruppe.GyldigFraDato,
					GyldigTilDato = legemiddelMerkevare.PakningByttegruppe.GyldigTilDato,
					RefByttegruppe = legemiddelMerkevare.PakningByttegruppe.RefByttegruppe
				},
				AdministreringLegemiddel = legemiddelMerkevare.AdministreringLegemiddel == null ? null : new AdministreringLegemiddel
				{
					Blandingsveske = legemiddelMerkevare.AdministreringLegemiddel.Blandingsveske,
					RefBlandingsveske = legemiddelMerkevare.AdministreringLegemiddel.RefBlandingsveske,
					Administrasjonsvei = legemiddelMerkevare.AdministreringLegemiddel.Administrasjonsvei,
					KanKnuses = legemiddelMerkevare.AdministreringLegemiddel.KanKnuses,
					KanApnes = legemiddelMerkevare.AdministreringLegemiddel.KanApnes,
					Bolus = legemiddelMerkevare.AdministreringLegemiddel.Bolus,
					InjeksjonshastighetBolus = legemiddelMerkevare.AdministreringLegemiddel.InjeksjonshastighetBolus,
					Deling = legemiddelMerkevare.AdministreringLegemiddel.Deling,
					EnhetDosering = legemiddelMerkevare.AdministreringLegemiddel.EnhetDosering,
					Kortdose = legemiddelMerkevare.AdministreringLegemiddel.Kortdose,
					ForhandsregelInntak = legemiddelMerkevare.AdministreringLegemiddel.ForhandsregelInntak
				},
				Id = legemiddelMerkevare.Id,
				Varenavn = legemiddelMerkevare.Varenavn,
				LegemiddelformLang = legemiddelMerkevare.LegemiddelformLang,
				SortertVirkestoffMedStyrke = legemiddelMerkevare.SortertVirkestoffMedStyrke != null && legemiddelMerkevare.SortertVirkestoffMedStyrke.Any()
					? legemiddelMerkevare.SortertVirkestoffMedStyrke.Select(sortertVirkestoffMedStyrke => new SortertVirkestoffMedStyrke
					{
						Sortering = sortertVirkestoffMedStyrke.Sortering,
						RefVirkestoffMedStyrke = sortertVirkestoffMedStyrke.RefVirkestoffMedStyrke
					}).ToList()
					: null,
				Refvirkestoff = legemiddelMerkevare.Refvirkestoff,
				ProduktInfo = legemiddelMerkevare.ProduktInfo == null ? null : new ProduktInfo
				{
					Produsent = legemiddelMerkevare.ProduktInfo.Produsent,
					Referanseprodukt = legemiddelMerkevare.ProduktInfo.Referanseprodukt,
					Vaksinestandard = legemiddelMerkevare.ProduktInfo.Vaksinestandard,
					Varseltrekant = legemiddelMerkevare.ProduktInfo.Varseltrekant
				},
				Reseptgyldighet = legemiddelMerkevare.Reseptgyldighet != null && legemiddelMerkevare.Reseptgyldighet.Any()
					? legemiddelMerkevare.Reseptgyldighet.Select(reseptgyldighet => new Reseptgyldighet
					{
						Kjonn = reseptgyldighet.Kjonn,
						Varighet = reseptgyldighet.Varighet
					}).ToList()
					: null,
				Hjelpestoff = legemiddelMerkevare.Hjelpestoff != null && legemiddelMerkevare.Hjelpestoff.Any()
					? legemiddelMerkevare.Hjelpestoff.Select(hjelpestoff => new Hjelpestoff
					{
						Navn = hjelpestoff.Navn
					}).ToList()
					: null,
				Preparatomtaleavsnitt = legemiddelMerkevare.Preparatomtaleavsnitt != null && legemiddelMerkevare.Preparatomtaleavsnitt.Any()
					? legemiddelMerkevare.Preparatomtaleavsnitt.Select(preparatomtaleavsnitt => new Preparatomtaleavsnitt
					{
						Avsnittoverskrift = preparatomtaleavsnitt.Avsnittoverskrift,
						Lenke = preparatomtaleavsnitt.Lenke == null ? null : new Lenke
						{
							Beskrivelse = preparatomtaleavsnitt.Lenke.Beskrivelse,
							Www = preparatomtaleavsnitt.Lenke.Www
						}
					}).ToList()
					: null
			};
		}

		/// <summary>
		/// The single refund becomes a list, as in the other drug item conversions. The price,
		/// package info and product text lists become null when they are null or empty.
		/// </summary>
		private Legemiddelpakning ConvertLegemiddelpakning(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Legemiddelpakning legemiddelpakning)
		{
			// Called for a root package, for the package in a Forskrivning and for the package in
			// each mixture component.
			if (legemiddelpakning == null)
			{
				return null;
			}
			// Varenr, Ean and IkkeKonservering are copied directly, and each list is rebuilt in
			// source order. For example, a package with one PrisVare and an empty Pakningsinfo
			// list converts to a one-entry PrisVare list and Pakningsinfo null. Markedsforingsinfo
			// is copied only when present.
			return new Legemiddelpakning
			{
				Atc = legemiddelpakning.Atc,
				NavnFormStyrke = legemiddelpakning.NavnFormStyrke,
				Reseptgruppe = legemiddelpakning.Reseptgruppe,
				LegemiddelformKort = legemiddelpakning.LegemiddelformKort,
				RefVilkar = legemiddelpakning.RefVilkar,
				Preparattype = legemiddelpakning.Preparattype,
				TypeSoknadSlv = legemiddelpakning.TypeSoknadSlv,
				Opioidsoknad = legemiddelpakning.Opioidsoknad,
				// Bytter refusjonsgruppe til en liste
				Refusjon = legemiddelpakning.Refusjon != null ? new System.Collections.Generic.List<Refusjon> { new Refusjon
				{
					// Same refund mapping as the other drug item converters, wrapped in a
					// one-element list.
					ForskrivesTilDato = legemiddelpakning.Refusjon.ForskrivesTilDato,
					GyldigFraDato = legemiddelpakning.Refusjon.GyldigFraDato,
					RefRefusjonsgruppe = legemiddelpakning.Refusjon.RefRefusjonsgruppe,
					UtleveresTilDato = legemiddelpakning.Refusjon.UtleveresTilDato
				}} : null,
				PakningByttegruppe = legemiddelpakning.PakningByttegruppe == null ? null : new PakningByttegruppe
				{
					GyldigFraDato = legemiddelpakning.PakningByttegruppe.GyldigFraDato,
					GyldigTilDato = legemiddelpakning.PakningByttegruppe.GyldigTilDato,
					RefByttegruppe = legemiddelpakning.PakningByttegruppe.RefByttegruppe
				},
				AdministreringLegemiddel = legemiddelpakning.AdministreringLegemiddel == null ? null : new AdministreringLegemiddel
				{
					Blandingsveske = legemiddelpakning.AdministreringLegemiddel.Blandingsveske,
					RefBlandingsveske = legemiddelpakning.AdministreringLegemiddel.RefBlandingsveske,
					Administrasjonsvei = legemiddelpakning.AdministreringLegemiddel.Administrasjonsvei,
					KanKnuses = legemiddelpakning.AdministreringLegemiddel.KanKnuses,
					KanApnes = legemiddelpakning.AdministreringLegemiddel.KanApnes,
					Bolus = legemiddelpakning.AdministreringLegemiddel.Bolus,
					InjeksjonshastighetBolus = legemiddelpakning.AdministreringLegemiddel.InjeksjonshastighetBolus,
					Deling = legemiddelpakning.AdministreringLegemiddel.Deling,
					EnhetDosering = legemiddelpakning.AdministreringLegemiddel.EnhetDosering,
					Kortdose = legemiddelpakning.AdministreringLegemiddel.Kortdose,
					ForhandsregelInntak = legemiddelpakning.AdministreringLegemiddel.ForhandsregelInntak
				},
				Varenr = legemiddelpakning.Varenr,
				Ean = legemiddelpakning.Ean,
				IkkeKonservering = legemiddelpakning.IkkeKonservering,
				Pakningsinfo = legemiddelpakning.Pakningsinfo != null && legemiddelpakning.Pakningsinfo.Any()
					? legemiddelpakning.Pakningsinfo.Select(pakningsinfo => new Pakningsinfo
					{
						Antall = pakningsinfo.Antall,
						EnhetPakning = pakningsinfo.EnhetPakning,
						Mengde = pakningsinfo.Mengde,
						Multippel = pakningsinfo.Multippel,
						Pakningsstr = pakningsinfo.Pakningsstr,
						Pakningstype = pakningsinfo.Pakningstype,
						RefLegemiddelMerkevare = pakningsinfo.RefLegemiddelMerkevare
					}).ToList()
					: null,
				PakningsinfoResept = legemiddelpakning.PakningsinfoResept != null && legemiddelpakning.PakningsinfoResept.Any()
					? legemiddelpakning.PakningsinfoResept.Select(pakningsinfoResept => new PakningsinfoResept
					{
						EnhetPakning = pakningsinfoResept.EnhetPakning,
						Pakningsstr = pakningsinfoResept.Pakningsstr,
						Varenavn = pakningsinfoResept.Varenavn
					}).ToList()
					: null,
				PrisVare = legemiddelpakning.PrisVare != null && legemiddelpakning.PrisVare.Any()
					? legemiddelpakning.PrisVare.Select(prisVare => new PrisVare
					{
						GyldigFraDato = prisVare.GyldigFraDato,
						GyldigTilDato = prisVare.GyldigTilDato,
						Pris = prisVare.Pris,
						Type = prisVare.Type
					}).ToList()
					: null,
				Markedsforingsinfo = legemiddelpakning.Markedsforingsinfo == null ? null : new Markedsforingsinfo
				{
					AvregDato = legemiddelpakning.Markedsforingsinfo.AvregDato,
					Markedsforingsdato = legemiddelpakning.Markedsforingsinfo.Markedsforingsdato,
					MidlUtgattDato = legemiddelpakning.Markedsforingsinfo.MidlUtgattDato,
					VarenrUtgaende = legemiddelpakning.Markedsforingsinfo.VarenrUtgaende
				},
				Preparatomtaleavsnitt = legemiddelpakning.Preparatomtaleavsnitt != null && legemiddelpakning.Preparatomtaleavsnitt.Any()
					? legemiddelpakning.Preparatomtaleavsnitt.Select(preparatomtaleavsnitt => new Preparatomtaleavsnitt
					{
						Avsnittoverskrift = preparatomtaleavsnitt.Avsnittoverskrift,
						Lenke = preparatomtaleavsnitt.Lenke == null ? null : new Lenke
						{
							Beskrivelse = preparatomtaleavsnitt.Lenke.Beskrivelse,
							Www = preparatomtaleavsnitt.Lenke.Www
						}
					}).ToList()
					: null
			};
		}

		/// <summary>
		/// Breast prostheses, nutrition products and medical supplies share the same product,
		/// supplier, price and refund mapping. A change to one of these three blocks should be
		/// copied to the other two.
		/// </summary>
		private Brystprotese ConvertBrystprotese(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Brystprotese document)
		{
			// Unlike the drug item converters, the refund here stays a single Refusjon object and
			// is not wrapped in a list.
			if (document == null)
			{
				return null;
			}
			// PrisVare is tested only for null: a null list stays null, an empty list gives an
			// empty list, and each price keeps its dates, amount and Type in source order. This
			// differs from the drug item converters, which turn empty lists into null.
			return new Brystprotese
			{
				Nr = document.Nr,
				Navn = document.Navn,
				ProduktInfoVare = document.ProduktInfoVare == null ? null : new ProduktInfoVare
				{
					AntPerPakning = document.ProduktInfoVare.AntPerPakning,
					EnhetStorrelse = document.ProduktInfoVare.EnhetStorrelse,
					ProduktNr = document.ProduktInfoVare.ProduktNr,
					RefVilkar = document.ProduktInfoVare.RefVilkar,
					TillattMerMakspris = document.ProduktInfoVare.TillattMerMakspris,
					Volum = document.ProduktInfoVare.Volum
				},
				Leverandor = document.Leverandor == null ? null : new Leverandor
				{
					Adresse = document.Leverandor.Adresse,
					Navn = document.Leverandor.Navn,
					Telefon = document.Leverandor.Telefon
				},
				PrisVare = document.PrisVare != null ? document.PrisVare.Select(prisVare => new PrisVare
				{
					GyldigFraDato = prisVare.GyldigFraDato,
					GyldigTilDato = prisVare.GyldigTilDato,
					Pris = prisVare.Pris,
					Type = prisVare.Type
				}).ToList() : null,
				Refusjon = document.Refusjon == null ? null : new Refusjon
				{
					ForskrivesTilDato = document.Refusjon.ForskrivesTilDato,
					GyldigFraDato = document.Refusjon.GyldigFraDato,
					RefRefusjonsgruppe = document.Refusjon.RefRefusjonsgruppe,
					UtleveresTilDato = document.Refusjon.UtleveresTilDato
				}
			};
		}

		/// <summary>
		/// Nutrition product: the shared product mapping plus StyrkeFormStoff with its form,
		/// substance and strength copied when present.
		/// </summary>
		private Naringsmiddel ConvertNaringsmiddel(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Naringsmiddel document)
		{
			if (document == null)
			{
				return null;
			}
			// As in ConvertBrystprotese, an empty PrisVare list stays an empty list rather than
			// becoming null, and the refund stays a single object.
			return new Naringsmiddel
			{
				Nr = document.Nr,
				Navn = document.Navn,
				ProduktInfoVare = document.ProduktInfoVare == null ? null : new ProduktInfoVare
				{
					AntPerPakning = document.ProduktInfoVare.AntPerPakning,
					EnhetStorrelse = document.ProduktInfoVare.EnhetStorrelse,
					ProduktNr = document.ProduktInfoVare.ProduktNr,
					RefVilkar = document.ProduktInfoVare.RefVilkar,
					TillattMerMakspris = document.ProduktInfoVare.TillattMerMakspris,
					Volum = document.ProduktInfoVare.Volum
				},
				Leverandor = document.Leverandor == null ? null : new Leverandor
				{
					Adresse = document.Leverandor.Adresse,
					Navn = document.Leverandor.Navn,
					Telefon = document.Leverandor.Telefon
				},
				PrisVare = document.PrisVare != null ? document.PrisVare.Select(prisVare => new PrisVare
				{
					GyldigFraDato = prisVare.GyldigFraDato,
					GyldigTilDato = prisVare.GyldigTilDato,
					Pris = prisVare.Pris,
					Type = prisVare.Type
				}).ToList() : null,
				Refusjon = document.Refusjon == null ? null : new Refusjon
				{
					ForskrivesTilDato = document.Refusjon.ForskrivesTilDato,
					GyldigFraDato = document.Refusjon.GyldigFraDato,
					RefRefusjonsgruppe = document.Refusjon.RefRefusjonsgruppe,
					UtleveresTilDato = document.Refusjon.UtleveresTilDato
				},
				StyrkeFormStoff = document.StyrkeFormStoff == null ? null : new StyrkeFormStoff
				{
					Form = document.StyrkeFormStoff.Form,
					Stoff = document.StyrkeFormStoff.Stoff,
					Styrke = document.StyrkeFormStoff.Styrke
				}
			};
		}

		/// <summary>
		/// Medical supply: the shared product mapping plus the material component list.
		/// </summary>
		private MedForbMatr ConvertMedForbMatr(DataModel.Forskrivning.DEPRECATED.V2010_04_01.MedForbMatr document)
		{
			if (document == null)
			{
				return null;
			}
			// The new component type is written out in full because the alias at the top of the
			// file binds BestanddelMatr to the older type. A null material list stays null, an
			// empty one stays empty, and each material keeps its Materiale and Navn.
			return new MedForbMatr
			{
				Nr = document.Nr,
				Navn = document.Navn,
				ProduktInfoVare = document.ProduktInfoVare == null ? null : new ProduktInfoVare
				{
					AntPerPakning = document.ProduktInfoVare.AntPerPakning,
					EnhetStorrelse = document.ProduktInfoVare.EnhetStorrelse,
					ProduktNr = document.ProduktInfoVare.ProduktNr,
					RefVilkar = document.ProduktInfoVare.RefVilkar,
					TillattMerMakspris = document.ProduktInfoVare.TillattMerMakspris,
					Volum = document.ProduktInfoVare.Volum
				},
				Leverandor = document.Leverandor == null ? null : new Leverandor
				{
					Adresse = document.Leverandor.Adresse,
					Navn = document.Leverandor.Navn,
					Telefon = document.Leverandor.Telefon
				},
				PrisVare = document.PrisVare != null ? document.PrisVare.Select(prisVare => new PrisVare
				{
					GyldigFraDato = prisVare.GyldigFraDato,
					GyldigTilDato = prisVare.GyldigTilDato,
					Pris = prisVare.Pris,
					Type = prisVare.Type
				}).ToList() : null,
				Refusjon = document.Refusjon == null ? null : new Refusjon
				{
					ForskrivesTilDato = document.Refusjon.ForskrivesTilDato,
					GyldigFraDato = document.Refusjon.GyldigFraDato,
					RefRefusjonsgruppe = document.Refusjon.RefRefusjonsgruppe,
					UtleveresTilDato = document.Refusjon.UtleveresTilDato
				},
				BestanddelMatr = document.BestanddelMatr != null ? document.BestanddelMatr.Select(bestanddelMatr => new DataModel.Forskrivning.V2013_10_08.BestanddelMatr
				{
					Materiale = bestanddelMatr.Materiale,
					Navn = bestanddelMatr.Navn
				}).ToList() : null
			};
		}

		/// <summary>
		/// The older Administrering element becomes AdministreringForskrivning in the newer schema,
		/// with its four fields copied one for one.
		/// </summary>
		private static AdministreringForskrivning ConvertAdministrering(DataModel.Forskrivning.DEPRECATED.V2010_04_01.Administrering administrering)
		{
			// Static and free of shared state; it is reached only through ConvertForskrivning,
			// since no root branch converts an administration element on its own.
			if (administrering == null)
			{
				// An absent administration block leaves AdministreringForskrivning null in the
				// converted prescription.
				return null;
			}

			return new AdministreringForskrivning
			{
				AdmVed = administrering.AdmVed,
				AdmMate = administrering.AdmMate,
				AdmEtterSkjema = administrering.AdmEtterSkjema,
				AdmSkjema = administrering.AdmSkjema
			};
		}
	}
}
