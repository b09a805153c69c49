/*
 * Persists address register entries and reads them back as local items, delivery agents and
 * per-use-case "last used" lists. Push calls Save, which finds or creates the entity row, copies
 * the item's fields and replaces its postal and electronic address rows only when the incoming
 * query time is newer. Push then stamps a last-used row for the entry and use case. GetItems reads
 * those stamps back newest first, and the Create* helpers turn each entity into the most specific
 * local item type that its ItemType and IsDetail flag allow. GetItemValidity uses the shared clock
 * to work out how fresh an item is.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Exceptions;
using FM.Core.Repositories.Impl;
using VALMEBEX.Common.DataModel;
using ArItemType = FM.Common.ClientServerApi.ArItem.ItemType;
using ItemType = FM.Common.ClientServerApi.ArItem.ItemType;
using SearchItemSource = FM.Common.ClientServerApi.ArItem.SearchItemSource;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Each public method opens its own data context from the provider, so entities and pending
    /// changes are never shared between calls.
    /// </summary>
    public class AddressRegisterItemRepository : IAddressRegisterItemRepository
    {
        /// <summary>
        /// Supplies a fresh data context on each call; Push and Save each get a separate one.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;
        /// <summary>
        /// Gives the time stamped on last-used rows and the date used to decide whether a stored
        /// item is out of date.
        /// </summary>
        private readonly IClock               clock;

        public AddressRegisterItemRepository(IDataContextProvider dataContextProvider, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock               = clock;
        }

        /// <summary>
        /// Saves the item, records that it was used for the given use case, and returns the stored
        /// entity's Id.
        /// </summary>
        public Guid Push(IArItem arItem, ArItemUseCase useCase)
        {
            if (arItem == null)
            {
                throw new ArgumentNullException("arItem", "Unable to persist adresseregister item since no item has been supplied.");
            }


            // This context only handles the last-used row; Save submits the entry and its
            // addresses through its own context before this one is used.
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();
            // The item is committed here, so if the later SubmitChanges fails, the entry stays
            // saved without a last-used stamp.
            AdresseRegisterItemEntity arItemEntity = Save(arItem);
            // There is at most one last-used row per entry and use case; an existing row is
            // updated rather than duplicated.
            var lastUsed = dataContext.LastUsedAdresseRegisterItems.Where(entity => entity.AdresseRegisterItemId == arItemEntity.Id && entity.UseCase == (int)useCase).FirstOrDefault();

            if (lastUsed == null)
            {
                lastUsed = new LastUsedAdresseRegisterItem { AdresseRegisterItemId = arItemEntity.Id, UseCase = (int)useCase };
                dataContext.LastUsedAdresseRegisterItems.InsertOnSubmit(lastUsed);
            }

            // Set for both new and existing rows, so GetItems orders the entry by its latest use.
            lastUsed.LastUsed = clock.Now;
            dataContext.SubmitChanges();
            return arItemEntity.Id;
        }

        /// <summary>
        /// Finds or creates the entity for the item, refreshes its fields and addresses when the
        /// item is newer, submits, and returns the tracked entity.
        /// </summary>
        public AdresseRegisterItemEntity Save(IArItem arItem)
        {
            FmDataContext dataContext = dataContextProvider.GetNewDataContext();
            var arItemLocal = arItem as IArItemLocal;
            AdresseRegisterItemEntity arItemEntity;
            // Local items already carry the entity Id, so they are matched on Id alone.
            if (arItemLocal != null)
            {
                arItemEntity = dataContext.AdresseRegisterItemEntities.Where(entity => entity.Id == arItemLocal.Id).FirstOrDefault();
                if (arItemEntity == null)
                {
                    // LastUpdated starts at DateTime.MinValue, so the refresh check below passes
                    // for any later QueryTime and fills the new row.
                    arItemEntity = new AdresseRegisterItemEntity {Id   = arItemLocal.Id, HerId  = arItemLocal.HerId, LastUpdated = DateTime.MinValue, IsBandagist  = false, IsDetail = false};
                    dataContext.AdresseRegisterItemEntities.InsertOnSubmit(arItemEntity);
                }
            }
            else
            {
                // Other items are matched by HerId first; a person with no HerId match is then
                // matched by HprId.
                arItemEntity = dataContext.AdresseRegisterItemEntities.Where(agent => agent.HerId == arItem.HerId).FirstOrDefault();

                if (arItemEntity == null && arItem is IArPerson)
                {
                    var pItem = arItem as IArPerson;
                    arItemEntity = dataContext.AdresseRegisterItemEntities.Where(agent => agent.HprId == pItem.HprId).FirstOrDefault();
                }

                if (arItemEntity == null)
                {
                    // A new Id is generated only when no existing row matched.
                    arItemEntity = new AdresseRegisterItemEntity {Id   = SequentialGuid.NewGuid(), HerId  = arItem.HerId, LastUpdated = DateTime.MinValue, IsBandagist  = false, IsDetail = false};
                    dataContext.AdresseRegisterItemEntities.InsertOnSubmit(arItemEntity);
                }
            }

            // Only organizations and persons carry detail fields; other item kinds are summary
            // entries.
            bool isHierarchyChildOnly = (arItem is IArOrganization || arItem is IArPerson);
            // A row that already holds detail is not overwritten by a summary item. For example, a
            // stored detailed organization that is later pushed as a plain item with a newer
            // QueryTime keeps all its fields.
            bool onlyInformationOfHierarchy = arItemEntity.IsDetail && !isHierarchyChildOnly;

            // Equal or older query times are ignored, so the stored data never goes back to an
            // earlier answer. SubmitChanges below still runs, which commits a newly inserted row
            // even when nothing was copied.
            if (arItemEntity.LastUpdated   < arItem.QueryTime && !onlyInformationOfHierarchy)
            {
                arItemEntity.Name = arItem.Name;
                arItemEntity.ParentName = arItem.ParentName;
                arItemEntity.AddressInformation = arItem.AddressInformation;
                arItemEntity.LastUpdated = arItem.QueryTime;

                // Only the "notified to be deleted" validity marks the row invalid; every other
                // validity keeps it valid.
                arItemEntity.IsValid  = arItem.Validity != ArItemValidity.Answer_from_cache_notified_to_be_deleted;
                arItemEntity.IsActive = arItem.Active;

                arItemEntity.ItemType = (int) arItem.Type;
                arItemEntity.Source   = (short) arItem.Source;

                if (arItem is IArOrganization)
                {
                    var organization = arItem as IArOrganization;
                    // IsDetail is set here and for persons. Once set, later summary items no
                    // longer overwrite this row.
                    arItemEntity.IsDetail = true;
                    arItemEntity.OrganizationNumber       = organization.OrganizationNumber;
                    arItemEntity.ParentOrganizationNumber = organization.ParentOrganizationNumber;
                    arItemEntity.IsBandagist              = organization.IsBandagist;
                }
                else if (arItem is IArPerson)
                {
                    var person = arItem as IArPerson;
                    arItemEntity.IsDetail               = true;
                    // ExtractLastName fills in missing first and last names from the full name. "A
                    // B C" gives first name "A B" and last name "C"; a single word "X" gives first
                    // name "X" and an empty last name.
                    arItemEntity.FirstName              = person.FirstName ?? ExtractLastName(person.Name, false);
                    arItemEntity.LastName               = person.LastName  ?? ExtractLastName(person.Name, true);
                    arItemEntity.Speciality             = person.Speciality;
                    arItemEntity.HealtcareProffessionTypes = person.HealthcareProfessionTypes;
                    arItemEntity.HprId                  = person.HprId;
                    arItemEntity.ParentOrganizationNumber = person.ParentOrganizationNumber;
                }

                // Addresses are handled for every IArItemAr that passes the refresh check,
                // detailed or not.
                if (arItem is IArItemAr)
                {
                    var arItemAr = arItem as IArItemAr;

                    // A null or empty address list leaves the stored rows untouched; a list with
                    // entries replaces them all, even if none of them qualify.
                    if (arItemAr.Addresses != null && arItemAr.Addresses.Count > 0)
                    {
                        dataContext.PhysicalAddressEntities.DeleteAllOnSubmit(arItemEntity.PhysicalAddressEntities.ToList());
                        foreach (var at in AddressType.All)
                        {
                            // Existing address rows are removed before these inserts, so each
                            // refresh that reaches here replaces the rows for the entry.
                            var address = arItemAr.Addresses.FirstOrDefault(a => a.Type.V == at.V);

                            if (address != null && !string.IsNullOrWhiteSpace(address.StreetAddress))
                            {
                                string country = null;
                                // Country is set only when the municipality code's display name
                                // differs from the literal "Ukjent"; otherwise it stays null.
                                // County stores the municipality value itself.
                                if (MunicipalCodes.FromValue(arItemAr.Municipality?.V).DN != "Ukjent")
                                {
                                    country = CountryCodes.Norge.V;
                                }

                                // PostalCode is kept as the integer's string form;
                                // CreateArItemAddresses parses it back to int.
                                dataContext.PhysicalAddressEntities.InsertOnSubmit(new PhysicalAddressEntity {Id   = SequentialGuid.NewGuid(), Type = address.Type.V, StreetAdr = address.StreetAddress, PostalCode    = address.PostalCode.ToString(), City = address.City, Postbox = address.Postbox, County = arItemAr.Municipality?.V, Country = country, AdresseRegisterItemEntity = arItemEntity});
                            }
                        }
                    }

                    // As with postal addresses, a null or empty list keeps the stored electronic
                    // addresses.
                    if (arItemAr.ElectronicAddresses != null && arItemAr.ElectronicAddresses.Count > 0)
                    {
                        dataContext.ElectronicAddressEntities.DeleteAllOnSubmit(arItemEntity.ElectronicAddressEntities.ToList());
                        // Same rule as for postal addresses: the first address per known type,
                        // blanks skipped, existing rows replaced.
                        foreach (var ea in ElectronicAddressType.All)
                        {
                            var address = arItemAr.ElectronicAddresses.FirstOrDefault(a => a.Type.V == ea.V);
                            if (address != null && !string.IsNullOrWhiteSpace(address.Address))
                            {
                                dataContext.ElectronicAddressEntities.InsertOnSubmit(new ElectronicAddressEntity {Id = SequentialGuid.NewGuid(), Type = address.Type.V, Address = address.Address, AdresseRegisterItemEntity = arItemEntity});
                            }
                        }
                    }
                }
            }

            // Commits the insert, field updates and address replacements together in this context.
            dataContext.SubmitChanges();

            return arItemEntity;
        }

        /// <summary>
        /// Despite its name, returns either the last word (onlyLastName true) or all words before
        /// it, split on single spaces only. Consecutive spaces produce empty parts, which are kept
        /// in the join.
        /// </summary>
        private string ExtractLastName(string arPersonName, bool onlyLastName)
        {
            string[] splitted = arPersonName.Split(new [] {' '});
            if (splitted.Length <= 1)
            {
                // A name with no space counts entirely as the first name, and the last name is
                // empty.
                return onlyLastName ? "" : String.Join(" ", splitted);
            }

            return onlyLastName ? splitted.Last() : String.Join(" ", splitted, 0, splitted.Length - 1);
        }

        /// <summary>
        /// Returns up to numberOfItem entries last used for the use case, newest first, as local
        /// items.
        /// </summary>
        public IList<IArItemLocal> GetItems(ArItemUseCase useCase, int numberOfItem)
        {
            var db = dataContextProvider.GetNewDataContext();

            // Every entry in the result has a last-used row for this use case.
            var items = from lastUsedItem in db.LastUsedAdresseRegisterItems
                        from arEntity in db.AdresseRegisterItemEntities
                        where lastUsedItem.UseCase == (int) useCase
                              && lastUsedItem.AdresseRegisterItemId == arEntity.Id
                              && !(arEntity.ItemType == (int) ArItemType.Department && arEntity.IsDetail == true)
                              && ((int)useCase != (int)ArItemUseCase.DialogMeldingReceiver
                                   || (arEntity.ElectronicAddressEntities.Any() && arEntity.PhysicalAddressEntities.Any()))
                        orderby lastUsedItem.LastUsed descending
                        select CreateArItem(arEntity);

            // Take is applied before ToList, so at most numberOfItem entities are read. A count of
            // zero gives an empty list.
            return items.Take(numberOfItem).ToList();
        }

        /// <summary>
        /// Maps an entity to a delivery agent whatever its ItemType. A null Source becomes source
        /// value 0, and validity is derived from the clock.
        /// </summary>
        public IDeliveryAgentLocal CreateDeliveryAgent(AdresseRegisterItemEntity arItemEntity)
        {
            return new DeliveryAgentLocal
            {
                Id                         = arItemEntity.Id,
                HerId                      = arItemEntity.HerId,
                Name                       = arItemEntity.Name,
                ParentName                 = arItemEntity.ParentName,
                AddressInformation         = arItemEntity.AddressInformation,
                OrganizationNumber         = arItemEntity.OrganizationNumber,
                ParentOrganizationNumber   = arItemEntity.ParentOrganizationNumber,
                QueryTime                  = arItemEntity.LastUpdated,
                Validity                   = GetItemValidity(arItemEntity),
                Source                     = (SearchItemSource) (arItemEntity.Source ?? 0),
                IsBandagist                = arItemEntity.IsBandagist
            };
        }

        /// <summary>
        /// Returns the first entity whose HerId matches, or null when none does.
        /// </summary>
        public IDeliveryAgent GetDeliveryAgentByHerId(string herId)
        {
            var dataContext = dataContextProvider.GetNewDataContext();
            var arItem = dataContext.AdresseRegisterItemEntities.Where(agent => agent.HerId == herId).FirstOrDefault();

            if (arItem == null)
            {
                return null;
            }

            return CreateDeliveryAgent(arItem);
        }

        /// <summary>
        /// Derives validity from the stored flag and the date of the last refresh rather than
        /// storing it.
        /// </summary>
        private ArItemValidity GetItemValidity(AdresseRegisterItemEntity arItemEntity)
        {
            if (arItemEntity.IsValid)
            {
                // Only the date part is compared. An entry last updated yesterday at 23:59 is
                // reported as needing an update today, while one updated today at 00:01 is
                // Current.
                if (arItemEntity.LastUpdated.Date < clock.Today)
                {
                    return ArItemValidity.Answer_from_cache_notified_to_be_updated;
                }

                return ArItemValidity.Current;
            }

            // Rows saved from an item that was notified as deleted are reported as deleted again.
            return ArItemValidity.Answer_from_cache_notified_to_be_deleted;
        }

        /// <summary>
        /// Chooses the builder from the stored ItemType; any other value falls through and returns
        /// null.
        /// </summary>
        private IArItemLocal CreateArItem(AdresseRegisterItemEntity arItemEntity)
        {
            IArItemLocal result = null;
            switch (arItemEntity.ItemType)
            {
                case (int) ArItemType.Organization:
                    result = CreateOrganization(arItemEntity);
                    break;
                case (int) ArItemType.Person:
                    result = CreatePerson(arItemEntity);
                    break;
                case (int) ArItemType.Service:
                    result = CreateService(arItemEntity);
                    break;
                case (int) ArItemType.Department:
                    result = CreateDepartment(arItemEntity);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Departments are built only as generic local items; a detailed department throws instead.
        /// </summary>
        private IArItemLocal CreateDepartment(AdresseRegisterItemEntity arItemEntity)
        {
            if (arItemEntity.IsDetail)
            {
                throw new NotImplementedFaultException("Unable to create a local adresseregister entry based on the supplied item because it is a detailed item.");
            }

            return CreateArItemLocal(arItemEntity);
        }

        /// <summary>
        /// Generic builder used for departments and for non-detailed services, persons and
        /// organizations. It leaves out the detail fields that the typed builders set.
        /// </summary>
        private IArItemLocal CreateArItemLocal(AdresseRegisterItemEntity arItemEntity)
        {
            var arItem = new AdrRegItemLocal
            {
                Id = arItemEntity.Id,
                HerId = arItemEntity.HerId,
                Name = arItemEntity.Name,
                ParentName = arItemEntity.ParentName,
                AddressInformation = arItemEntity.AddressInformation,
                QueryTime = arItemEntity.LastUpdated,
                Validity = GetItemValidity(arItemEntity),
                Active = arItemEntity.IsActive,
                Source = (SearchItemSource) (arItemEntity.Source ?? 0),
                Type = (ItemType) arItemEntity.ItemType,
                Municipality = MunicipalCodes.FromValue(arItemEntity.PhysicalAddressEntities.FirstOrDefault(pae => !string.IsNullOrWhiteSpace(pae.County))?.County),
                Addresses = CreateArItemAddresses(arItemEntity.PhysicalAddressEntities),
                ElectronicAddresses = CreateArItemElectronicAddresses(arItemEntity.ElectronicAddressEntities)
            };

            return arItem;
        }

        /// <summary>
        /// A detailed service gets its own local type with the same fields as the generic builder;
        /// a non-detailed one uses the generic item.
        /// </summary>
        private IArItemLocal CreateService(AdresseRegisterItemEntity arItemEntity)
        {
            if (arItemEntity.IsDetail)
            {
                var arItem = new AdrRegServiceLocal
                {
                    Id = arItemEntity.Id,
                    HerId = arItemEntity.HerId,
                    Name = arItemEntity.Name,
                    ParentName = arItemEntity.ParentName,
                    AddressInformation = arItemEntity.AddressInformation,
                    QueryTime = arItemEntity.LastUpdated,
                    Validity = GetItemValidity(arItemEntity),
                    Active = arItemEntity.IsActive,
                    Source = (SearchItemSource) (arItemEntity.Source ?? 0),
                    Type = (ItemType) arItemEntity.ItemType,
                    Municipality = MunicipalCodes.FromValue(arItemEntity.PhysicalAddressEntities.FirstOrDefault(pae => !string.IsNullOrWhiteSpace(pae.County))?.County),
                    Addresses = CreateArItemAddresses(arItemEntity.PhysicalAddressEntities),
                    ElectronicAddresses = CreateArItemElectronicAddresses(arItemEntity.ElectronicAddressEntities)
                };

                return arItem;
            }

            return CreateArItemLocal(arItemEntity);
        }

        /// <summary>
        /// Detailed persons also get names, speciality, HprId and organization numbers.
        /// OrganizationNumber is read here, although Save only writes it for organizations.
        /// </summary>
        private IArItemLocal CreatePerson(AdresseRegisterItemEntity arItemEntity)
        {
            if (arItemEntity.IsDetail)
            {
                var arItem = new AdrRegPersonLocal
                {
                    Id                       = arItemEntity.Id,
                    HerId                    = arItemEntity.HerId,
                    Name                     = arItemEntity.Name,
                    FirstName                = arItemEntity.FirstName,
                    LastName                 = arItemEntity.LastName,
                    Speciality               = arItemEntity.Speciality,
                    HprId                    = arItemEntity.HprId,
                    ParentName               = arItemEntity.ParentName,
                    AddressInformation       = arItemEntity.AddressInformation,
                    OrganizationNumber       = arItemEntity.OrganizationNumber,
                    ParentOrganizationNumber = arItemEntity.ParentOrganizationNumber,
                    QueryTime                = arItemEntity.LastUpdated,
                    Validity                 = GetItemValidity(arItemEntity),
                    Active                   = arItemEntity.IsActive,
                    Source                   = (SearchItemSource) (arItemEntity.Source ?? 0),
                    Type                     = (ItemType) arItemEntity.ItemType,
                    Municipality             = MunicipalCodes.FromValue(arItemEntity.PhysicalAddressEntities.FirstOrDefault(pae => !string.IsNullOrWhiteSpace(pae.County))?.County),
                    Addresses                = CreateArItemAddresses(arItemEntity.PhysicalAddressEntities),
                    ElectronicAddresses      = CreateArItemElectronicAddresses(arItemEntity.ElectronicAddressEntities)
                };

                return arItem;
            }

            return CreateArItemLocal(arItemEntity);
        }

        /// <summary>
        /// Detailed organizations also get organization numbers and the IsBandagist flag.
        /// </summary>
        private IArItemLocal CreateOrganization(AdresseRegisterItemEntity arItemEntity)
        {
            if (arItemEntity.IsDetail)
            {
                var arItem = new AdrRegOrganizationLocal
                {
                    Id                       = arItemEntity.Id,
                    HerId                    = arItemEntity.HerId,
                    Name                     = arItemEntity.Name,
                    ParentName               = arItemEntity.ParentName,
                    AddressInformation       = arItemEntity.AddressInformation,
                    OrganizationNumber       = arItemEntity.OrganizationNumber,
                    ParentOrganizationNumber = arItemEntity.ParentOrganizationNumber,
                    QueryTime                = arItemEntity.LastUpdated,
                    Validity                 = GetItemValidity(arItemEntity),
                    IsBandagist              = arItemEntity.IsBandagist,
                    Active                   = arItemEntity.IsActive,
                    Source                   = (SearchItemSource) (arItemEntity.Source ?? 0),
                    Type                     = (ItemType) arItemEntity.ItemType,
                    Municipality             = MunicipalCodes.FromValue(arItemEntity.PhysicalAddressEntities.FirstOrDefault(pae => !string.IsNullOrWhiteSpace(pae.County))?.County),
                    Addresses                = CreateArItemAddresses(arItemEntity.PhysicalAddressEntities),
                    ElectronicAddresses      = CreateArItemElectronicAddresses(arItemEntity.ElectronicAddressEntities)
                };

                return arItem;
            }

            return CreateArItemLocal(arItemEntity);
        }

        /// <summary>
        /// Returns null, not an empty list, when the entity has no physical address rows.
        /// </summary>
        private static List<ArItemAddress> CreateArItemAddresses(EntitySet<PhysicalAddressEntity> pae)
        {
            List<ArItemAddress> addresses = null;

            if (pae.Any())
            {
                addresses = new List<ArItemAddress>(pae.Select(p => new ArItemAddress
                                                                    {
                                                                        Type = AddressType.FromValue(p.Type),
                                                                        StreetAddress = p.StreetAdr,
                                                                        City = p.City,
                                                                        PostalCode = int.Parse(!string.IsNullOrWhiteSpace(p.PostalCode) ? p.PostalCode : "0"),
                                                                        Postbox = p.Postbox
                                                                    }));
            }

            return addresses;
        }

        /// <summary>
        /// Returns null, not an empty list, when there are no electronic address rows; each row
        /// keeps its stored address and type.
        /// </summary>
        private static List<ArItemElectronicAddress> CreateArItemElectronicAddresses(EntitySet<ElectronicAddressEntity> eae)
        {
            List<ArItemElectronicAddress> electronicAddresses = null;

            if (eae.Any())
            {
                electronicAddresses = new List<ArItemElectronicAddress>(eae?.Select(e => new ArItemElectronicAddress
                                                                                         {
                                                                                             Address = e.Address,
                                                                                             Type = ElectronicAddressType.FromValue(e.Type)
                                                                                         }));
            }

            return electronicAddresses;
        }
    }
}
