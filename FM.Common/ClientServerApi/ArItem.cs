using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
	/// <summary>
	/// An entry found in the address register (AR), the health personnel register (HPR) or the local
	/// copy of them; ArPerson, ArOrganization, ArDepartment and ArService add what each kind has.
	/// </summary>
	[DataContract]
	[KnownType(typeof(ArPerson))]
	[KnownType(typeof(ArOrganization))]
	[KnownType(typeof(ArDepartment))]
	[KnownType(typeof(ArService))]
	public class ArItem
	{
		public enum ItemType
		{
			Unknown,
			Person,
			Organization,
			Department,
			Service
		}

		public enum SearchItemSource
		{
			Ar,
			Hpr,
			Local,
			Lookup,
			Person,
			User,
			AddressRegister
		}

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string ParentName { get; set; }

		[DataMember]
		public string AddressInformation { get; set; }

		[DataMember]
		public string HerId { get; set; }

		[DataMember]
		public bool Active { get; set; }

		[DataMember]
		public ArItemValidity Validity { get; set; }

		[DataMember]
		public ItemType Type { get; set; }

		[DataMember]
		public SearchItemSource Source { get; set; }

		[DataMember]
		public CodedString Municipality { get; set; }

		[DataMember]
		public List<ArItemAddress> Addresses { get; set; }

		[DataMember]
		public List<ArItemElectronicAddress> ElectronicAddresses { get; set; }

		/// <summary>
		/// How the entry is named on a delivery request: the name, and the address on the next line
		/// when there is one.
		/// </summary>
		public string DeliveryRequestInformation => string.IsNullOrWhiteSpace(AddressInformation) ? Name : $"{Name}\n{AddressInformation}";
	}
}
