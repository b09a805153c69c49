using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using FM.Common.ClientServerApi;

namespace FM.Common.DataModel
{
	/// <summary>
	/// An address register entry as fetched from the register (not the local copy): it wraps the
	/// ArItem and the time of the query that found it, and answers IArItem from the ArItem.
	/// </summary>
	[DataContract]
	public abstract class AdrRegItem<T> : IArItem where T : ArItem
	{
		[DataMember]
		public T ArItem { get; set; }

		[DataMember]
		public DateTime QueryTime { get; set; }

		public string Name => ArItem.Name;

		public string ParentName => ArItem.ParentName;

		public string AddressInformation => ArItem.AddressInformation;

		public string HerId => ArItem.HerId;

		public bool Active => ArItem.Active;

		public ArItemValidity Validity => ArItem.Validity;

		public ArItem.ItemType Type => ArItem.Type;

		public ArItem.SearchItemSource Source => ArItem.Source;

		public List<ArItemElectronicAddress> ElectronicAddresses => ArItem.ElectronicAddresses;

		public List<ArItemAddress> Addresses => ArItem.Addresses;

		public CodedString Municipality => ArItem.Municipality;

		/// <summary>Name, parent (when there is one) and address, one per line, as for local entries.</summary>
		public virtual string DisplayName => string.IsNullOrWhiteSpace(ParentName)
			? $"{Name}\n{AddressInformation}"
			: $"{Name}\n {ParentName}\n{AddressInformation}";
	}
}
