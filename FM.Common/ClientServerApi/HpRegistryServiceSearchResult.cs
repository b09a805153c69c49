/*
 * Defines paged search results and the item types they hold, all as data contracts. Each result
 * wrapper is filled once through its constructor with a total count, a page size, the current page
 * and that page's items. Each ArItem subclass sets the inherited Type in its constructor, so the
 * item's kind travels with the object.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
	[DataContract]
	public class HpRegistryServiceSearchResult
	{
		[DataMember]
		public int TotalNumberOfResults { get; set; }

		[DataMember]
		public int PageSize { get; set; }

		[DataMember]
		public int CurrentPage { get; set; }

		[DataMember]
		public ArPerson[] Items { get; set; }

		/// <summary>
		/// The arguments are stored without checks, so Items may be null and CurrentPage is kept
		/// exactly as given.
		/// </summary>
		public HpRegistryServiceSearchResult(int numberOfResults, int pageSize, int currentPage, ArPerson[] results)
		{
			TotalNumberOfResults = numberOfResults;
			PageSize = pageSize;
			CurrentPage = currentPage;
			Items = results;
		}
	}

	[DataContract]
	public class ArServiceSearchResult
	{
		[DataMember]
		public int TotalNumberOfResults { get; set; }

		[DataMember]
		public int PageSize { get; set; }

		[DataMember]
		public int CurrentPage { get; set; }

		/// <summary>
		/// Holds items behind the DataModel.IArItemAr interface, whereas
		/// HpRegistryServiceSearchResult holds only ArPerson items.
		/// </summary>
		[DataMember]
		public DataModel.IArItemAr[] Items { get; set; }

		public ArServiceSearchResult(int numberOfResults, int pageSize, int currentPage, DataModel.IArItemAr[] results)
		{
			TotalNumberOfResults = numberOfResults;
			PageSize = pageSize;
			CurrentPage = currentPage;
			Items = results;
		}
	}

	[DataContract]
	public class ArItemAddress
	{
		[DataMember]
		public string StreetAddress { get; set; }

		[DataMember]
		public string Postbox { get; set; }

		[DataMember]
		public string City { get; set; }

		[DataMember]
		public int PostalCode { get; set; }

		[DataMember]
		public DataModel.CodedString Type { get; set; }
	}

	[DataContract]
	public class ArItemElectronicAddress
	{
		[DataMember]
		public string Address { get; set; }

		[DataMember]
		public DataModel.CodedString Type { get; set; }
	}

	[DataContract]
	public class ArPerson : ArItem
	{
		/// <summary>
		/// Sets the inherited Type to Person; ArOrganization, ArDepartment and ArService do the
		/// same with their own ItemType value.
		/// </summary>
		public ArPerson()
		{
			Type = ItemType.Person;
		}

		[DataMember]
		public int HprId { get; set; }

		[DataMember]
		public string FirstName { get; set; }

		[DataMember]
		public string LastName { get; set; }

		[DataMember]
		public string Speciality { get; set; }

		[DataMember]
		public string HealthCareProfessionTypes { get; set; }

		/// <summary>
		/// ArDepartment has this same field, while ArOrganization carries its own
		/// OrganizationNumber instead.
		/// </summary>
		[DataMember]
		public string ParentOrganizationNumber { get; set; }
	}

	[DataContract]
	public class ArOrganization : ArItem
	{
		public ArOrganization()
		{
			Type = ItemType.Organization;
		}

		[DataMember]
		public string OrganizationNumber { get; set; }

		[DataMember]
		public bool IsBandagist { get; set; }
	}

	[DataContract]
	public class ArDepartment : ArItem
	{
		public ArDepartment()
		{
			Type = ItemType.Department;
		}

		[DataMember]
		public string ParentOrganizationNumber { get; set; }
	}

	[DataContract]
	public class ArService : ArItem
	{
		public ArService()
		{
			Type = ItemType.Service;
		}
	}
}
