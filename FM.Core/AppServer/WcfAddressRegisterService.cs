/*
 * Answers address-register lookups for people, retailers, organizations and services by calling
 * the web service and converting each returned communication party into a local item wrapped with
 * the current clock time. Search methods pass paging and filters straight to the service, map the
 * results into items sorted by name, and copy the service's paging figures into the result. Detail
 * lookups go through the same mapping but keep the concrete person, organization, service or
 * department type, so richer fields such as organization number or HPR number are filled. Person
 * search also merges matching local users into the page. Local storage and delivery-agent
 * favorites are handed to the repositories, and validated items are saved back through the item
 * repository.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.Core.Repositories.AdressRegisterWebService;
using PhysicalAddress = FM.Core.Repositories.AdressRegisterWebService.PhysicalAddress;

namespace FM.Core.AppServer
{
    public class WcfAddressRegisterService : IWcfAddressRegisterService
    {
        /// <summary>
        /// Remote address-register client; every search and detail lookup in this class goes
        /// through it.
        /// </summary>
        private readonly IAddressregisterWebService service;
        private readonly IDeliveryAgentRepository deliveryAgentRepository;
        private readonly IAddressRegisterItemRepository arRepository;
        private readonly IUserRepository userRepository;
        /// <summary>
        /// Supplies the timestamp given to every wrapper item built here, so all items from one
        /// call carry the time they were created.
        /// </summary>
        private readonly IClock clock;

        /// <summary>
        /// Stores the dependencies without checking them; a null argument only fails later, when
        /// the method that uses it runs.
        /// </summary>
        public WcfAddressRegisterService(IAddressregisterWebService service, IClock clock,
            IDeliveryAgentRepository deliveryAgentRepository, IAddressRegisterItemRepository arRepository,
            IUserRepository userRepository)
        {
            this.service = service;
            this.deliveryAgentRepository = deliveryAgentRepository;
            this.arRepository = arRepository;
            this.userRepository = userRepository;
            this.clock = clock;
        }

        /// <summary>
        /// The paging numbers in the result come from the web service alone, so local users merged
        /// below are not counted in TotalNumberOfResults and can make the page longer or shorter
        /// than pageSize.
        /// </summary>
        public ArServiceSearchResult SearchForPerson(string searchString, int pageSize, int page,
            List<string> localRoles, CodedString profession = null, CodedString speciality = null, bool includeInactive = false)
        {
            var result = service.SearchForPerson(searchString, pageSize, page, profession, speciality, includeInactive);
            // Address-register people come first, already sorted by name; local users are appended
            // after them in repository order, not sorted in.
            var items = MapPersonToIArItemAr(result).ToList();

            //Add local users, has a naughty side effect in that if a user result contains a registered HerId it will remove any ar-items with the same HerId
            var users = userRepository.SearchUsers(searchString, RepositorySearchType.Doctor, localRoles);
            if (users != null && users.Count > 0)
            {
                foreach (var user in users)
                {
                    var person = new ArPerson
                    {
                        Name = user.FullName,
                        FirstName = user.FirstName,
                        LastName = user.LastName,
                        Speciality = user.Specialities,
                        HealthCareProfessionTypes = user.Roles,
                        Active = true,
                        Source = ArItem.SearchItemSource.User
                    };
                    int hprId;
                    // An HprId that does not parse as an int leaves the person's HprId unset
                    // rather than failing the search.
                    if (int.TryParse(user.HprId, out hprId))
                    {
                        person.HprId = hprId;
                    }
                    int herId;
                    // Parsing and reformatting normalizes the id, so a user HerId of "0123"
                    // becomes "123" and matches the register item whose HerId is 123.ToString().
                    if (int.TryParse(user.HerId, out herId))
                    {
                        person.HerId = herId.ToString();
                        items.RemoveAll(x => x.HerId == herId.ToString());
                    }
                    items.Add(new AdrRegPersonAr(person, clock.Now));
                }
            }
            return new ArServiceSearchResult(result.TotalNumberOfResults, result.PageSize, result.CurrentPage,
                items.ToArray());
        }


        /// <summary>
        /// Retailer results are mapped as plain items, so organization-specific fields such as
        /// OrganizationNumber or IsBandagist are not filled here.
        /// </summary>
        public ArServiceSearchResult SearchForRetailer(string searchString, int pageSize, int page, bool excludeBandagist,
            bool includeInactive)
        {
            var result = service.SearchForRetailer(searchString, pageSize, page, excludeBandagist, includeInactive);
            var items = MapToArItems(result).Select(x => new AdrRegItemAr(x, clock.Now));

            return new ArServiceSearchResult(result.TotalNumberOfResults, result.PageSize, result.CurrentPage, items.ToArray());
        }

        /// <summary>
        /// Always asks for page 1 with 50 rows and excludes inactive parties, so matches beyond the
        /// first 50 are never returned.
        /// </summary>
        public IList<IArItemAr> SearchForDeliveryAgent(string searchString, bool excludeBandagist)
        {
            var result = service.SearchForRetailer(searchString, 50, 1, excludeBandagist, false);
            // The cast makes the sequence IArItemAr so it can be returned as IList<IArItemAr>; the
            // items are ordered by name again after the mapping step.
            var items = MapToArItems(result).Select(x => (IArItemAr)new AdrRegItemAr(x, clock.Now)).OrderBy(x => x.Name);

            return items.ToList();
        }

        public ArServiceSearchResult SearchForOrganization(string searchString, int pageSize, int page,
            IList<CodedString> organizationTypes = null, bool includeInactive = false)
        {
            var result = service.SearchForOrganization(searchString, pageSize, page, organizationTypes, includeInactive);
            var items = MapToArItems(result).Select(x => new AdrRegItemAr(x, clock.Now));

            return new ArServiceSearchResult(result.TotalNumberOfResults, result.PageSize, result.CurrentPage, items.ToArray());
        }

        public ArServiceSearchResult SearchForService(string searchString, int pageSize, int page,
            CodedValue serviceType, CodedString municipalCode, bool includeInactive)
        {
            var result = service.SearchForService(searchString, pageSize, page, serviceType, municipalCode, includeInactive);
            var items = MapToArItems(result).Select(x => new AdrRegItemAr(x, clock.Now));

            return new ArServiceSearchResult(result.TotalNumberOfResults, result.PageSize, result.CurrentPage, items.ToArray());
        }

        /// <summary>
        /// Returns null without calling the service when herId is not an integer, and also when the
        /// detail is missing or is not an organization.
        /// </summary>
        public IDeliveryAgentAr GetDeliveryAgentDetail(string herId)
        {
            int herIdValue;
            AddressregisterItemDetail itemDetail = int.TryParse(herId, out herIdValue) ? service.GetDetails(herIdValue) : null;

            return MapToArDeliveryAgent(itemDetail);
        }

        /// <summary>
        /// Returns null when the service returns no item or an item with no Detail; otherwise the
        /// wrapper type follows the party's concrete type.
        /// </summary>
        public IArItemAr GetDetail(int herId)
        {
            var itemDetail = service.GetDetails(herId);
            return itemDetail?.Detail == null ? null : MapToArItemDetail(itemDetail.Detail);
        }

        /// <summary>
        /// Picks the wrapper from the mapped item's runtime type; any other item, such as a
        /// department, gets the generic AdrRegItemAr wrapper.
        /// </summary>
        private IArItemAr MapToArItemDetail(CommunicationParty cpDetail)
        {
            var arItem = MapToArItem(cpDetail);
            IArItemAr retVal;
            if (arItem is ArPerson)
            {
                retVal = new AdrRegPersonAr(arItem as ArPerson, clock.Now);
            }
            else if (arItem is ArOrganization)
            {
                retVal = new AdrRegOrganizationAr(arItem as ArOrganization, clock.Now);
            }
            else if (arItem is ArService)
            {
                retVal = new AdrRegServiceAr(arItem as ArService, clock.Now);
            }
            else
            {
                retVal = new AdrRegItemAr(arItem, clock.Now);
            }
            return retVal;
        }

        public IList<IDeliveryAgent> GetDeliveryAgentsForPatient(Guid patientId, bool excludeBandagists)
        {
            return deliveryAgentRepository.LoadFavorites(patientId, excludeBandagists).ToList();
        }

        /// <summary>
        /// Items whose HerId is missing, not numeric or zero are left out of the result, as are
        /// items the register no longer returns, so the output can be shorter than the input.
        /// </summary>
        public IList<IArItemLocal> ValidateLocalItems(List<IArItemLocal> localItems)
        {
            var results = new List<IArItemLocal>();

            foreach (IArItemLocal item in localItems)
            {
                int herId;
                if (int.TryParse(item.HerId, out herId) && herId != 0)
                {
                    var arItem = GetDetail(herId);
                    if (arItem != null)
                    {
                        // The updated item is added before its Id is set, which works because the
                        // list holds a reference to that same object.
                        var updatedLocalItem = item.Update(arItem);
                        results.Add(updatedLocalItem);
                        // The register's version is saved to local storage and its new Id is
                        // copied onto the returned item.
                        updatedLocalItem.Id = arRepository.Save(arItem).Id;
                    }
                }
            }
            return results;
        }

        public Guid PushToLocalStorage(IArItem arItem, ArItemUseCase useCase)
        {
            return arRepository.Push(arItem, useCase);
        }

        public IList<IArItemLocal> GetLocalItems(ArItemUseCase useCase, int numberOfItem)
        {
            return arRepository.GetItems(useCase, numberOfItem);
        }

        /// <summary>
        /// Looks in the local delivery-agent store first and only then in the register. Any error
        /// from the register lookup is swallowed, so an unknown or unreachable HerId gives false,
        /// and so does a known bandagist.
        /// </summary>
        public bool IsPharmacy(string herId)
        {
            var deliveryAgent = deliveryAgentRepository.GetDeliveryAgentByHerId(herId);
            if (deliveryAgent == null)
            {
                try
                {
                    deliveryAgent = GetDeliveryAgentDetail(herId);
                }
                catch {}
            }
            return deliveryAgent != null && !deliveryAgent.IsBandagist;
        }

        /// <summary>
        /// The type checks run from the most specific party to the least; anything that matches
        /// none of them becomes a base ArItem with only the shared fields set.
        /// </summary>
        private ArItem MapToArItem(CommunicationParty detail)
        {
            if (detail is OrganizationPerson)
            {
                var person = CreateArItem<ArPerson>(detail);
                var orgPerson = (OrganizationPerson) detail;
                if (orgPerson.Person != null)
                {
                    person.FirstName = orgPerson.Person.FirstName;
                    person.LastName = orgPerson.Person.LastName;
                    // HPR data is optional: without it the person keeps no HprId and no
                    // speciality.
                    if (orgPerson.Person.HPRInformation != null)
                    {
                        int hprId;
                        if (int.TryParse(orgPerson.Person.HPRInformation.HPRNo, out hprId))
                        {
                            person.HprId = hprId;
                        }
                        // Only the first authorization and its first speciality are used; for
                        // example, with two authorizations only the first one's first speciality
                        // code becomes Speciality, and an authorization with no specialities
                        // leaves it null.
                        var authorization = orgPerson.Person.HPRInformation.Authorizations.FirstOrDefault();
                        if (authorization != null)
                        {
                            var speciality = authorization.Specialities.FirstOrDefault();
                            person.Speciality = speciality?.Type.CodeValue;
                        }
                    }
                }

                // Uses the invariant culture so the number is written with plain digits whatever
                // the server culture is.
                person.ParentOrganizationNumber = orgPerson.ParentOrganizationNumber.ToString(CultureInfo.InvariantCulture);
                return person;
            }

            if (detail is FM.Core.Repositories.AdressRegisterWebService.Organization)
            {
                var org = CreateArItem<ArOrganization>(detail);
                var orgDetail = (FM.Core.Repositories.AdressRegisterWebService.Organization) detail;
                org.OrganizationNumber = orgDetail.OrganizationNumber.ToString(CultureInfo.InvariantCulture);
                // A party counts as a bandagist only when its business type code equals the
                // Bandagist organization-type code.
                org.IsBandagist = orgDetail.BusinessType.CodeValue ==
                                  CodingSystems.OrganizationType.Bandagist().V;
                return org;
            }

            if (detail is FM.Core.Repositories.AdressRegisterWebService.Service)
            {
                return CreateArItem<ArService>(detail);
            }

            if (detail is FM.Core.Repositories.AdressRegisterWebService.Department)
            {
                var department = CreateArItem<ArDepartment>(detail);
                var departmentDetail = (FM.Core.Repositories.AdressRegisterWebService.Department) detail;
                // Unlike the person branch, this uses the default ToString overload with the
                // current culture.
                department.ParentOrganizationNumber = departmentDetail.ParentOrganizationNumber.ToString();
                return department;
            }
            return CreateArItem<ArItem>(detail);
        }

        /// <summary>
        /// The MapToArItem result is cast with as, so a person, service, department or base item
        /// gives null instead of a delivery agent.
        /// </summary>
        private IDeliveryAgentAr MapToArDeliveryAgent(AddressregisterItemDetail itemDetail)
        {
            var arOrganization = itemDetail != null ? MapToArItem(itemDetail.Detail) as ArOrganization : null;
            if (arOrganization == null)
            {
                return null;
            }
            return new DeliveryAgentAr(arOrganization, clock.Now);
        }


        /// <summary>
        /// Each result is mapped with its full detail type where possible and then ordered by
        /// display name.
        /// </summary>
        private IEnumerable<IArItemAr> MapPersonToIArItemAr(AddressregisterSearchResult results)
        {
            return
                results.Results.Select(result =>
                        new
                        {
                            CommunicationParty = result,
                            arPerson = CreateIArItemAr(result)
                        })
                    .OrderBy(a => a.arPerson.Name)
                    .Select(a => a.arPerson);
        }

        /// <summary>
        /// Organization persons go through the detail mapping, which fills names, HPR number and
        /// speciality. Every other party becomes an ArPerson with only the shared fields, and its
        /// Type still follows the party's own type, so an organization can appear here typed as
        /// Organization.
        /// </summary>
        private IArItemAr CreateIArItemAr(CommunicationParty cp)
        {
            IArItemAr retVal;

            if (cp is OrganizationPerson)
            {
                retVal = MapToArItemDetail(cp);
            }
            else
            {
                retVal = new AdrRegPersonAr(new ArPerson
                    {
                        HerId = cp.HerId.ToString(),
                        Name = !string.IsNullOrWhiteSpace(cp.DisplayName) ? cp.DisplayName : cp.Name,
                        Active = cp.Active,
                        ParentName = cp.ParentName,
                        Municipality = cp.Municipality == null
                            ? null
                            : CodingSystems.MunicipalCodes.All.Where(code => code.V == cp.Municipality.CodeValue).FirstOrDefault(),
                        Addresses = GetAddresses(cp),
                        ElectronicAddresses = GetElectronicAddresses(cp),
                        Type = (cp.Type == CommunicationPartyType.Person)
                            ? ArItem.ItemType.Person
                            : (cp.Type == CommunicationPartyType.Organization)
                                ? ArItem.ItemType.Organization
                                : (cp.Type == CommunicationPartyType.Service)
                                    ? ArItem.ItemType.Service
                                    : ArItem.ItemType.Unknown,
                        Source = ArItem.SearchItemSource.Ar
                    }, clock.Now);
            }
            return retVal;
        }

        /// <summary>
        /// Always builds base ArItem objects, whatever the party's subtype, and sorts them by their
        /// chosen display name.
        /// </summary>
        private IEnumerable<ArItem> MapToArItems(AddressregisterSearchResult results)
        {
            return
                results.Results.Select(
                        cp =>
                            new
                            {
                                CommunicationParty = cp,
                                arItem = CreateArItem<ArItem>(cp)
                            })
                    .OrderBy(a => a.arItem.Name)
                    .Select(a => a.arItem);
        }

        /// <summary>
        /// Fills only the fields that all communication parties share; callers set subtype fields
        /// afterwards. Unmatched municipality codes become null, and party types other than person,
        /// organization or service map to Unknown.
        /// </summary>
        private TArItemType CreateArItem<TArItemType>(CommunicationParty cp) where TArItemType : ArItem, new()
        {
            var retVal = new TArItemType
            {
                HerId = cp.HerId.ToString(),
                Name = !string.IsNullOrWhiteSpace(cp.DisplayName) ?  cp.DisplayName : cp.Name,
                Active = cp.Active,
                ParentName = cp.ParentName,
                Municipality = cp.Municipality == null
                    ? null
                    : CodingSystems.MunicipalCodes.All.Where(code => code.V == cp.Municipality.CodeValue).FirstOrDefault(),
                Addresses = GetAddresses(cp),
                ElectronicAddresses = GetElectronicAddresses(cp),
                Type = (cp.Type == CommunicationPartyType.Person)
                    ? ArItem.ItemType.Person
                    : (cp.Type == CommunicationPartyType.Organization)
                        ? ArItem.ItemType.Organization
                        : (cp.Type == CommunicationPartyType.Service)
                            ? ArItem.ItemType.Service
                            : ArItem.ItemType.Unknown,
                Source = ArItem.SearchItemSource.Ar
            };
            return retVal;
        }

        /// <summary>
        /// An address whose type code is not in the address-type list keeps a null Type rather than
        /// being dropped.
        /// </summary>
        private List<ArItemAddress> GetAddresses(CommunicationParty cp)
        {
            var addresses = new List<ArItemAddress>();
            foreach (PhysicalAddress addr in cp.PhysicalAddresses)
            {
                addresses.Add(new ArItemAddress
                {
                    StreetAddress = addr.StreetAddress,
                    City = addr.City,
                    PostalCode = addr.PostalCode,
                    Postbox = addr.Postbox,
                    Type = CodingSystems.AddressType.All
                        .Where(addressType => addressType.V == addr.TypeCodeValue).FirstOrDefault()
                });
            }
            return addresses;
        }

        /// <summary>
        /// Unlike physical addresses, an unknown electronic address type code falls back to the
        /// Unknown type, so Type is never left null by the lookup.
        /// </summary>
        private List<ArItemElectronicAddress> GetElectronicAddresses(CommunicationParty cp)
        {
            return
                cp.ElectronicAddresses.Select(addr => new {addr1 = addr, addr = addr})
                    .Select(a => new ArItemElectronicAddress
                    {
                        Address = a.addr.Address,
                        Type = CodingSystems.ElectronicAddressType.All
                            .Where(addressType => addressType.V == a.addr1.TypeCodeValue).DefaultIfEmpty(
                                CodingSystems.ElectronicAddressType.Unknown)
                            .FirstOrDefault()
                    })
                    .ToList();
        }
    }
}
