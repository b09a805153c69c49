/*
 * Drives the report pages: choosing an institution, ward and date range, building the report, and
 * exporting it as CSV or Excel. Before any data is read, each action calls
 * fmDatabasesManager.SetInstitution, which checks the HER id and points the database configuration
 * at that institution's database. The institution list comes from fmInstitutionsRepository,
 * filtered to those the current user may access. Ward lists come from wardsCollectionRepository.
 * CreateReport validates the form and redirects either back to Index with the error messages or to
 * HReseptReport with the parameters as route values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.WebReports.FmDataAccess;
using FM.WebReports.Framework;
using FM.WebReports.Framework.Authorization;
using FM.WebReports.Models;

namespace FM.WebReports.Controllers
{
    [DbAccess]
    public class HomeController : Controller
    {
        private readonly IClock clock;
        private readonly IFmInstitutionsRepository fmInstitutionsRepository;
        private readonly IFmDatabasesManager fmDatabasesManager;
        private readonly IUserInstitutionAccess userInstitutionAccess;
        private readonly IHReseptReportRepository hReseptReportRepository;
        private readonly IHReseptExporter hReseptExporter;
        private readonly IAllowedMedicationRepository allowedMedicationRepository;
        private readonly IWardsCollectionRepository wardsCollectionRepository;

        public HomeController(
            IClock clock,
            IFmInstitutionsRepository fmInstitutionsRepository,
            IFmDatabasesManager fmDatabasesManager,
            IUserInstitutionAccess userInstitutionAccess,
            IHReseptReportRepository hReseptReportRepository,
            IHReseptExporter hReseptExporter,
            IAllowedMedicationRepository allowedMedicationRepository,
            IWardsCollectionRepository wardsCollectionRepository)
        {
            this.clock = clock;
            this.fmInstitutionsRepository = fmInstitutionsRepository;
            this.fmDatabasesManager = fmDatabasesManager;
            this.userInstitutionAccess = userInstitutionAccess;
            this.hReseptReportRepository = hReseptReportRepository;
            this.hReseptExporter = hReseptExporter;
            this.allowedMedicationRepository = allowedMedicationRepository;
            this.wardsCollectionRepository = wardsCollectionRepository;
        }

        [AuthorizeForAnyInstitution]
        public ActionResult Index(
            string institutionHerId = null, 
            string selectedWardName = null, 
            DateTime? dateFrom = null, 
            DateTime? dateTo = null, 
            string errorMessages = null)
        {
            var institutions = GetAllAuthorizedInstitutions();
            // When no institution is given, the first entry is used, which is alphabetical by
            // name. The list is never empty here because GetAllAuthorizedInstitutions throws in
            // that case.
            var institutionHerIdToUse = !string.IsNullOrEmpty(institutionHerId) ? institutionHerId : institutions.First().Value;

            fmDatabasesManager.SetInstitution(institutionHerIdToUse);

            var today = clock.Today;
            // The default range is the whole previous month. For a today in month M, DateFrom is
            // the first day of M−1 and DateTo is the day before the first of M. AddMonths carries
            // January back to December of the previous year.
            var model = new HReportParameters
                            {
                                InstitutionHerId = institutionHerIdToUse,
                                SelectedWardName = selectedWardName,
                                DateFrom = dateFrom ?? new DateTime(today.AddMonths(-1).Year, today.AddMonths(-1).Month, 1),
                                DateTo = dateTo ?? new DateTime(today.Year, today.Month, 1).AddDays(-1),
                                ErrorMessages = errorMessages,
                                AllInstitutions = institutions,
                                Wards = GetWardsForInstitution(institutionHerIdToUse),
                            };

            return View(model);
        }

        /// <summary>
        /// SetInstitution throws for an unknown or null HER id before any wards are listed.
        /// </summary>
        [HttpGet, AuthorizeForSingleInstitution, NoCache]
        public ActionResult LoadWardsForInstitution(string institutionHerId)
        {
            fmDatabasesManager.SetInstitution(institutionHerId);

            var model = new HReportParameters
                            {
                                Wards = GetWardsForInstitution(institutionHerId)
                            };
            return PartialView("WardsListPartialView", model);
        }

        [HttpPost, ValidateAntiForgeryToken, NoCache]
        public ActionResult CreateReport(HReportParameters parameters)
        {
            // On invalid input, the distinct error messages are joined with newlines and sent back
            // to Index as a query value, together with the chosen institution, ward and dates.
            if (!ModelState.IsValid)
            {
                parameters.AllInstitutions = GetAllAuthorizedInstitutions();
                parameters.Wards = GetWardsForInstitution(parameters.InstitutionHerId);

                var errorMessages = String.Join("\n", ModelState.Values.SelectMany(x => x.Errors.Select(y => y.ErrorMessage)).Distinct());

                return RedirectToAction("Index", "Home", new
                {
                    institutionHerId = parameters.InstitutionHerId,
                    selectedWardName = parameters.SelectedWardName,
                    dateFrom = parameters.DateFrom,
                    dateTo = parameters.DateTo,
                    errorMessages
                });
            }

            // The parameters object's properties become route values, which HReseptReport binds
            // back into HReportParameters.
            return RedirectToAction("HReseptReport", "Home", parameters);
        }

        [AuthorizeForSingleInstitution]
        public ActionResult HReseptReport(HReportParameters parameters)
        {
            // SetInstitution supplies the institution name and points the configuration at its
            // database, so the report is loaded with that database selected. The
            // allowed-medication list limits which items the report includes.
            var institutionData = fmDatabasesManager.SetInstitution(parameters.InstitutionHerId);

            var model = hReseptReportRepository.LoadReportData(parameters.InstitutionHerId,
                                                                       institutionData.Name,
                                                                       parameters.SelectedWardName,
                                                                       parameters.DateFrom,
                                                                       parameters.DateTo,
                                                                       allowedMedicationRepository.Load());

            // The parameters are passed to the view alongside the report model.
            ViewBag.ReportParameters = parameters;
            return View(model);
        }

        public ActionResult EditMedicinesList()
        {
            return RedirectToAction("Index", "AllowedItems");
        }

        /// <summary>
        /// The ward name is used as both value and text and the Guid is dropped, so a selected ward
        /// reaches the report by its name.
        /// </summary>
        private IList<SelectListItem> GetWardsForInstitution(string herId)
        {
            return wardsCollectionRepository
                .GetWardsForInstitution(herId)
                .Select(x=> new SelectListItem
                    {
                        Value = x.Item2,
                        Text = x.Item2
                    })
                .ToList();
        }

        /// <summary>
        /// Throws if no institutions are known at all, and throws UnauthorizedAccessException if
        /// the current user may access none of them. Otherwise it returns the permitted ones as
        /// select items sorted by name.
        /// </summary>
        private IList<SelectListItem> GetAllAuthorizedInstitutions()
        {
            var allInstitutions = fmInstitutionsRepository.GetInstitutions().ToList();
            if (!allInstitutions.Any())
            {
                throw new Exception("No valid institutions defined in the web.config file");
            }

            // Each institution is checked against the request user's name, one access lookup per
            // institution.
            var result = allInstitutions
                .Where(x => userInstitutionAccess.HasAccessToInstitution(HttpContext.User.Identity.Name, x.Item1))
                .Select(x => new SelectListItem { Value = x.Item1, Text = x.Item2 })
                .OrderBy(x=> x.Text)
                .ToList();

            if (!result.Any())
            {
                throw new UnauthorizedAccessException(I18NProperties.Instance.WebReportsErrorNoInstitutionAccess);
            }

            return result;
        }

        /// <summary>
        /// Loads the same data as HReseptReport and returns it as CSV; the excel flag is passed to
        /// ConvertToCsv. The text is encoded with UnicodeEncoding, which gives UTF-16 little-endian
        /// bytes, and GetBytes adds no byte-order mark.
        /// </summary>
        [AuthorizeForSingleInstitution]
        public FileContentResult Export(string institutionHerId, string selectedWardName, DateTime dateFrom, DateTime dateTo, bool excel)
        {
            var institutionData = fmDatabasesManager.SetInstitution(institutionHerId);

            var reportData = hReseptReportRepository.LoadReportData(institutionHerId,
                                                                    institutionData.Name,
                                                                    selectedWardName,
                                                                    dateFrom,
                                                                    dateTo,
                                                                    allowedMedicationRepository.Load());

            return File(new UnicodeEncoding().GetBytes(hReseptExporter.ConvertToCsv(reportData, excel)), "text/csv", ReportExportName(reportData.InstitutionName, false));
        }

        /// <summary>
        /// Same data as Export, delivered as an xlsx file built by the exporter.
        /// </summary>
        [AuthorizeForSingleInstitution]
        public FileContentResult ExportToExcel(string institutionHerId, string selectedWardName, DateTime dateFrom, DateTime dateTo)
        {
            var institutionData = fmDatabasesManager.SetInstitution(institutionHerId);

            var reportData = hReseptReportRepository.LoadReportData(institutionHerId,
                                                                    institutionData.Name,
                                                                    selectedWardName,
                                                                    dateFrom,
                                                                    dateTo,
                                                                    allowedMedicationRepository.Load());
            var result = hReseptExporter.ToExcelFile(reportData);

            return File(result, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", ReportExportName(reportData.InstitutionName, true));
        }

        /// <summary>
        /// Builds the download name as HResepter-{institution name}-{today as yyyy-MM-dd}, ending
        /// in .xlsx or .csv depending on excel.
        /// </summary>
        private string ReportExportName(string institutionName, bool excel)
        {
            return string.Format("HResepter-{0}-{1}.{2}", institutionName, clock.Today.ToString("yyyy-MM-dd"), excel? "xlsx" : "csv");
        }
    }
}
