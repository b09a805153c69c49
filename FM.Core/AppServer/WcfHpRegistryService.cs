/*
 * Searches a remote registry for health personnel, merges the hits with matching local users, and
 * refreshes stored person items from one of those two sources. SearchForHelsePerson maps the
 * remote hits to ArPerson through CreateArPerson. Each local user then replaces remote entries
 * with the same HprId or HerId, and every item is wrapped in AdrRegPersonAr. ValidateItems
 * rebuilds each qualifying item either from remote details (GetDetail) or from the local user,
 * saves it through arRepository and copies the saved Id onto the updated item. Validity of
 * approvals, specialities and rights is judged against clock.Today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.Core.Repositories.HpRegistryWebService;
using StructureMap;
using Person = FM.Core.Repositories.HpRegistryWebService.Person;

namespace FM.Core.AppServer
{
    public class WcfHpRegistryService : IWcfHpRegistryService
    {
        private readonly IHpRegistryWebService service;
        private readonly IUserRepository userRepository;
        private readonly IAddressRegisterItemRepository arRepository;
        private readonly IClock clock;
        private readonly ICheckUserRoles checkUserRoles;


        public WcfHpRegistryService(IHpRegistryWebService service, IUserRepository userRepository, IAddressRegisterItemRepository arRepository, IClock clock, ICheckUserRoles checkUserRoles)
        {
            this.service = service;
            this.userRepository = userRepository;
            this.arRepository = arRepository;
            this.clock = clock;
            this.checkUserRoles = checkUserRoles;
        }
        
        public ArServiceSearchResult SearchForHelsePerson(string searchString, int pageSize, int page, bool includeInactive, List<string> localRoles)
        {
            // localRoles only filters the local user search; the remote search gets null as its
            // last argument.
            var searchResult = service.SearchForHelsePerson(searchString, pageSize, page, includeInactive, null);
            var listOfArItems = MapToArItems(searchResult, clock.Today).ToList();

            IList<UserListItem> localResult = userRepository.SearchUsers(searchString, RepositorySearchType.HelseId, localRoles);

            // With a null or empty local result, the remote list is returned unchanged apart from
            // wrapping.
            if (localResult != null && localResult.Count > 0)
            {
                foreach (var l in localResult)
                {
                    var person = new ArPerson
                                 {
                                     Name = l.FullName,
                                     FirstName = l.FirstName,
                                     LastName = l.LastName,
                                     Speciality = l.Specialities,
                                     HealthCareProfessionTypes = l.Roles,
                                     Active = true,
                                     Source = ArItem.SearchItemSource.Local
                                 };

                    int hprId;
                    // A non-numeric HprId leaves person.HprId unset, so no entries are removed on
                    // that key.
                    if (int.TryParse(l.HprId, out hprId))
                    {
                        person.HprId = hprId;
                        // The list already holds local users added earlier in this loop, so a
                        // later local user with the same HprId removes an earlier one as well as
                        // remote hits.
                        listOfArItems.RemoveAll(x => x.HprId == person.HprId);
                    }
                    
                    int herId;
                    if (int.TryParse(l.HerId, out herId))
                    {
                        // The HerId round-trips through int, so "0123" is stored and compared as
                        // "123".
                        person.HerId = herId.ToString();
                        listOfArItems.RemoveAll(x => x.HerId == person.HerId);
                    }

                    // Local users are appended after the name-sorted remote hits, so the merged
                    // list is not in name order.
                    listOfArItems.Add(person);
                }
            }

            // The projection is lazy and runs in ToArray below, which reads clock.Now once per
            // item.
            var newList = listOfArItems.Select(x => (IArItemAr)new AdrRegPersonAr(x, clock.Now));
            
            // Paging totals come from the remote search only and do not reflect removed or added
            // local entries.
            return new ArServiceSearchResult(searchResult.TotalNumberOfResults, searchResult.PageSize, searchResult.CurrentPage, newList.ToArray());
        }

        public IList<IArPersonLocal> ValidateItems(List<IArPersonLocal> items)
        {
            var resultItems = new List<IArPersonLocal>();
            foreach (var aritem in items)
            {
                // Items that are not AdrRegPersonLocal, or whose HprId is non-numeric or zero, are
                // left out of the returned list.
                if (aritem is AdrRegPersonLocal x && int.TryParse(x.HprId, out int hprId) && hprId != 0)
                {
                    if (aritem.Source == ArItem.SearchItemSource.Hpr)
                    {
                        var found = GetDetail(hprId);
                        // GetDetail returns null when the remote detail result has no person; the
                        // item is then dropped.
                        if (found != null)
                        {
                            var update = x.Update(found);
                            // The saved registry item's Id is copied to the updated item so the
                            // two stay linked.
                            update.Id = arRepository.Save(found).Id;
                            resultItems.Add(update);
                        }
                    }
                    else
                    {
                        // hprId was parsed to int, so leading zeros are already gone: "00123" is
                        // looked up as "123".
                        var user = userRepository.GetUserByHprIdTrimLeadingZeros(hprId.ToString());
                        // An unknown HprId drops the item from the result.
                        if (user != null)
                        {
                            var arPerson = new ArPerson
                                           {
                                               Name = user.FullName,
                                               FirstName = user.GivenName,
                                               LastName = user.LastName,
                                               Speciality = string.Join(", ", user.Specialities.Select(s => s.Speciality.DN)),
                                               HealthCareProfessionTypes = checkUserRoles.TranslateAllRoles(user),
                                               Active = true,
                                               Source = ArItem.SearchItemSource.Local
                                           };
                            int hprid;
                            if (int.TryParse(user.HprId, out hprid))
                            {
                                arPerson.HprId = hprid;
                            }

                            int herid;
                            // With no HerIdent, the null Id fails to parse and HerId stays unset.
                            if (int.TryParse(user.HerIdent?.Id, out herid))
                            {
                                arPerson.HerId = herid.ToString();
                            }

                            // This wrapper is stamped with clock.Now, while GetDetail uses
                            // clock.Today.
                            var huh = new AdrRegPersonAr(arPerson, clock.Now);
                            var update = x.Update(huh);
                            update.Id = arRepository.Save(huh).Id;
                            resultItems.Add(update);
                        }
                    }
                }
            }

            return resultItems;
        }

        /// <summary>
        /// Fetches full details for one HprId and wraps them with today's date.
        /// </summary>
        private IArPersonAr GetDetail(int hprId)
        {
            var searchResult = service.GetDetails(hprId);
            var today = clock.Today;
            // Only the first person in the detail result is used; if there is none, null is
            // returned.
            var person = searchResult.Personer?.FirstOrDefault();
            if (person == null)
            {
                return null;
            }
            return new AdrRegPersonAr(CreateArPerson(person, today), today);
        }
        
        /// <summary>
        /// Projects each remote person once and orders the results by the built Name using the
        /// default string ordering.
        /// </summary>
        private static IEnumerable<ArPerson> MapToArItems(HprSearchResult results, DateTime todayDate)
        {
            return from hp in results.Personer
                   select new { hp, arItem = CreateArPerson(hp, todayDate) }
                   into a
                   orderby a.arItem.Name
                   select a.arItem;
        }

        /// <summary>
        /// Only approvals whose Gyldig period covers todayDate contribute. Within one,
        /// rekvisisjonsrett becomes true if any Rekvisisjonsretter period is valid. Valid
        /// specialities are collected, and so is the category when it is Aktiv. Duplicates across
        /// approvals are kept, so one speciality in two valid approvals appears twice.
        /// </summary>
        private static ArPerson CreateArPerson(Person person, DateTime todayDate)
        {
            bool rekvisisjonsrett = false;
            var spesialiteter = new List<string>();
            var kategorier = new List<string>();
            foreach (var godkjenning in person.Godkjenninger)
            {
                if (IsValidPeriod(godkjenning.Gyldig, todayDate))
                {
                    // The |= keeps Active true once any valid approval has a valid right.
                    rekvisisjonsrett |= godkjenning.Rekvisisjonsretter.Any(r => IsValidPeriod(r.Gyldig, todayDate));
                    foreach (var spesialitet in godkjenning.Spesialiteter)
                    {
                        if (IsValidPeriod(spesialitet.Gyldig, todayDate))
                        {
                            spesialiteter.Add(spesialitet.Type.Beskrivelse);
                        }
                    }

                    if (godkjenning.Helsepersonellkategori.Aktiv)
                    {
                        kategorier.Add(godkjenning.Helsepersonellkategori.Beskrivelse);
                    }
                }
            }
            var arPerson = new ArPerson
            {
                HprId = person.HPRNummer,
                Name = string.Join(" ", new List<string>{person.Fornavn, person.Mellomnavn, person.Etternavn}.Where(s => !string.IsNullOrEmpty(s))),
                FirstName = person.Fornavn,
                LastName = person.Etternavn,
                Active = rekvisisjonsrett,
                Speciality = spesialiteter.Count > 0 ? string.Join(", ", spesialiteter) : string.Empty,
                HealthCareProfessionTypes = kategorier.Count > 0 ? string.Join(", ", kategorier) : string.Empty,
                ParentName = null,
                Municipality = null,
                Addresses = GetAddresses(person),
                ElectronicAddresses = null,
                Source = ArItem.SearchItemSource.Hpr
            };
            return arPerson;
        }



        /// <summary>
        /// Both ends are inclusive, and a null Til means open-ended. A period starting on todayDate
        /// is valid, and so is one ending on it.
        /// </summary>
        private static bool IsValidPeriod(Periode period, DateTime todayDate)
        {
            return period.Fra <= todayDate && (period.Til == null || period.Til >= todayDate);
        }

        private static List<ArItemAddress> GetAddresses(Person person)
        {
            var list = new List<ArItemAddress>();
            // Addresses with a non-numeric Postkode are skipped.
            foreach (var addr in person.FysiskeAdresser)
            {
                // Parsing to int drops leading zeros: "0150" becomes 150.
                if (int.TryParse(addr.Postkode, out int postalCode))
                {
                    var item = new ArItemAddress
                    {
                        StreetAddress = addr.Gateadresse,
                        City = addr.Poststed,
                        PostalCode = postalCode,
                        Postbox = addr.Postboks,
                        Type = CodingSystems.AddressType.All.Where(addressType => addressType.V == addr.Type.Verdi).FirstOrDefault()
                    };
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
