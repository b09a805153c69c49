/*
 * Defines data contracts for small value wrappers, such as codes, quantities, timestamps and text,
 * and for composite records such as addresses, telecom entries and identifiers.
 * DataContractSerializer handles all of them under fixed contract names. Most wrappers hold their
 * value in a member named V. URL is the one type with logic: it keeps a lazily parsed Uri
 * alongside its serialized string. TN builds on ED, which builds on the empty abstract @base.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03.KITH
{
	[DebuggerStepThrough]
	[DataContract(Name = "URL", Namespace = "http://www.kith.no/xmlstds")]
	public class URL
	{
		/// <summary>
		/// Cache for the parsed form of V. IgnoreDataMember keeps it off the wire, so only V is
		/// serialized, and after deserialization the cache is rebuilt on the first read.
		/// </summary>
		[IgnoreDataMember]
		private Uri vCompatible;

		public Uri VCompatible
		{
			get
			{
				// The Uri is parsed lazily on read. If V is null or whitespace, the getter
				// returns null. A non-empty V that is not an absolute URI makes the Uri
				// constructor throw here.
				if (vCompatible?.OriginalString != V)
				{
					// The parsed Uri is cached until V is assigned a different value.
					vCompatible = string.IsNullOrWhiteSpace(V) ? null : new Uri(V);
				}

				// If V is whitespace such as " ", the cache stays null, and null?.OriginalString
				// does not equal V. So the check runs again on every read and returns null each
				// time.
				return vCompatible;
			}
			set
			{
				// Setting VCompatible updates V too, so both stay in step. Null clears V.
				vCompatible = value;
				V = value?.OriginalString;
			}
		}

		/// <summary>
		/// The only serialized member of URL. Assigning it directly leaves the old cache in place
		/// until the next VCompatible read sees that the two no longer match.
		/// </summary>
		[DataMember]
		public string V
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "Utlending", Namespace = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
	public class Utlending
	{
		[DataMember]
		public bool ArbeidstakerNorge
		{
			get;
			set;
		}

		[DataMember]
		public CS Konvensjonsland
		{
			get;
			set;
		}

		[DataMember]
		public EEA EEA
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "EEA", Namespace = "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")]
	public class EEA
	{
		[DataMember]
		public CS EEADok
		{
			get;
			set;
		}

		[DataMember]
		public string EEACardId
		{
			get;
			set;
		}

		[DataMember]
		public string EEAId
		{
			get;
			set;
		}

		[DataMember]
		public string EEATrygdekontorNavn
		{
			get;
			set;
		}

		[DataMember]
		public string EEATrygdekontorNr
		{
			get;
			set;
		}

		/// <summary>
		/// Both validity dates are non-nullable DateTime, so an unset value reads as
		/// DateTime.MinValue rather than null.
		/// </summary>
		[DataMember]
		public DateTime EEAGyldighetFra
		{
			get;
			set;
		}

		[DataMember]
		public DateTime EEAGyldighet
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "Address", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
	public class Address
	{
		[DataMember]
		public CS Type
		{
			get;
			set;
		}

		[DataMember]
		public string StreetAdr
		{
			get;
			set;
		}

		[DataMember]
		public string PostalCode
		{
			get;
			set;
		}

		[DataMember]
		public string City
		{
			get;
			set;
		}

		[DataMember]
		public string Postbox
		{
			get;
			set;
		}

		[DataMember]
		public CS County
		{
			get;
			set;
		}

		[DataMember]
		public CS Country
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "TeleCom", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
	public class TeleCom
	{
		[DataMember]
		public CS TypeTelecom
		{
			get;
			set;
		}

		/// <summary>
		/// Uses the URL type above, so callers can read the address as a Uri through VCompatible.
		/// </summary>
		[DataMember]
		public URL TeleAddress
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "Ident", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
	public class Ident
	{
		[DataMember]
		public string Id
		{
			get;
			set;
		}

		[DataMember]
		public CV TypeId
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "BL", Namespace = "http://www.kith.no/xmlstds")]
	public class BL
	{
		[DataMember]
		public bool V
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "REAL", Namespace = "http://www.kith.no/xmlstds")]
	public class REAL
	{
		[DataMember]
		public double V
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "TS", Namespace = "http://www.kith.no/xmlstds")]
	public class TS
	{
		[DataMember]
		public string V
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Abstract and empty; here it serves as the base of ED and, through ED, of TN.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name = "base", Namespace = "http://www.kith.no/xmlstds")]
	public abstract class @base
	{
	}

	[DebuggerStepThrough]
	[DataContract(Name = "ED", Namespace = "http://www.kith.no/xmlstds")]
	public class ED : @base
	{
		[DataMember]
		public EDMT MT
		{
			get;
			set;
		}

		[DataMember]
		public IList<string> Text
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "TN", Namespace = "http://www.kith.no/xmlstds")]
	public class TN : ED
	{
		/// <summary>
		/// Sets ICA to SHA1 only for instances built in code. DataContractSerializer does not run
		/// constructors when deserializing, so a received TN takes ICA from the data or from the
		/// enum's default value.
		/// </summary>
		public TN()
		{
			ICA = TNICA.SHA1;
		}

		[DataMember]
		public URL REF
		{
			get;
			set;
		}

		[DataMember]
		public TNCOMPN COMPN
		{
			get;
			set;
		}

		[DataMember]
		public byte[] IC
		{
			get;
			set;
		}

		[DataMember]
		public TNICA ICA
		{
			get;
			set;
		}

		[DataMember]
		public TNNULL NULL
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "CS", Namespace = "http://www.kith.no/xmlstds")]
	public class CS
	{
		[DataMember]
		public string V
		{
			get;
			set;
		}

		[DataMember]
		public string DN
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "CV", Namespace = "http://www.kith.no/xmlstds")]
	public class CV
	{
		[DataMember]
		public string V
		{
			get;
			set;
		}

		[DataMember]
		public string S
		{
			get;
			set;
		}

		[DataMember]
		public string DN
		{
			get;
			set;
		}

		[DataMember]
		public string OT
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "PQ", Namespace = "http://www.kith.no/xmlstds")]
	public class PQ
	{
		[DataMember]
		public double V
		{
			get;
			set;
		}

		[DataMember]
		public string U
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "MO", Namespace = "http://www.kith.no/xmlstds")]
	public class MO
	{
		/// <summary>
		/// MO keeps its amount as decimal while PQ uses double; both carry the unit separately as
		/// text in U.
		/// </summary>
		[DataMember]
		public decimal V
		{
			get;
			set;
		}

		[DataMember]
		public string U
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "RTO", Namespace = "http://www.kith.no/xmlstds")]
	public class RTO
	{
		/// <summary>
		/// NUM and DENOM are kept as strings, so no numeric check or division happens on them here.
		/// </summary>
		[DataMember]
		public string NUM
		{
			get;
			set;
		}

		[DataMember]
		public string DENOM
		{
			get;
			set;
		}
	}
}
