/*
 * Serves the pages for viewing and editing the single allowed-medication list. Index shows the
 * stored list with names, and ItemSearch returns search hits that are not yet on it. AddItem and
 * RemoveItem change the stored list and then call UpdateAllInstances, which rereads the wards of
 * every configured database. The two edit actions return null, which MVC sends as an empty
 * response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using FM.Core;
using FM.Core.Repositories.Impl;
using FM.WebReports.FmDataAccess;
using FM.WebReports.Framework;
using FM.WebReports.Framework.Authorization;
using FM.WebReports.Models;

namespace FM.WebReports.Controllers
{
    [DbAccess]
    [NoCache]
    public class AllowedItemsController : Controller
    {
        private readonly IAllowedMedicationRepository allowedMedicationRepository;
        private readonly ISearchMedicationForReportRepository searchMedicationForReportRepository;
        private readonly IWardsCollectionRepository wardsCollectionRepository;
        private readonly ILocalConfiguration localConfiguration;
        private readonly IDatabaseConfiguration databaseConfiguration;

        public AllowedItemsController(IAllowedMedicationRepository allowedMedicationRepository, ISearchMedicationForReportRepository searchMedicationForReportRepository, IWardsCollectionRepository wardsCollectionRepository, ILocalConfiguration localConfiguration, IDatabaseConfiguration databaseConfiguration)
        {
            this.allowedMedicationRepository = allowedMedicationRepository;
            this.searchMedicationForReportRepository = searchMedicationForReportRepository;
            this.wardsCollectionRepository = wardsCollectionRepository;
            this.localConfiguration = localConfiguration;
            this.databaseConfiguration = databaseConfiguration;
        }


        [AuthorizeForAnyInstitution]
        public ActionResult Index()
        {
            var items = allowedMedicationRepository.Load();

            // GetNames is called only when the list has entries; an empty list gives a model with
            // an empty name list.
            var model = new AllowedMedicationsModel(items.AllowedMedication.Any() ? searchMedicationForReportRepository.GetNames(items) : new List<HReseptMedicationWithName>());

            return View(model);
        }

        public ActionResult ItemSearch(string search)
        {
            var allowedList = allowedMedicationRepository.Load();

            var items = new List<HReseptMedicationWithName>();

            var result = searchMedicationForReportRepository.Search(search);
            // Search may give null or an empty list, and both leave the partial view empty.
            if (result!=null && result.Any())
            {
                result.ForEach(x =>
                    {
                        // A hit whose ItemId already appears on the list is dropped, matched by id
                        // alone, so the partial view offers only items that can still be added.
                        if (!allowedList.AllowedMedication.Any(y => y.Id.Equals(x.ItemId)))
                            items.Add(new HReseptMedicationWithName(HReseptMedicationTypeConverter.FromChar(x.ItemType), x.ItemId, x.NameFormStrength));
                    });
            }

            return PartialView("_ItemSearchList", items);
        }

        [AuthorizeForAnyInstitution]
        public ActionResult RemoveItem(string id)
        {
            allowedMedicationRepository.Remove(id);
            
            UpdateAllInstances();
            
            return null;
        }

        [AuthorizeForAnyInstitution]
        public ActionResult AddItem(string id, string type)
        {
            // The type arrives as a string and is converted before the item is built; Add keeps
            // the list unchanged when the id is already there.
            var item = new HReseptMedication(HReseptMedicationTypeConverter.FromString(type), id);

            allowedMedicationRepository.Add(item);
            
            UpdateAllInstances();
            
            return null;
        }

        private void UpdateAllInstances()
        {
            // For each configured database in turn, the configuration is pointed at it before its
            // wards are reread from scratch, replacing each institution's earlier list. When the
            // loop ends, the configuration is left pointing at the last database.
            foreach (var connstr in localConfiguration.ConnectionStrings.ToList())
            {
                databaseConfiguration.OverrideRegistryConnectionString(connstr);
                wardsCollectionRepository.ForceUpdateWardsCollection(connstr);
            }
        }

    }
}
