/*
 * Defines data contracts for an organisation record and its parts under a separate message-header
 * contract namespace. CV, URL, TeleCom, CS, Address, Ident and TS repeat the names and shapes of
 * the KITH types, but they are distinct CLR types with different contract namespaces. Values
 * therefore cannot be assigned between the two sets without conversion. Organisation can nest
 * another Organisation and a HealthcareProfessional, each with its own identifiers, address and
 * telecom lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace FM.Core.AppServer.WebServices.V2018_05_03.MsgHead
{
	[DebuggerStepThrough]
	[DataContract(Name = "Organisation", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
	public class Organisation
	{
		[DataMember]
		public string OrganisationName
		{
			get;
			set;
		}

		[DataMember]
		public CV TypeOrganisation
		{
			get;
			set;
		}

		[DataMember]
		public IList<Ident> Ident
		{
			get;
			set;
		}

		[DataMember]
		public Address Address
		{
			get;
			set;
		}

		[DataMember]
		public IList<TeleCom> TeleCom
		{
			get;
			set;
		}

		/// <summary>
		/// Nests a further Organisation of the same type, so a chain of any depth can be built; a
		/// null value ends the chain.
		/// </summary>
		[DataMember]
		public Organisation Organisation1
		{
			get;
			set;
		}

		[DataMember]
		public HealthcareProfessional HealthcareProfessional
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "CV", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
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

	/// <summary>
	/// Unlike the KITH URL, this one carries only the string V and offers no parsed Uri.
	/// </summary>
	[DebuggerStepThrough]
	[DataContract(Name = "URL", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
	public class URL
	{
		[DataMember]
		public string V
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "TeleCom", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
	public class TeleCom
	{
		[DataMember]
		public CS TypeTelecom
		{
			get;
			set;
		}

		[DataMember]
		public URL TeleAddress
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "CS", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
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
	[DataContract(Name = "Address", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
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
	[DataContract(Name = "Ident", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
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
	[DataContract(Name = "HealthcareProfessional", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
	public class HealthcareProfessional
	{
		[DataMember]
		public CS TypeHealthcareProfessional
		{
			get;
			set;
		}

		[DataMember]
		public CV RoleToPatient
		{
			get;
			set;
		}

		[DataMember]
		public string FamilyName
		{
			get;
			set;
		}

		[DataMember]
		public string MiddleName
		{
			get;
			set;
		}

		[DataMember]
		public string GivenName
		{
			get;
			set;
		}

		/// <summary>
		/// Non-nullable, so an unset birth date reads as DateTime.MinValue rather than null.
		/// </summary>
		[DataMember]
		public DateTime DateOfBirth
		{
			get;
			set;
		}

		[DataMember]
		public CS Sex
		{
			get;
			set;
		}

		[DataMember]
		public CS Nationality
		{
			get;
			set;
		}

		/// <summary>
		/// Ident, Address and TeleCom here refer to the types declared in this namespace, not to
		/// the KITH types with the same names.
		/// </summary>
		[DataMember]
		public IList<Ident> Ident
		{
			get;
			set;
		}

		[DataMember]
		public Address Address
		{
			get;
			set;
		}

		[DataMember]
		public IList<TeleCom> TeleCom
		{
			get;
			set;
		}
	}

	[DebuggerStepThrough]
	[DataContract(Name = "TS", Namespace = "http://www.kith.no/xmlstds/msghead/2006-05-24")]
	public class TS
	{
		[DataMember]
		public string V
		{
			get;
			set;
		}
	}
}
