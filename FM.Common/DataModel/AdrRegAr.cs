using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel;
using FM.Common.ClientServerApi;

namespace FM.Common.DataModel
{
    /// <summary>
    /// The client-side local representation of an AR item.
    /// </summary>
    [DataContract, KnownType(typeof(DeliveryAgentLocal)),KnownType(typeof(AdrRegOrganizationLocal)),KnownType(typeof(AdrRegPersonLocal)),KnownType(typeof(AdrRegServiceLocal))]
    public class AdrRegItemLocal : IArItemLocal, IArItem
    {
        /// <summary>
        /// Update never touches Id, so the local identity survives any refresh from remote data.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Updates a local AR item representation using information from a remote item.
        /// </summary>
        /// <param name="arItem">The remote data to use.</param>
        /// <returns>This instance.</returns>
        public IArItemLocal Update(IArItem arItem)
        {
            // When arItem is null, only Validity changes. Every other field keeps the value it had
            // before.
            if (arItem == null)
            {
                // Set to invalid if we didn't find anything.
                Validity = ArItemValidity.Invalid;
            }
            else
            {
                Name = arItem.Name;
                ParentName = arItem.ParentName;
                AddressInformation = arItem.AddressInformation;
                HerId = arItem.HerId;
                QueryTime = arItem.QueryTime;
                Validity = arItem.Validity;
                Active = arItem.Active;
                Source = arItem.Source;
                // Municipality, Addresses and ElectronicAddresses are filled only from IArItemAr
                // sources. Any other IArItem sets all three to null and overwrites earlier values.
                Municipality = (arItem as IArItemAr)?.Municipality;
                // The list reference is assigned, not copied, so this item and the source share
                // the same list object.
                Addresses = (arItem as IArItemAr)?.Addresses;
                ElectronicAddresses = (arItem as IArItemAr)?.ElectronicAddresses;
            }

            // Returning this lets the derived Update overloads call the base first and then add
            // their own fields to the same instance.
            return this;
        }

        /// <summary>
        /// The item name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The parent item name.
        /// </summary>
        [DataMember]
        public string ParentName { get; set; }

        /// <summary>
        /// The address information.
        /// </summary>
        [DataMember]
        public string AddressInformation { get; set; }

        /// <summary>
        /// The HER identifier.
        /// </summary>
        [DataMember]
        public string HerId { get; set; }

        /// <summary>
        /// The HPR identifier.
        /// </summary>
        [DataMember]
        public string HprId { get; set; }

        /// <summary>
        /// Whether the item is active.
        /// </summary>
        [DataMember]
        public bool Active { get; set; }

        /// <summary>
        /// The time the data was retrieved from AR
        /// </summary>
        [DataMember]
        public DateTime QueryTime { get; set; }

        /// <summary>
        /// This item validity ( How accurate the match is to the search criteria.
        /// Missing required search criteria will give an invalid return value.
        /// </summary>
        [DataMember]
        public ArItemValidity Validity { get; set; }

        /// <summary>
        /// The type of the AR item.
        /// </summary>
        [DataMember]
        public ClientServerApi.ArItem.ItemType Type { get; set; }

        /// <summary>
        /// The source this item has been fetched from
        /// </summary>
        [DataMember]
        public ClientServerApi.ArItem.SearchItemSource Source { get; set; }

        /// <summary>
        /// The municipality of the item.
        /// </summary>
        [DataMember]
        public CodedString Municipality { get; set; }

        /// <summary>
        /// The addresses related to the item.
        /// </summary>
        [DataMember]
        public List<ArItemAddress> Addresses { get; set; }

        /// <summary>
        /// The electronic addresses related to the item.
        /// </summary>
        [DataMember]
        public List<ArItemElectronicAddress> ElectronicAddresses { get; set; }

        /// <summary>
        /// A string for displaying this item in the UI
        /// </summary>
        public string DisplayName
        {
            get
            {
                // With Name "A", ParentName "B" and AddressInformation "C" this gives "A\n B\nC",
                // where the parent line starts with a space. With an empty or whitespace parent it
                // gives "A\nC".
                if (string.IsNullOrWhiteSpace(ParentName))
                {
                    return $"{Name}\n{AddressInformation}";
                }
                return $"{Name}\n {ParentName}\n{AddressInformation}";
            }
        }
    }
    
    /// <summary>
    /// Wrapper for a remote organisation. The base constructor already receives arItem and
    /// queryTime, and both are assigned again here.
    /// </summary>
    [DataContract]
    public class AdrRegOrganizationAr : DeliveryAgentAr, IArOrganizationAr
    {
        public AdrRegOrganizationAr(ClientServerApi.ArOrganization arItem, DateTime queryTime) : base(arItem, queryTime)
        {
            ArItem = arItem;
            QueryTime = queryTime;
        }
    }
    
    [DataContract]
    public class AdrRegOrganizationLocal : AdrRegItemLocal, IArOrganizationLocal
    {
        /// <summary>
        /// If this organization is a bandagist.
        /// </summary>
        [DataMember]
        public bool IsBandagist { get; set; }

        /// <summary>
        /// The AR-number of this organization.
        /// </summary>
        [DataMember]
        public string OrganizationNumber { get; set; }

        /// <summary>
        /// The AR-number of the organization this organization belongs to. 
        /// </summary>
        [DataMember]
        public string ParentOrganizationNumber { get; set; }

        /// <summary>
        /// Updates a local AR organization representation using information from a remote organization item.
        /// </summary>
        /// <param name="arOrganization">The remote data to use.</param>
        /// <returns>This instance.</returns>
        public IArOrganizationLocal Update(IArOrganization arOrganization)
        {
            // The base runs first so shared fields and Validity are set. When arOrganization is
            // null, the organisation-specific fields keep their previous values.
            base.Update(arOrganization);

            if (arOrganization != null)
            {
                OrganizationNumber = arOrganization.OrganizationNumber;
                ParentOrganizationNumber = arOrganization.ParentOrganizationNumber;
                IsBandagist = arOrganization.IsBandagist;
            }

            return this;
        }
    }
    
    [DataContract]
    public class AdrRegPersonAr : AdrRegItem<ClientServerApi.ArPerson>, IArPersonAr
    {
        /// <summary>
        /// Wraps a remote person together with the time it was queried.
        /// </summary>
        public AdrRegPersonAr(ClientServerApi.ArPerson arItem, DateTime queryTime)
        {
            ArItem = arItem;
            QueryTime = queryTime;
        }

        public override string DisplayName 
        {
            get 
            { 
                // The separating space is added only when FirstName has visible text, so a last
                // name alone gives "Hansen" with no leading blank.
                var space = string.IsNullOrWhiteSpace(ArItem.FirstName) ? string.Empty : " ";

                return $"{ArItem.FirstName}{space}{ArItem.LastName}";
            }
        }

        /// <summary>
        /// The HPR identifier
        /// </summary>
        public string HprId => ArItem.HprId == 0 ? null : ArItem.HprId.ToString().PadLeft(9, '0');

        public string FirstName => ArItem.FirstName;

        /// <summary>
        /// The LastName.
        /// </summary>
        public string LastName => ArItem.LastName;

        /// <summary>
        /// The Speciality.
        /// </summary>
        public string Speciality => ArItem.Speciality;

        /// <summary>
        /// The Healthcare profession types.
        /// </summary>
        public string HealthcareProfessionTypes => ArItem.HealthCareProfessionTypes;

        /// <summary>
        /// The parent organization number.
        /// </summary>
        public string ParentOrganizationNumber => ArItem.ParentOrganizationNumber;
    }

    /// <summary>
    /// The client-side local representation of an ar person.
    /// </summary>
    [DataContract]
    public class AdrRegPersonLocal : AdrRegItemLocal, IArPersonLocal
    {
        /// <summary>
        /// The organization number.
        /// </summary>
        [DataMember]
        public string OrganizationNumber { get; set; }

        /// <summary>
        /// The first name.
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }

        /// <summary>
        /// The last name.
        /// </summary>
        [DataMember]
        public string LastName { get; set; }

        /// <summary>
        /// The speciality.
        /// </summary>
        [DataMember]
        public string Speciality { get; set; }

        /// <summary>
        /// The healthcare profession types.
        /// </summary>
        [DataMember]
        public string HealthcareProfessionTypes { get; set; }

        /// <summary>
        /// The parent organization number.
        /// </summary>
        [DataMember]
        public string ParentOrganizationNumber { get; set; }

        /// <summary>
        /// Updates a local AR person representation using information from a remote item.
        /// </summary>
        /// <param name="arPerson">The remote data to use.</param>
        /// <returns>This instance.</returns>
        public IArPersonLocal Update(IArPerson arPerson)
        {
            // The base copies the shared fields first. When arPerson is null, only Validity
            // changes and the person fields stay as they were.
            base.Update(arPerson);

            if (arPerson != null)
            {
                FirstName = arPerson.FirstName;
                LastName = arPerson.LastName;
                // HerId was already copied by the base. Here it is set again from the IArPerson
                // member, and HprId is set only on this path.
                HerId = arPerson.HerId;
                HprId = arPerson.HprId;
                Speciality = arPerson.Speciality;
                HealthcareProfessionTypes = arPerson.HealthcareProfessionTypes;
                ParentOrganizationNumber = arPerson.ParentOrganizationNumber;
            }

            return this;
        }
    }

    [DataContract]
    public class AdrRegServiceAr : AdrRegItem<ClientServerApi.ArService>, IArServiceAr
    {
        /// <summary>
        /// Wraps a remote service together with the time it was queried.
        /// </summary>
        public AdrRegServiceAr(ClientServerApi.ArService arItem, DateTime queryTime)
        {
            ArItem = arItem;
            QueryTime = queryTime;
        }
    }

    [DataContract]
    public class AdrRegServiceLocal : AdrRegItemLocal, IArServiceLocal
    {
        /// <summary>
        /// Updates a local AR item representation using information from a remote service item.
        /// </summary>
        /// <param name="arService">The remote data to use.</param>
        /// <returns>This instance.</returns>
        public IArServiceLocal Update(IArService arService)
        {
            // The base returns this, which is an AdrRegServiceLocal implementing IArServiceLocal,
            // so the cast succeeds.
            return (IArServiceLocal)base.Update(arService);
        }
    }
}
