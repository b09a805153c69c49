/*
 * Defines fixed code lists for prescription and user messages. They cover organisation ID types,
 * health-professional types, telecom kinds, EØS documentation types, medicine-use modes,
 * prescription and item types, patient roles, discontinuation reasons, system states, user types
 * and statuses, and mailbox senders and subjects. Every code is a property that builds a new
 * CodedString or CodedValue on each read, so a caller can change the object it gets without
 * touching shared data. Lookups match on the V field, and when nothing matches, each FromValue
 * here returns a new object holding the raw value, though some return null first for a null or
 * empty value. The health-professional and telecom lists are sorted by display name once, in
 * static constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using CS = FM.Common.DataModel.MsgHead.V2006_05_24.CS;

namespace FM.Common.DataModel
{
	public partial class CodingSystems : ICodingSystems
	{
		public static partial class IdTypesForOrganizations
		{
			/// <summary>
			/// Each organisation ID type pairs its code with the Oid coding system declared in
			/// another part of this partial class, so V and S together identify the type.
			/// </summary>
			public static CodedValue Sys => new CodedValue() { V = "SYS", S = Oid, DN = "SYSVAK institusjonsnummer" };
			public static CodedValue Apo => new CodedValue() { V = "APO", S = Oid, DN = "Apotekets identifikasjonsnummer" };
			public static CodedValue Ako => new CodedValue() { V = "AKO", S = Oid, DN = "Apotekets konsesjonsnummer" };
			public static CodedValue Lin => new CodedValue() { V = "LIN", S = Oid, DN = "Lokal identifikator for institusjoner" };
			public static CodedValue Lav => new CodedValue() { V = "LAV", S = Oid, DN = "Lokal identifikator for avdelinger" };
			public static CodedValue Lok => new CodedValue() { V = "LOK", S = Oid , DN = "Lokal identifikator uten nærmere angivelse" };

			/// <summary>
			/// Returns a copy of allValues, so callers can add or remove entries without changing
			/// the list that IsKnown checks.
			/// </summary>
			public static List<CodedValue> All => new List<CodedValue>(allValues);

			/// <summary>
			/// Returns the Id of the first ident whose TypeId.V equals the requested type's V. It
			/// returns an empty string, never null, when the type is unknown, idents is null, or no
			/// ident matches. For example, idents with TypeId V "LIN" and Id "42", asked for Lin,
			/// give "42"; asked for Apo, they give "".
			/// </summary>
			public static string GetIdValueOrEmpty(IEnumerable<Ident> idents, CodedValue idTypeForOrganization)
			{
				// The type must be non-null and listed in All. Otherwise the lookup is skipped, so
				// an unrecognised or null type never matches idents by chance.
				if (!IsKnown(idTypeForOrganization))
					return string.Empty;
				// Null idents and null TypeId entries are stepped over by the null-conditional
				// operators instead of throwing. Only V is compared, so an ident whose S differs
				// still matches.
				return idents?.FirstOrDefault(x => x?.TypeId?.V == idTypeForOrganization.V)?.Id ?? string.Empty;
			}

			/// <summary>
			/// Membership is tested by V alone, because All builds fresh objects and reference
			/// equality would never hold.
			/// </summary>
			private static bool IsKnown(ICodedValue idTypeForOrganization) => idTypeForOrganization != null && All.Any(x => x.V == idTypeForOrganization.V);
		}

		public static class TypeHealthcareProfessional
		{
			/// <summary>
			/// Coding-system identifier for this list. The CodedString values below do not carry it
			/// in an S field.
			/// </summary>
			public const string Oid = "2.16.578.1.12.4.1.1.9060";

			public static CodedString Ambulansearbeider => new CodedString() { V = "AA", DN = "Ambulansearbeider" };
			public static CodedString Apotektekniker => new CodedString() { V = "AT", DN = "Apotektekniker" };
			public static CodedString Audiograf => new CodedString() { V = "AU", DN = "Audiograf" };
			public static CodedString Bioingeniør => new CodedString() { V = "BI", DN = "Bioingeniør" };
			public static CodedString Ergoterapeut => new CodedString() { V = "ET", DN = "Ergoterapeut" };
			public static CodedString Provisorfarmasøyt => new CodedString() { V = "FA1", DN = "Provisorfarmasøyt" }; 
			public static CodedString Reseptarfarmasøyt => new CodedString() { V = "FA2", DN = "Reseptarfarmasøyt" };
			public static CodedString Fiskehelsebiolog => new CodedString() { V = "FB", DN = "Fiskehelsebiolog" }; 
			public static CodedString Fotterapeut => new CodedString() { V = "FO", DN = "Fotterapeut" }; 
			public static CodedString Fysioterapeut => new CodedString() { V = "FT", DN = "Fysioterapeut" }; 
			public static CodedString Helsesekretær => new CodedString() { V = "HE", DN = "Helsesekretær" }; 
			public static CodedString Helsefagarbeider => new CodedString() { V = "HF", DN = "Helsefagarbeider" }; 
			public static CodedString Hjelpepleier => new CodedString() { V = "HP", DN = "Hjelpepleier" }; 
			public static CodedString Jordmor => new CodedString() { V = "JO", DN = "Jordmor" }; 
			public static CodedString KliniskErnæringsFysiolog => new CodedString() { V = "KE", DN = "Klinisk ernæringsfysiolog" }; 
			public static CodedString Kiropraktor => new CodedString() { V = "KI", DN = "Kiropraktor" };
			public static CodedString Lege => new CodedString() { V = "LE", DN = "Lege" }; 
			public static CodedString Naprapat => new CodedString() { V = "NP", DN = "Naprapat" }; 
			public static CodedString Omsorgsarbeider => new CodedString() { V = "OA", DN = "Omsorgsarbeider" }; 
			public static CodedString Ortopedingeniør => new CodedString() { V = "OI", DN = "Ortopedingeniør" }; 
			public static CodedString Optiker => new CodedString() { V = "OP", DN = "Optiker" };
			public static CodedString Ortoptist => new CodedString() { V = "OR", DN = "Ortoptist" }; 
			public static CodedString Osteopat => new CodedString() { V = "OS", DN = "Osteopat" }; 
			public static CodedString Perfusjonist => new CodedString() { V = "PE", DN = "Perfusjonist" };
			public static CodedString Paramedisiner => new CodedString() { V = "PM", DN = "Paramedisiner" }; 
			public static CodedString Psykolog => new CodedString() { V = "PS", DN = "Psykolog" }; 
			public static CodedString Radiograf => new CodedString() { V = "RA", DN = "Radiograf" }; 
			public static CodedString Sykepleier => new CodedString() { V = "SP", DN = "Sykepleier" }; 
			public static CodedString Tannhelsesekretær => new CodedString() { V = "TH", DN = "Tannhelsesekretær" }; 
			public static CodedString Tannlege => new CodedString() { V = "TL", DN = "Tannlege" }; 
			public static CodedString Tannpleier => new CodedString() { V = "TP", DN = "Tannpleier" }; 
			public static CodedString Tanntekniker => new CodedString() { V = "TT", DN = "Tanntekniker" }; 
			public static CodedString Veterinær => new CodedString() { V = "VE", DN = "Veterinær" }; 
			public static CodedString Vernepleier => new CodedString() { V = "VP", DN = "Vernepleier" }; 
			public static CodedString Ukjent => new CodedString() { V = "XX", DN = "Ukjent/uspesifisert*/" };

			/// <summary>
			/// Declared apart from the block above but still included in allValues, so it is sorted
			/// in with the rest by display name.
			/// </summary>
			public static CodedString Manuellterapeut => new CodedString { V="MT", DN="Manuellterapeut"};

			/// <summary>
			/// The field initializer runs before the static constructor, so the list is already
			/// filled when the constructor sorts it. The entries are snapshots taken from the
			/// properties at that moment.
			/// </summary>
			private static readonly List<CodedString> allValues = new List<CodedString>
			{
				Ambulansearbeider, Apotektekniker, Audiograf, Bioingeniør, Ergoterapeut,
				Provisorfarmasøyt, Reseptarfarmasøyt, Fiskehelsebiolog, Fotterapeut, Fysioterapeut, Helsesekretær, Helsefagarbeider, Hjelpepleier, Jordmor, KliniskErnæringsFysiolog, Kiropraktor, Lege,
				Naprapat, Omsorgsarbeider, Ortopedingeniør, Optiker, Ortoptist, Osteopat, Perfusjonist, Paramedisiner, Psykolog, Radiograf, Sykepleier, Tannhelsesekretær, 
				Tannlege, Tannpleier, Tanntekniker, Veterinær, Vernepleier, Ukjent, Manuellterapeut
			};

			/// <summary>
			/// Returns a copy of the sorted list, so callers cannot reorder or change the master
			/// list.
			/// </summary>
			public static List<CodedString> All => new List<CodedString>(allValues);

			/// <summary>
			/// Sorting here happens once, the first time the class is used. After that, All hands
			/// out entries in display-name order rather than declaration order.
			/// </summary>
			static TypeHealthcareProfessional()
			{
				allValues.Sort(CodedString.CompareByDn);
			}

			/// <summary>
			/// Finds the entry whose V equals value. If none is found, it builds a CS with that V
			/// and the UnknownCode display name, so the result is not null even for a null or
			/// unknown value. For example, "LE" yields DN "Lege", and "ZZ" yields V "ZZ" with
			/// UnknownCode. The result is cast to CS.
			/// </summary>
			public static CS FromValue(string value)
			{
				var cs = All.Where(item => item.V == value).FirstOrDefault() ?? new CS { V = value, DN = UnknownCode };
				return (CS)cs;
			}

			/// <summary>
			/// Returns null when the input or its V is null or empty. Otherwise it returns a fresh
			/// lookup through FromValue, so the DN comes from the list, not from the input. An
			/// unknown V still yields an object, marked with UnknownCode.
			/// </summary>
			public static CS GetValidOrNull(CS typeHealthcareProfessional)
			{
				if (string.IsNullOrEmpty(typeHealthcareProfessional?.V))
					return null;

				return FromValue(typeHealthcareProfessional.V);
			}

			/// <summary>
			/// Maps four profession codes to role names: "TL" to Dentist, "LE" to Doctor, "SP" to
			/// Helsesoster and "JO" to Midwife. Any other code, including null, falls back to
			/// "Doctor". The role names match the names of UserType members.
			/// </summary>
			public static string GetUserRoleFromTypeHealthcareProfessional(string healtcareProfessionalType)
			{
				if (healtcareProfessionalType == Tannlege.V)
				{
					return "Dentist";
				}

				if (healtcareProfessionalType == Lege.V)
				{
					return "Doctor";
				}

				if (healtcareProfessionalType == Sykepleier.V)
				{
					// A nurse code maps to "Helsesoster" and never to "Nurse", even though the
					// reverse method accepts both.
					return "Helsesoster";
				}

				if (healtcareProfessionalType == Jordmor.V)
				{
					return "Midwife";
				}

				// The fallback covers every other profession. For example, "AA" gives "Doctor",
				// which maps back to "LE", so the round trip does not return the original code.
				return "Doctor";
			}

			/// <summary>
			/// Reverse of the method above. Both "Helsesoster" and "Nurse" map to "SP", and any
			/// unrecognised or null role falls back to the "LE" code.
			/// </summary>
			public static string GetTypeHealthcareProfessionalFromUserRole(string userRole)
			{
				switch (userRole)
				{
					case "Dentist": return Tannlege.V;
					case "Doctor": return Lege.V;
					case "Helsesoster":
					case "Nurse": return Sykepleier.V;
					case "Midwife": return Jordmor.V;
					default: return Lege.V;
				}
			}
		}

		public static class TeleCom
		{
			/// <summary>
			/// Coding-system identifier for telecom kinds. The values below do not carry it in an S
			/// field.
			/// </summary>
			public const string OID = "2.16.578.1.12.4.1.1.9061";

			public static CodedString AS => new CodedString() { V = "AS", DN = "Telefonsvarer" };
			public static CodedString EC => new CodedString() { V = "EC", DN = "Nødnummer" };
			public static CodedString F => new CodedString() { V = "F", DN = "Fax" };
			public static CodedString H => new CodedString() { V = "H", DN = "Hjemme eller ukjent" };
			public static CodedString HP => new CodedString() { V = "HP", DN = "Hovedtelefon" };
			public static CodedString HV => new CodedString() { V = "HV", DN = "Ferietelefon" };
			public static CodedString MC => new CodedString() { V = "MC", DN = "Mobiltelefon" };
			public static CodedString PG => new CodedString() { V = "PG", DN = "Personsøker" };
			public static CodedString WC => new CodedString() { V = "WC", DN = "Arbeidsplass, sentralbord" };
			public static CodedString WD => new CodedString() { V = "WD", DN = "Arbeidsplass, direktenummer" };
			public static CodedString WP => new CodedString() { V = "WP", DN = "Arbeidsplass" };

			/// <summary>
			/// Strips a leading scheme such as "tel:" from a telecom string. Only the first colon
			/// is considered, and the text before it is removed only if it contains no digit. For
			/// example, "tel:12345678" becomes "12345678", "12:30" stays unchanged, and "tel:a:b"
			/// becomes "a:b". telecomValue must not be null, since IndexOf is called on it
			/// directly.
			/// </summary>
			public static string GetValueOnly(string telecomValue)
			{
				var result = telecomValue;
				var colonPosition = telecomValue.IndexOf(":");
				if (colonPosition > -1)
				{
					var allNumbersBeforeColon = true;
					for (var i = 0; i < colonPosition; i++)
					{
						// Once any character before the colon is a digit, the flag stays false for
						// the rest of the loop, so the prefix is kept.
						allNumbersBeforeColon = allNumbersBeforeColon && !char.IsNumber(telecomValue[i]);
					}
					if(allNumbersBeforeColon)
						result = telecomValue.Substring(colonPosition + 1);
				}

				return result;
			}

			/// <summary>
			/// Unlike the other lists, this property returns the stored list itself rather than a
			/// copy, so a caller that changes it changes what FromValue searches.
			/// </summary>
			public static List<CodedString> All { get; private set; } = new List<CodedString>
			{
				AS, EC, F, H, HP, HV, MC, PG, WC, WD, WP
			};

			/// <summary>
			/// Sorts the stored list in place by display name the first time the class is used, so
			/// later readers of All see it in display-name order.
			/// </summary>
			static TeleCom()
			{
				All.Sort(CodedString.CompareByDn);
			}

			/// <summary>
			/// Returns the matching entry by V, or a new CS with the given V and the UnknownCode
			/// display name. The matched entry is the stored object itself, because All is not
			/// copied here.
			/// </summary>
			public static CS FromValue(string value)
			{
				var cs = All.Where(item => item.V == value).FirstOrDefault() ?? new CS { V = value, DN = UnknownCode };
				return (CS)cs;
			}
		}

		public static class EosDocumetnationType
		{
			public const string OID = "2.16.578.1.12.4.1.1.7416";

			public static CodedString A => new CodedString() { V = "A", DN = "Pasient har forevist gyldig dokumentasjon for arbeidstillatelse i Norge" };

			public static CodedString E112 => new CodedString() { V = "E112", DN = "EØS-blankett E112" };

			public static CodedString E123 => new CodedString() { V = "E123", DN = "EØS-blankett E123" };

			public static CodedString PASS => new CodedString() { V = "PASS", DN = "Pass" };

			public static CodedString EHIC => new CodedString() { V = "EHIC", DN = "Helsetrygdkort (European Health Insurance Card)/EØS-kort" };

			public static CodedString HAST => new CodedString() { V = "HAST", DN = "Hasteblankett (hasteblankett benyttes som erstatning for EØS-kort)" };

			/// <summary>
			/// Kept in declaration order. The setter is private, but the list object is shared and
			/// can be changed by any caller through Add or Remove.
			/// </summary>
			public static List<CodedString> All { get; private set; } = new List<CodedString>
			{
				A, E112, E123, PASS, EHIC, HAST
			};
		}

		public static class Legemiddelbruk
		{
			/// <summary>
			/// One-letter codes used as an alternative form of the numeric V codes below.
			/// NaeringsmiddelVitaminer has no letter.
			/// </summary>
			public const string FastFirstLetter = "F";
			public const string KurFirstLetter = "K";
			public const string VedBehovFirstLetter = "B";
			public const string VaksineFirstLetter = "V";

			public static CodedString Fast => new CodedString() { V = "1", DN = "Fast" };
			public static CodedString Kur => new CodedString() { V = "2", DN = "Kur" };
			public static CodedString VedBehov => new CodedString() { V = "3", DN = "Ved behov" };
			public static CodedString Vaksine => new CodedString() { V = "4", DN = "Vaksine" };
			public static CodedString NaeringsmiddelVitaminer => new CodedString() { V = "5", DN = "Næringsmiddel/vitaminer" };

			/// <summary>
			/// Maps a use mode to its letter by comparing with the == operator against freshly
			/// built instances. The result therefore depends on how CodedString defines ==. Any
			/// unmatched input, including NaeringsmiddelVitaminer and null, gives an empty string.
			/// </summary>
			public static string GetFirstLetter(CodedString bruk)
			{
				if (bruk == Fast)
					return FastFirstLetter;
				if (bruk == Kur)
					return KurFirstLetter;
				if (bruk == VedBehov)
					return VedBehovFirstLetter;
				if (bruk == Vaksine)
					return VaksineFirstLetter;

				return string.Empty;
			}

			/// <summary>
			/// Reverse of GetFirstLetter. "F", "K", "B" and "V" map to the four modes, and anything
			/// else returns null. NaeringsmiddelVitaminer can never come back from here.
			/// </summary>
			public static CodedString GetBruk(string firstLetter)
			{
				if (firstLetter == FastFirstLetter)
					return Fast;
				if (firstLetter == KurFirstLetter)
					return Kur;
				if (firstLetter == VedBehovFirstLetter)
					return VedBehov;
				if (firstLetter == VaksineFirstLetter)
					return Vaksine;

				return null;
			}

			/// <summary>
			/// Builds a new list on every read, in declaration order, so callers may change it
			/// freely.
			/// </summary>
			public static List<CodedString> All
			{
				get
				{
					var allModes = new List<CodedString>
					{
						Fast, Kur, VedBehov, Vaksine, NaeringsmiddelVitaminer
					};
					return allModes;
				}
			}
		}

		public static class PrescriptionType
		{
			public static CodedString ElectronicPrescription => new CodedString() { V = "eRp", DN = "eResept" };
			public static CodedString FaxPrescription => new CodedString() { V = "fRp", DN = "Fax resept" };
			public static CodedString PrintoutPrescription => new CodedString() { V = "uRp", DN = "Utskrift" };
			public static CodedString PhonePrescription => new CodedString() { V = "tRp", DN = "Telefonresept" };
			public static CodedString RegistrationOnly => new CodedString() { V = "Reg", DN = "Registrering" };
			public static CodedString ImportedPrescription => new CodedString() { V = "iRp", DN = "Importert resept" };
			public static CodedString ElectronicOrPrintoutPrescription => new CodedString() { V = "eRp/uRp", DN = "eResept/Utskrift" };
			public static CodedString ImportedRegistration => new CodedString() { V = "iReg", DN = "Importert registrering" };

			/// <summary>
			/// Fixed list searched by FromValue. ImportedRegistration is not in it, so
			/// FromValue("iReg") returns a new object with V "iReg" and no display name.
			/// </summary>
			public static readonly IList<CodedString> All = new List<CodedString>
			{
				ElectronicPrescription,
				FaxPrescription,
				PrintoutPrescription,
				PhonePrescription,
				RegistrationOnly,
				ImportedPrescription,
				ElectronicOrPrintoutPrescription
			};

			/// <summary>
			/// Returns the listed entry whose V equals value, or a new CodedString carrying only
			/// that V, with DN left unset. The result is never null.
			/// </summary>
			public static CodedString FromValue(string value)
			{
				var cs = All.Where(item => item.V == value).FirstOrDefault() ?? new CodedString() { V = value };
				return cs;
			}

			/// <summary>
			/// True only when the value is exactly "uRp", "fRp" or "tRp". "eRp/uRp" and unknown
			/// codes give false, because V is compared whole.
			/// </summary>
			public static bool IsPrintedType(string value)
			{
				var prescriptionType = FromValue(value);
				return prescriptionType.V == PrintoutPrescription.V || prescriptionType.V == FaxPrescription.V || prescriptionType.V == PhonePrescription.V;
			}

			public static bool IsRegistration(CodedString vibItemPrescriptionType, string importedRegStatus)
			{
				// && binds tighter than ||. The result is true when importedRegStatus equals
				// "iReg", or when the type is non-null and equal by == to RegistrationOnly or
				// ImportedRegistration. Those comparisons depend on CodedString's == operator,
				// because each property builds a new object.
				return importedRegStatus == ImportedRegistration.V || vibItemPrescriptionType != null && (vibItemPrescriptionType == RegistrationOnly || vibItemPrescriptionType == ImportedRegistration);
			}
		}

		public static class SvarSamtykkeSvar
		{
			/// <summary>
			/// Reply codes: "1" means the request was registered and "2" means it was rejected.
			/// </summary>
			public static CodedString Registered => new CodedString { V = "1", DN = "Registrert" };
			public static CodedString Rejected => new CodedString { V = "2", DN = "Avvist" };
		}

		public static class RoleToPatientM25
		{
			public static CodedString Pharmacist
			{
				get
				{
					return new CodedString
					{
						V = "A",
						DN = "Ansvarlig farmasøyt"
					};
				}
			}

			public static CodedString Fastlege
			{
				get
				{
					return new CodedString
					{
						V = "F",
						DN = "Fastlege"
					};
				}
			}

			public static CodedString PloContact
			{
				get
				{
					return new CodedString
					{
						V = "P",
						DN = "PLO-kontakt"
					};
				}
			}

			public static CodedString MultidoseDoctor
			{
				get
				{
					return new CodedString
					{
						V="M",
						DN="Multidoseansvarlig lege"
					};
				}
			}
			
			public static CodedString LibAnsvarligDoctor
			{
				get
				{
					return new CodedString
					{
						V="L",
						DN="LIB-ansvarlig lege"
					};
				}
			}

			public static CodedString Prescriber
			{
				get
				{
					return new CodedString
					{
						V = "R",
						DN = "Rekvirent"
					};
				}
			}

			public static CodedString TreatmentStartedBy
			{
				get
				{
					return new CodedString
					{
						V = "I",
						DN = "Instituert av"
					};
				}
			}

			public static CodedString TreatmentStoppedBy
			{
				get
				{
					return new CodedString
					{
						V = "S",
						DN = "Seponert av"
					};
				}
			}

			/// <summary>
			/// Returns null for a null or empty value. Otherwise it returns the listed role with
			/// that V, or a new CodedString carrying only the V.
			/// </summary>
			public static CodedString FromValue(string value)
			{
				if (string.IsNullOrEmpty(value))
					return null;

				var result = All.Where(item => item.V == value).FirstOrDefault() ?? new CodedString { V = value };

				return result;
			}

			/// <summary>
			/// LibAnsvarligDoctor is not in this list, so FromValue("L") returns an object with V
			/// "L" and no display name rather than the named role.
			/// </summary>
			public static readonly IList<CodedString> All = new List<CodedString>
			{
				Pharmacist, Fastlege, PloContact, MultidoseDoctor, Prescriber, TreatmentStartedBy, TreatmentStoppedBy
			};
		}

		public static class VibItemTypeM25
		{
			public static CodedString Eresept
			{
				get
				{
					return new CodedString
					{
						V = "E",
						DN = "Eresept"
					};
				}
			}

			public static CodedString Papirresept
			{
				get
				{
					return new CodedString
					{
						V = "P",
						DN = "Papirresept"
					};
				}
			}

			public static CodedString Reseptfritt
			{
				get
				{
					return new CodedString
					{
						V = "F",
						DN = "Reseptfritt"
					};
				}
			}

			public static CodedString UtenResept
			{
				get
				{
					return new CodedString
					{
						V = "U",
						DN = "Uten resept"
					};
				}
			}

			/// <summary>
			/// Null or empty gives null, a listed V gives its entry, and any other value gives a
			/// new CodedString with only V set.
			/// </summary>
			public static CodedString FromValue(string value)
			{
				if (string.IsNullOrEmpty(value))
					return null;
				var result = All.Where(item => item.V == value).FirstOrDefault() ?? new CodedString { V = value };

				return result;
			}

			/// <summary>
			/// True for the "U", "F" and "P" item types. It is false for null, for "E" and for any
			/// unlisted value.
			/// </summary>
			public static bool NotEresept(CodedString prescriptionType)
			{
				return prescriptionType != null &&
					   (prescriptionType.V == UtenResept.V || prescriptionType.V == Reseptfritt.V ||
						prescriptionType.V == Papirresept.V);
			}

			/// <summary>
			/// Private, so outside code reaches these entries only through the lookup methods.
			/// Static initializers run in text order, but the properties are getters, so building
			/// this list after FromValue is declared causes no ordering issue.
			/// </summary>
			private static readonly IList<CodedString> All = new List<CodedString>
			{
				Eresept, Papirresept, Reseptfritt, UtenResept
			};
			/// <summary>
			/// A null item type gives false before the string overload is reached.
			/// </summary>
			public static bool PaperOrNoReseptId(CodedString cs)
			{
				return cs != null && PaperOrNoReseptId(cs.V);
			}

			public static bool PaperOrNoReseptId(string v)
			{
				// The value must be in All and be one of "P", "F" or "U". For example, "P" gives
				// true, while "E", null and "Q" give false.
				return All.Any(a => a.V == v) && (v == Papirresept.V || v == Reseptfritt.V || v == UtenResept.V);
			}
		}

		public static class SeponeringReasonM25
		{
			/// <summary>
			/// Coding-system identifier for discontinuation reasons. The values below do not carry
			/// it in an S field.
			/// </summary>
			public const string OID = "2.16.578.1.12.4.1.1.7494";
			public static CodedString ByPatient
			{
				get
				{
					return new CodedString
					{
						V = "S",
						DN = "Pasienten har selv sluttet med legemiddelet"
					};
				}
			}

			public static CodedString TreatmentFinished
			{
				get
				{
					return new CodedString
					{
						V = "A",
						DN = "Avsluttet behandling"
					};
				}
			}

			public static CodedString DoubleEntry
			{
				get
				{
					return new CodedString
					{
						V = "D",
						DN = "Dobbeltoppføring"
					};
				}
			}

			public static CodedString PatientNotTakenMedicine
			{
				get
				{
					return new CodedString
					{
						V = "P",
						DN = "Pasienten har ikke brukt legemiddelet"
					};
				}
			}

			public static CodedString InsufficientEffect
			{
				get
				{
					return new CodedString
					{
						V="M",
						DN="Manglende effekt"
					};
				}
			}

			public static CodedString DrugReaction
			{
				get
				{
					return new CodedString
					{
						V="L",
						DN="Legemiddelreaksjon"
					};
				}
			}

			public static CodedString Interaction
			{
				get
				{
					return new CodedString
					{
						V="I",
						DN="Interaksjon med annet legemiddel"
					};
				}
			}

			public static CodedString Other
			{
				get
				{
					return new CodedString
					{
						V = "X",
						DN = "Annen årsak"
					};
				}
			}

			/// <summary>
			/// Null or empty gives null, a listed V gives its entry, and an unlisted V gives a new
			/// CodedString with only V set.
			/// </summary>
			public static CodedString FromValue(string value)
			{
				if (string.IsNullOrEmpty(value))
					return null;
				var result = All.Where(item => item.V == value).FirstOrDefault() ?? new CodedString { V = value };

				return result;
			}

			/// <summary>
			/// Looks a reason up by its exact display text, with case and whitespace significant.
			/// Unlike FromValue, it returns null when no entry matches instead of building one.
			/// </summary>
			public static CodedString FromDn(string dn)
			{
				if (string.IsNullOrEmpty(dn))
					return null;
				var result = All.Where(item => item.DN == dn).FirstOrDefault();

				return result;
			}

			public static readonly IList<CodedString> All = new List<CodedString>
			{
				ByPatient, TreatmentFinished, DoubleEntry, PatientNotTakenMedicine, InsufficientEffect, DrugReaction, Interaction, Other
			};
		}

		public static class SystemState
		{
			/// <summary>
			/// V "1" is Staging and V "2" is Production. These are the only two states defined
			/// here.
			/// </summary>
			public static CodedString Staging => new CodedString
			{
				V = "1",
				DN = "Staging"
			};

			public static CodedString Production => new CodedString
			{
				V = "2",
				DN = "Production"
			};
		}

		public static class UserType
		{
			/// <summary>
			/// The field initializer reads the properties below, which is valid because they are
			/// getters that build values on demand, not fields awaiting initialization.
			/// </summary>
			public static readonly IList<CodedString> All = new List<CodedString>
			{
				Admin, Doctor, Assistant, ReadOnly, Nurse, Dentist, Helsesoster, Midwife
			};

			/// <summary>
			/// Uses List.Contains, which relies on CodedString's Equals. Every property returns a
			/// new object, so this can be true only if that Equals compares content rather than
			/// references.
			/// </summary>
			public static bool IsValidType(CodedString type)
			{
				return All.Contains(type);
			}

			public static CodedString Admin
			{
				get
				{
					return new CodedString
					{
						V = "1",
						DN = "Admin"
					};
				}
			}

			public static CodedString Doctor
			{
				get
				{
					return new CodedString
					{
						V = "2",
						DN = "Lege"
					};
				}
			}

			public static CodedString Assistant
			{
				get
				{
					return new CodedString
					{
						V = "3",
						DN = "Assistent"
					};
				}
			}

			public static CodedString ReadOnly
			{
				get
				{
					return new CodedString
					{
						V = "4",
						DN = "Begrenset bruker"
					};
				}
			}

			public static CodedString Nurse
			{
				get
				{
					return new CodedString
					{
						V = "5",
						DN = "Sykepleier"
					};
				}
			}

			public static CodedString Dentist
			{
				get
				{
					return new CodedString
					{
						V = "6",
						DN = "Tannlege"
					};
				}
			}

			public static CodedString Midwife
			{
				get
				{
					return new CodedString
					{
						V = "7",
						DN = "Jordmor"
					};
				}
			}

			/// <summary>
			/// Helsesoster has V "8" but sits before Midwife in All. List order here does not
			/// follow the numeric codes.
			/// </summary>
			public static CodedString Helsesoster
			{
				get
				{
					return new CodedString
					{
						V = "8",
						DN = "Helsesøster"
					};
				}
			}
		}

		public static class UserStatus
		{
			public static CodedString Active
			{
				get
				{
					return new CodedString
					{
						V = "A",
						DN = "Aktiv"
					};
				}
			}

			public static CodedString Inactive
			{
				get
				{
					return new CodedString
					{
						V = "U",
						DN = "Uaktiv"
					};
				}
			}
		}

		public static class MailBoxItemSender
		{
			/// <summary>
			/// Two senders are defined: V "1" for this system and V "2" for the agency, whose
			/// display name is shown as "DMP".
			/// </summary>
			public static CodedString System
			{
				get
				{
					return new CodedString
					{
						V = "1",
						DN = "Forskrivningsmodulen"
					};
				}
			}
			public static CodedString Slv
			{
				get
				{
					return new CodedString
					{
						V = "2",
						DN = "DMP"
					};
				}
			}
		}

		public static partial class MailBoxItemSubject
		{
			/// <summary>
			/// There is no null guard. A null value matches any entry whose V is null; otherwise a
			/// new CodedString with V null is returned. Unknown codes return an object with only V
			/// set. All is declared in another part of this partial class.
			/// </summary>
			public static CodedString FromValue(string value)
			{
				var result = All.FirstOrDefault(x => x.V == value) ?? new CodedString { V = value};

				return result;
			}

			public static CodedString M6Received
			{
				get
				{
					return new CodedString
					{
						V = "1",
						DN = "Utleveringsrapport til rekvirent"
					};
				}
			}

			public static CodedString M7Received
			{
				get
				{
					return new CodedString
					{
						V = "2",
						DN = "Resept er blitt slettet"
					};
				}
			}

			public static CodedString M8Received
			{
				get
				{
					return new CodedString
					{
						V = "3",
						DN = "Utleveringsrapport til fastlege"
					};
				}
			}
			public static CodedString M12Received
			{
				get
				{
					return new CodedString
					{
						V = "4",
						DN = "Helfo søknadssvar til rekvirent"
					};
				}
			}

			public static CodedString NegativeM15Received
			{
				get
				{
					return new CodedString
					{
						V = "5",
						DN = "SvarDMP til rekvirent"
					};
				}
			}

			public static CodedString FestUpdateFailed
			{
				get
				{
					return new CodedString
					{
						V = "6",
						DN = "Oppdatering av FEST har feilet"
					};
				}
			}

			public static CodedString SkrivKorrespondanseInfoCalled
			{
				get
				{
					return new CodedString
					{
						V = "7",
						DN = "Korrespondanse mottatt fra EPJ"
					};
				}
			}

			public static CodedString M1ExpiredInSigningQueue
			{
				get
				{
					return new CodedString
					{
						V = "8",
						DN = "Resept har utløpt i signeringskøen"
					};
				}
			}

			public static CodedString M5ExpiredInSigningQueue
			{
				get
				{
					return new CodedString
					{
						V = "9",
						DN = "Tilbakekalling av resept har utløpt i signeringskøen"
					};
				}
			}

			/// <summary>
			/// Numbered after the plain report subjects "1" and "3", so the intervention variants
			/// use codes "10" and "11" instead of adjacent numbers.
			/// </summary>
			public static CodedString M6WithInterventionReceived
			{
				get
				{
					return new CodedString
					{
						V = "10",
						DN = "Utleveringsrapport med intervensjon til rekvirent"
					};
				}
			}

			public static CodedString M8WithInterventionReceived
			{
				get
				{
					return new CodedString
					{
						V = "11",
						DN = "Utleveringsrapport med intervensjon til fastlege"
					};
				}
			}

			public static CodedString AssistantHasRegisteredPrescriptionsAndRecalls
			{
				get
				{
					return new CodedString
					{
						V = "12",
						DN = "Medarbeider har laget/registrert resept for pasient"
					};
				}
			}

			/// <summary>
			/// Shares its display text with M8ForMedicationNotInFest. Only V, "13" or "14", tells
			/// the two apart, so look these subjects up by V rather than by DN.
			/// </summary>
			public static CodedString M6ForMedicationNotInFest
			{
				get
				{
					return new CodedString
					{
						V = "13",
						DN = "Apotek har levert ut legemiddel som ikke finnes i FEST"
					};
				}
			}

			public static CodedString M8ForMedicationNotInFest
			{
				get
				{
					return new CodedString
					{
						V = "14",
						DN = "Apotek har levert ut legemiddel som ikke finnes i FEST"
					};
				}
			}

			public static CodedString FestUpdateSuccessful
			{
				get
				{
					return new CodedString
					{
						V = "15",
						DN = "FEST oppdatert"
					};
				}
			}

			public static CodedString FetchingReferenceNumbersFailed
			{
				get
				{
					return new CodedString
					{
						V = "16",
						DN = "Feil ved nedlastning av referansenumre fra RF"
					};
				}
			}

			/// <summary>
			/// Still a defined code, and its V "17" must stay reserved so stored items keep
			/// resolving to this subject.
			/// </summary>
			public static CodedString NewSlvWarningReceivedDeprecated
			{
				get
				{
					return new CodedString
					{
						V = "17",
						DN = "Varsel fra Direktoratet for medisinske produkter"
					};
				}
			}

			public static CodedString DoctorHasUnsentUnprintedPrescriptions
			{
				get
				{
					return new CodedString
					{
						V = "18",
						DN = "Lege har resepter som må sendes/skrives ut"
					};
				}
			}

			public static CodedString AssistantHasPrintedOutPrescriptions
			{
				get
				{
					return new CodedString
					{
						V = "19",
						DN = "Medarbeider har skrevet ut resept(er)"
					};
				}
			}

			public static CodedString ErrorsWhileSignAndSendingPrescriptions
			{
				get
				{
					return new CodedString
					{
						V = "20",
						DN = "Feil ved signering og sending av resept"
					};
				}
			}

			/// <summary>
			/// The newest subject uses V "21". A new subject needs an unused V, because FromValue
			/// returns the first match.
			/// </summary>
			public static CodedString M28Received
			{
				get
				{
					return new CodedString
					{
						V = "21",
						DN = "Melding om endring av multidoseansvarlig lege"
					};
				}
			}
		}
	}
}
