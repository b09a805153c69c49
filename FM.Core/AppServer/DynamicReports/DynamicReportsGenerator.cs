/*
 * Builds dynamic prescription reports in two phases: a database query narrowed by filters, then
 * in-memory processing that the database cannot do. GenerateDynamicReport rewrites the incoming
 * filters, stores a pending report row and starts StartReportGeneration on a background thread
 * that the cancellation service knows about. That thread runs GenerateQuery (where-filters, column
 * projection and, when every sort column allows it, database sorting), then GenerateReport.
 * GenerateReport loads deliveries, computes column values, applies post-query filters and
 * in-memory sorting, and splits rows into groups. Most long loops call CheckReportCancellation,
 * whose ReportCanceledException ends the run through the cancel clean-up path instead of the
 * failure path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Reporting;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Sorters;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.Core.Utilities;
using Group = FM.Common.DataModel.Reporting.Group;
using Delivery = FM.Common.DataModel.Reporting.Delivery;

namespace FM.Core.AppServer.DynamicReports
{
    public class DynamicReportsGenerator : IGenerateDynamicReports
    {
        #region Constructor

        public DynamicReportsGenerator(IDynamicReportsRepository dynamicReportsRepository
            , IClock clock
            , IGetColumnValues columnValuesProvider
            , ICacheDynamicReports dynamicReportsCache
            , IDataContextProvider dataContextProvider
            , IThreadManager threadManager
            , IWcfMedicationService medicationService
            , ICancelReportGeneration cancelReportGeneration
            , IVibItemRepository vibItemRepository
            , IM25MessagesRepository m25MessagesRepository
            , IServiceLocator serviceLocator
            , IContainReportColumnProperties reportColumnProperties
            , IConvertReportParameters reportParametersConverter
            , ICodingSystems codingSystems
            , IUserRepository userRepository)
        {
            this.dynamicReportsRepository = dynamicReportsRepository;
            this.clock = clock;
            this.columnValuesProvider = columnValuesProvider;
            this.dynamicReportsCache = dynamicReportsCache;
            this.dataContextProvider = dataContextProvider;
            this.threadManager = threadManager;
            this.medicationService = medicationService;
            this.cancelReportGeneration = cancelReportGeneration;
            this.vibItemRepository = vibItemRepository;
            this.m25MessagesRepository = m25MessagesRepository;
            this.serviceLocator = serviceLocator;
            this.reportColumnProperties = reportColumnProperties;
            this.reportParametersConverter = reportParametersConverter;
            this.codingSystems = codingSystems;
            this.userRepository = userRepository;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Shared localisation singleton; only the group headings built in GetReportGroupHeader use
        /// it.
        /// </summary>
        private static readonly I18NProperties I18N = I18NProperties.Instance;
        private readonly IDynamicReportsRepository dynamicReportsRepository;
        private readonly IGetColumnValues columnValuesProvider;
        private readonly IClock clock;
        private readonly ICacheDynamicReports dynamicReportsCache;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IThreadManager threadManager;
        private readonly IWcfMedicationService medicationService;
        private readonly ICancelReportGeneration cancelReportGeneration;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IServiceLocator serviceLocator;
        private readonly IContainReportColumnProperties reportColumnProperties;
        private readonly IConvertReportParameters reportParametersConverter;
        private readonly ICodingSystems codingSystems;
        private readonly IUserRepository userRepository;
 
        /// <summary>
        /// Backing store for reportColumns; stays null until the first read of that property.
        /// </summary>
        private Dictionary<ReportColumn, ReportColumnWrapper> _reportColumns;
        /// <summary>
        /// Map from each configured ReportColumn to its sort expressions, database column name and
        /// computed-column flag; sorting, projection and CanApplyDatabaseSort all look columns up
        /// here.
        /// </summary>
        private Dictionary<ReportColumn, ReportColumnWrapper> reportColumns
        {
            // The first access asks reportColumnProperties to build the map, and this instance
            // keeps reusing it afterwards.
            get { return _reportColumns ?? (_reportColumns = reportColumnProperties.GenerateReportColumnInfo()); }
        }

        #endregion

        #region First Query Business Logic

        /// <summary>
        /// Entry point for a new report: returns right away with the stored report row (status
        /// Pending) while generation continues on a background thread, so callers must poll for the
        /// result.
        /// </summary>
        public ReportInfo GenerateDynamicReport(ReportParameters parameters)
        {
            var report = new ReportInfo { Parameters = parameters, Status = ReportStatus.Pending };
            
            // Runs before Insert, so the stored parameters already hold the expanded medication
            // filter and the PatientId set from a single-patient filter.
            PreProcessFilters(report);

            // Create report header row
            report = dynamicReportsRepository.Insert(report);

            // Start generation on background thread
            var generateThread = threadManager.CreateNewBackgroundThread(() =>
            {
                // The generator is resolved from the service locator inside a new RequestScope
                // rather than called on this instance, so the work runs inside that scope on the
                // new thread.
                using (new RequestScope())
                {
                    serviceLocator.Get<IGenerateDynamicReports>().StartReportGeneration(report);
                }
            }, string.Format("GeneratingReport: {0}", report.ReportId));

            // The thread is registered under the report id before Start, so the cancellation
            // service knows the report before the thread reaches its first CheckReportCancellation
            // call.
            cancelReportGeneration.AddReport(report.ReportId, generateThread);
            
            generateThread.Start();

            return report;
        }

        /// <summary>
        /// Expands one medication id one level down through the medication service: a Virkestoff id
        /// yields the Merkevare ids of its related drugs, and a Merkevare id yields the ids of its
        /// packages as Pakning. Other id types, or a null or empty service reply, give an empty
        /// list. Duplicates are not removed here.
        /// </summary>
        private List<MedicationIdType> GetExtraMedication(MedicationIdType medicationId)
        {
            var relatedIds = new List<MedicationIdType>();
            if (medicationId.IdType == MedicationType.Virkestoff)
            {
                var relatedDrugs = medicationService.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(medicationId.Id, false);
                if (relatedDrugs != null && relatedDrugs.Count > 0)
                {
                    foreach (var relatedDrug in relatedDrugs)
                    {
                        // The cast throws for an element of another type, so the null check only
                        // skips null entries.
                        var entry = (OppfLegemiddelMerkevare)relatedDrug;
                        if (entry != null)
                        {
                            relatedIds.Add(new MedicationIdType
                            {
                                Id = entry.Legemiddel.Id,
                                IdType = MedicationType.Merkevare
                            });
                        }
                    }
                }
            }
            else if (medicationId.IdType == MedicationType.Merkevare)
            {
                var relatedDrugPackages = medicationService.GetOppfLegemiddelpakningForMerkevareId(medicationId.Id);
                if (relatedDrugPackages != null && relatedDrugPackages.Count > 0)
                {
                    foreach (var relatedDrugPackage in relatedDrugPackages)
                    {
                        relatedIds.Add(new MedicationIdType
                        {
                            Id = relatedDrugPackage.Legemiddel.Id,
                            IdType = MedicationType.Pakning
                        });
                    }
                }
            }

            return relatedIds;
        }

        /// <summary>
        /// Replaces a populated "MedicationFilter" with a de-duplicated one that also holds every
        /// related id, so the database filter matches on brand and package ids as well as on the
        /// ids the user picked. It then copies a single parseable patient id into res.PatientId. It
        /// works in place on res.Parameters.Filters.
        /// </summary>
        private void PreProcessFilters(ReportInfo res)
        {
            if (res?.Parameters?.Filters != null && res.Parameters.Filters.Count > 0)
            {
                MedicationFilterInfo medicationFilter = res.Parameters.Filters.FirstOrDefault(f => f.Name == "MedicationFilter") as MedicationFilterInfo;

                if (medicationFilter != null && medicationFilter.IsPopulated)
                {
                    List<MedicationIdType> newMedIds = new List<MedicationIdType>();

                    foreach (var medicationId in medicationFilter.Ids)
                    {
                        // An input id already present, whether picked twice or added earlier by
                        // expansion, is skipped and not expanded again.
                        if (newMedIds.All(f => f.Id != medicationId.Id)) 
                        {
                            newMedIds.Add(new MedicationIdType
                            {
                                Id = medicationId.Id,
                                IdType = medicationId.IdType
                            });

                            // Merkevare ids expand one level (to packages). Virkestoff ids expand
                            // two levels: to brands, then each brand to its packages. Example:
                            // Virkestoff V with brands B1 and B2, each with one package, adds V,
                            // B1, B2, P1 and P2.
                            switch (medicationId.IdType)
                            {
                                case MedicationType.Merkevare:
                                    var relatedIds = GetExtraMedication(medicationId);
                                    if (relatedIds.Count > 0)
                                    {
                                        newMedIds.AddRange(relatedIds);
                                    }
                                    break;
                                case MedicationType.Virkestoff:
                                    var extraIds = GetExtraMedication(medicationId);
                                    if (extraIds.Count > 0)
                                    {
                                        newMedIds.AddRange(extraIds);

                                        foreach (var extraId in extraIds)
                                        {
                                            var extraExtraIds = GetExtraMedication(extraId);
                                            if (extraExtraIds.Count > 0)
                                            {
                                                newMedIds.AddRange(extraExtraIds);
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    // Expansion can add the same id again (for example, two brands sharing a
                    // package), so rows are grouped by Id and only the first entry with each Id is
                    // kept.
                    var idsToQueryFor = newMedIds.GroupBy(f => f.Id).Select(y => y.First());

                    // The old filter is removed and a new one is appended at the end of the list,
                    // so the medication filter changes position among the filters.
                    res.Parameters.Filters.Remove(medicationFilter);

                    res.Parameters.Filters.Add(new MedicationFilterInfo
                    {
                        Ids = idsToQueryFor.ToList()
                    });
                }
            }

            // res.PatientId is set only when the patient filter has exactly one id and that id
            // parses as a Guid. With zero or several ids, or an unparseable one, it stays
            // unchanged.
            var patientFilter = res.Parameters?.Filters?.FirstOrDefault(x => x.Name == "PatientFilter") as PatientFilterInfo;
            var patientId = Guid.Empty;
            if (patientFilter != null && patientFilter.Ids.Count == 1 && Guid.TryParse(patientFilter.Ids.FirstOrDefault(), out patientId))
            {
                res.PatientId = patientId;
            }
        }

        /// <summary>
        /// Builds the first-phase query: picks the row source, applies draft/deleted defaults and
        /// every populated filter as database predicates, drops excluded patients, projects only
        /// the needed columns, then sorts in the database when CanApplyDatabaseSort allows it. The
        /// result is returned unmaterialised, and GenerateReport enumerates it.
        /// </summary>
        private IEnumerable<DynamicReportsViewEntity> GenerateQuery(FmDataContext db, ReportInfo reportInfo, Guid reportId)
        {
            var parameters = reportInfo.Parameters;
            
            PatientFilterInfo patientFilter = parameters.Filters.FirstOrDefault(x => x.IsPopulated && x.Name == "PatientFilter") as PatientFilterInfo;
            PrescriptionDateFilterInfo prescriptionDateFilter = parameters.PostQueryFilters.FirstOrDefault(x => x.IsPopulated && x.Name == "PrescriptionDateFilter") as PrescriptionDateFilterInfo;
            
            // The Optimized method loads rows through the repository using the patient ids and the
            // PrescriptionDateFilter date range, so it reads both filters directly. The same flag
            // later makes AddWhereFilter and ApplyPostQueryFilters skip their own date and history
            // handling.
            IQueryable<DynamicReportsViewEntity> filteredResults = 
                // for the optimized method, the data is fetched by "LoadVibItemsForLesVarerIBrukForReports" instead of db.DynamicReportsViewEntities.
                reportInfo.Parameters.Method == ReportGenerationMethod.Optimized
                    ? vibItemRepository.LoadVibItemsForLesVarerIBrukForReports(patientFilter.Ids, prescriptionDateFilter.StartDate.Value, prescriptionDateFilter.EndDate?.Date, true)
                    : db.DynamicReportsViewEntities;

            // Prefilter query based on filters that can be applied directly to the database
            var showDrafts = false;
            // showDrafts is only set from a populated OtherFilter and is passed to AddWhereFilter
            // to choose the history-chain predicate.
            if (parameters.Filters != null)
            {
                var otherFilter = parameters.Filters.FirstOrDefault(f => f.Name == "OtherFilter") as OtherFilterInfo;
                // With no OtherFilter, or an unpopulated one, rows that are deleted or in the
                // Draft state are hidden. A null IsDeleted counts as not deleted.
                if (otherFilter == null || !otherFilter.IsPopulated)
                {
                    // Default is to hide drafts and deleted prescriptions
                    filteredResults = filteredResults.Where(f => (f.IsDeleted == null || !(bool) f.IsDeleted) && f.CurrentState != VibItemStates.Draft.V);
                }
                else
                {
                    // The ids "Drafts" and "Deleted" each switch their hiding off. In this branch
                    // drafts are detected by the IsDraft flag rather than by CurrentState.
                    showDrafts = otherFilter.Ids.Any(id => id == "Drafts");
                    var showDeleted = otherFilter.Ids.Any(id => id == "Deleted");

                    // Show drafts filter
                    if (!showDrafts)
                    {
                        filteredResults = filteredResults.Where(f => f.IsDraft == null || !(bool)f.IsDraft);
                    }

                    // Show deleted filter
                    if (!showDeleted)
                    {
                        filteredResults = filteredResults.Where(f => f.IsDeleted == null || !(bool)f.IsDeleted);
                    }
                }

                // Filters are added one after another as extra Where clauses, so they combine with
                // AND. The cancellation check after each one lets a cancel stop the run while the
                // query is being built.
                foreach (var filter in parameters.Filters.Where(f => f.IsPopulated))
                {
                    filteredResults = AddWhereFilter(filteredResults, filter, showDrafts, reportInfo.Parameters.Method == ReportGenerationMethod.Optimized);
                    cancelReportGeneration.CheckReportCancellation(reportId);
                }
            }

            // Unless the report asks to consider excluded patients, rows flagged
            // ExcludeFromMedicationReview are dropped. A null flag counts as false.
            if (!reportInfo.ConsiderExcludedPatients)
            {
                filteredResults = filteredResults.Where(p => !p.ExcludeFromMedicationReview.GetValueOrDefault());
            }

            // Select only fields from the selected fields from DynamicReportsViewEntity
            filteredResults = filteredResults.Select(SelectColumns(parameters));

            // perform first sorting (which can be done on the database) to register first property
            var sortCriteria = parameters.SortBy.ToList();
            // The group-by column is put in front of the sort criteria so that rows of one group
            // come out next to each other. ApplyPostQuerySorting builds the same list, and both
            // must agree on whether database sorting was used.
            if (parameters.GroupBy != null && parameters.GroupBy.Column != ReportColumn.Nothing)
            {
                sortCriteria.Insert(0, new ReportSorting
                {
                    Column = parameters.GroupBy.Column
                });
            }

            // If any sort column is computed or not configured, the query stays unsorted here and
            // ApplyPostQuerySorting sorts the whole result in memory.
            if (!CanApplyDatabaseSort(sortCriteria))
            {
               return filteredResults;
            }

            return SortResults(filteredResults, sortCriteria, reportId);
        }

        /// <summary>
        /// Adds the database predicate for one populated filter, chosen by filter name. Unknown
        /// names, and filters whose cast or content checks fail, leave the query unchanged.
        /// hasBeenDateFiltered is true for the Optimized method, whose loader has already limited
        /// the rows.
        /// </summary>
        private IQueryable<DynamicReportsViewEntity> AddWhereFilter(IQueryable<DynamicReportsViewEntity> filteredResults, IFilter filter, bool showDrafts, bool hasBeenDateFiltered)
        {
            switch (filter.Name)
            {
                case "PatientFilter":
                    var patientFilter = filter as PatientFilterInfo;
                    if (patientFilter?.Ids != null && patientFilter.Ids.Count > 0)
                    {
                        // Guid.Parse throws FormatException for an id that is not a Guid; that
                        // exception ends generation through the failure path.
                        var ids = patientFilter.Ids.Select(Guid.Parse).ToArray();
                        filteredResults = filteredResults.Where(x => ids.Contains(x.PatientId));
                    }

                    break;

                case "FastlegeFilter":
                    var fastlegeFilter = filter as FastlegeFilterInfo;
                    if (fastlegeFilter?.Ids != null && fastlegeFilter.Ids.Count > 0)
                    {
                        var ids = fastlegeFilter.Ids.ToArray();
                        // "NoFastlegeId" selects rows whose responsible HPR id is null or empty.
                        // Together with other ids it widens the match to those ids as well.
                        // Example: {"NoFastlegeId", "123"} keeps rows with no id or with id "123".
                        if (ids.Contains("NoFastlegeId"))
                        {
                            if (ids.Length > 1)
                            {
                                filteredResults = filteredResults.Where(x => x.PatientResponsibleHprId == null || x.PatientResponsibleHprId == string.Empty || ids.Contains(x.PatientResponsibleHprId));
                            }
                            else
                            {
                                filteredResults = filteredResults.Where(x => x.PatientResponsibleHprId == null || x.PatientResponsibleHprId == string.Empty);
                            }
                        }
                        else
                        {
                            filteredResults = filteredResults.Where(x => ids.Contains(x.PatientResponsibleHprId));
                        }
                    }

                    break;

                case "MultidoseAnsvarligLegeFilter":
                    var multidoseAnsvarligLegeFilterFilter = filter as MultidoseAnsvarligLegeFilterInfo;
                    if (multidoseAnsvarligLegeFilterFilter != null && multidoseAnsvarligLegeFilterFilter.IsPopulated)
                    {
                        var ids = multidoseAnsvarligLegeFilterFilter.Ids.ToArray();
                        // Same sentinel rule as the Fastlege filter, applied to
                        // LibResponsibleHprId with "NoMultidoseAnsvarligLegeId".
                        if (ids.Contains("NoMultidoseAnsvarligLegeId"))
                        {
                            if (ids.Length > 1)
                            {
                                filteredResults = filteredResults.Where(x => x.LibResponsibleHprId == null || x.LibResponsibleHprId == string.Empty || ids.Contains(x.LibResponsibleHprId));
                            }
                            else
                            {
                                filteredResults = filteredResults.Where(x => x.LibResponsibleHprId == null || x.LibResponsibleHprId == string.Empty);
                            }
                        }
                        else
                        {
                            filteredResults = filteredResults.Where(x => ids.Contains(x.LibResponsibleHprId));
                        }
                    }

                    break;

                case "AtcFilter":
                    var atcFilter = filter as AtcFilterInfo;
                    if (atcFilter != null && atcFilter.IsPopulated)
                    {
                        // The predicate starts from false and ORs in a prefix test for each code.
                        // Example: codes "C10" and "N02" keep rows whose Atc starts with either;
                        // with no codes no row matches.
                        var predicate = PredicateBuilder.False<DynamicReportsViewEntity>();
                        foreach (var id in atcFilter.Ids)
                        {
                            predicate = PredicateBuilder.Or(predicate, r => r.Atc.StartsWith(id));
                        }

                        filteredResults = filteredResults.Where(predicate);
                    }

                    break;

                case "MedicationFilter":
                    var medicationFilter = filter as MedicationFilterInfo;
                    if (medicationFilter != null && medicationFilter.IsPopulated)
                    {
                        // Exact MedicationId matches joined with OR. Because PreProcessFilters has
                        // already expanded the ids, picking a Virkestoff also matches its brands
                        // and packages.
                        var predicate = PredicateBuilder.False<DynamicReportsViewEntity>();
                        foreach (var medicationId in medicationFilter.Ids)
                        {
                            predicate = PredicateBuilder.Or(predicate, r => r.MedicationId == medicationId.Id);
                        }

                        filteredResults = filteredResults.Where(predicate);
                    }

                    break;

                case "PrescriptionStatusFilter":
                    var prescriptionStatusFilter = filter as PrescriptionStatusFilterInfo;
                    if (prescriptionStatusFilter != null && prescriptionStatusFilter.IsPopulated)
                    {
                        var ids = prescriptionStatusFilter.Ids.ToArray();
                        filteredResults = filteredResults.Where(x => ids.Contains(x.PrescriptionType));
                    }

                    break;

                case "SearchInVibOrHistoryFilter":
                    // Skipped for the Optimized method, whose repository load already chose the
                    // rows.
                    if (hasBeenDateFiltered)
                    {
                        break;
                    }

                    var sivioihFilter = filter as SearchInVibOrIncludeHistoryFilterInfo;
                    // A missing filter, or a populated one containing "SearchInHistory", leaves
                    // history rows in. Otherwise only current rows remain.
                    if (sivioihFilter == null || (sivioihFilter.IsPopulated && sivioihFilter.Ids.Contains("SearchInHistory")))
                    {
                        break;
                    }

                    // Rows are kept when their treatment stop date is empty or later than
                    // tomorrow, or when they are drafts. With drafts shown, only history-chain
                    // heads qualify; with drafts hidden, renewal-draft heads also qualify.
                    if (showDrafts)
                    {
                        filteredResults = filteredResults.Where(x =>
                            x.IsHeadOfHistoryChain &&
                            (x.TreatmentStopDate == null ||
                            (x.TreatmentStopDate > clock.Today.AddDays(1) || x.IsDraft.GetValueOrDefault(false))));
                    }
                    else
                    {
                        filteredResults = filteredResults.Where(x =>
                            (x.IsHeadOfHistoryChain || x.IsReseptHeadForRenewalDraft) &&
                            (x.TreatmentStopDate == null ||
                            (x.TreatmentStopDate > clock.Today.AddDays(1) || x.IsDraft.GetValueOrDefault(false))));
                    }

                    break;

                case "MedicationReviewFilter":

                    var mrFilter = filter as MedicationReviewFilterInfo;

                    // ExcludePatientsWithNoReviews requires a ReviewDate. NextReviewDate keeps
                    // rows whose planned review is set and falls on or before that date. Both can
                    // apply together.
                    if (mrFilter.IsPopulated)
                    {
                        if (mrFilter.ExcludePatientsWithNoReviews)
                        {
                            filteredResults = filteredResults.Where(x => x.ReviewDate != null);
                        }
                        if (mrFilter.NextReviewDate != null)
                        {
                            filteredResults = filteredResults.Where(x => x.PlannedMedicationReview != null && x.PlannedMedicationReview <= mrFilter.NextReviewDate);
                        }
                    }

                    break;
            }

            return filteredResults;
        }

        /// <summary>
        /// True only for a non-empty list in which every column is configured and not computed,
        /// because computed values exist only after the first query has been materialised.
        /// </summary>
        private bool CanApplyDatabaseSort(IList<ReportSorting> sort)
        {
            return sort != null && sort.Any() && sort.All(x => reportColumns.ContainsKey(x.Column) && !reportColumns[x.Column].IsComputedColumn);
        }

        /// <summary>
        /// Orders the query by the database sort expressions of the criteria. The loop stops at the
        /// first computed column, so any later columns are not applied. GenerateQuery calls it only
        /// after CanApplyDatabaseSort has passed, so there the loop never stops early. The result
        /// is null when the list is empty.
        /// </summary>
        private IEnumerable<DynamicReportsViewEntity> SortResults(IQueryable<DynamicReportsViewEntity> results, IList<ReportSorting> sort, Guid reportId)
        {
            ReportSorting firstSort = sort.FirstOrDefault();
            IOrderedQueryable<DynamicReportsViewEntity> orderedResults = null;
            if (firstSort != null)
            {
                orderedResults = firstSort.IsDescending
                    ? results.OrderByDescending(reportColumns[firstSort.Column].PreQuerySortExpression)
                    : results.OrderBy(reportColumns[firstSort.Column].PreQuerySortExpression);

                foreach (var sortColumn in sort.Skip(1))
                {
                    if (reportColumns[sortColumn.Column].IsComputedColumn)
                    {
                        break;
                    }

                    orderedResults = sortColumn.IsDescending
                        ? orderedResults.ThenByDescending(reportColumns[sortColumn.Column].PreQuerySortExpression)
                        : orderedResults.ThenBy(reportColumns[sortColumn.Column].PreQuerySortExpression);

                    cancelReportGeneration.CheckReportCancellation(reportId);
                }
            }

            return orderedResults;
        }

        /// <summary>
        /// Builds the expression SelectedColumns =&gt; new DynamicReportsViewEntity { P =
        /// SelectedColumns.P, ... } for each needed column, so the query reads only those columns.
        /// Properties not listed keep their default values in the results.
        /// </summary>
        private Expression<Func<DynamicReportsViewEntity, DynamicReportsViewEntity>> SelectColumns(ReportParameters parameters)
        {
            List<ReportColumn> columnsToSelectFromDb = reportColumnProperties.GetColumnsThatNeedToBeFetchedFromTheDatabase(parameters);

            var selectedColumns = Expression.Parameter(typeof(DynamicReportsViewEntity), "SelectedColumns");
            var newView = Expression.New(typeof(DynamicReportsViewEntity));

            var memberAssignments = new List<MemberBinding>();

            foreach (var column in columnsToSelectFromDb)
            {
                if (reportColumns.ContainsKey(column))
                {
                    var columnInfo = reportColumns[column];
                    // A column with no database column name, or whose name matches no property of
                    // the view entity, is skipped without error; its value must come from the
                    // computed-column step.
                    if (!string.IsNullOrEmpty(columnInfo.DatabaseColumnName))
                    {
                        // Extract column name information from our viewEntity using reflection
                        PropertyInfo columnProperty = typeof(DynamicReportsViewEntity).GetProperty(columnInfo.DatabaseColumnName);
                        if (columnProperty != null)
                        {
                            // Get Property Expression
                            var columnProperyExpression = Expression.Property(selectedColumns, columnProperty);

                            memberAssignments.Add(Expression.Bind(columnProperty, columnProperyExpression));
                        }
                    }
                }
                else
                {
                    // A requested column missing from the reportColumns map is treated as a
                    // configuration error and ends generation through the failure path.
                    throw new ArgumentException("Selected column is not configured. Should be configured using IContainReportColumnProperties");
                }
            }

            // With no bindings at all this still builds a valid lambda that creates empty
            // entities.
            var viewEntityInit = Expression.MemberInit(newView, memberAssignments);

            return Expression.Lambda<Func<DynamicReportsViewEntity, DynamicReportsViewEntity>>(viewEntityInit, selectedColumns);
        }

        #endregion

        #region Second Query Business Logic

        /// <summary>
        /// Second-phase filtering on the materialised rows, each paired with its deliveries. Every
        /// populated filter narrows the list in turn, and the cancellation check after each filter
        /// lets a cancel stop the loop. Filters not named here have no effect.
        /// </summary>
        private List<Tuple<DynamicReportsViewEntity, List<Delivery>>> ApplyPostQueryFilters(FmDataContext db, Guid reportId, List<Tuple<DynamicReportsViewEntity, List<Delivery>>> entities, IList<IFilter> postQueryFilters, bool hasBeenDateFiltered)
        {
            // Working on a copy keeps the caller's list unchanged, which matters because the
            // patient-count filter removes items in place.
            var remainingEntities = new List<Tuple<DynamicReportsViewEntity, List<Delivery>>>(entities);

            foreach (var filter in postQueryFilters.Where(f => f.IsPopulated).ToList())
            {
                switch (filter.Name)
                {
                    case "PrescriptionTypeFilter":
                        var ptFilter = filter as PrescriptionTypeFilterInfo;
                        if (ptFilter != null)
                        {
                            remainingEntities = remainingEntities
                                .Where(x => x.Item1 != null && ptFilter.Ids.Contains(x.Item1.PrescriptionTypeValue))
                                .ToList();
                        }
                        break;

                    case "UsageFilter":
                        var bFilter = filter as BrukFilterInfo;
                        if (bFilter != null)
                        {
                            // Bruk is compared on the first letter of the selected values
                            var selectedBruks = CodingSystems.Legemiddelbruk.All.Where(b => bFilter.Ids.Contains(b.V)).Select(CodingSystems.Legemiddelbruk.GetFirstLetter).ToList();

                            remainingEntities = remainingEntities
                                .Where(x => x.Item1 != null && selectedBruks.Contains(x.Item1.Bruk))
                                .ToList();
                        }
                        break;

                    case "PrescriptionGroupFilter":
                        var pgFilter = filter as PrescriptionGroupFilterInfo;
                        if (pgFilter != null)
                        {
                            remainingEntities = remainingEntities
                                .Where(x => x.Item1 != null && pgFilter.Ids.Contains(x.Item1.ReseptGruppe))
                                .ToList();
                        }
                        break;

                    // Without database date filtering, the prescription date is checked here. The
                    // Optimized path already limited dates in the query, so it only removes
                    // pending M1 rows further down.
                    case "PrescriptionDateFilter":
                        if (!hasBeenDateFiltered)
                        {
                            var pdFilter = filter as PrescriptionDateFilterInfo;

                            if (pdFilter == null)
                            {
                                break;
                            }

                            // Both bounds are exclusive and a missing bound is open. Example:
                            // start 1 March and end 31 March keeps 15 March, but drops a value of
                            // exactly 1 March 00:00.
                            Func<DateTime?, bool> inRange = (DateTime? val) =>
                            {
                                if (val?.Date != null && (pdFilter.StartDate == null || val > pdFilter.StartDate) && (pdFilter.EndDate == null || val < pdFilter.EndDate))
                                {
                                    return true;
                                }

                                return false;
                            };

                            // The date tested depends on the prescription method: electronic uses
                            // GenDate, printout and fax use PrintoutDate, phone and
                            // registration-only use LocalEntryApprovalDate, and imported uses
                            // DeliveryDate when an M8 prescriber is set, otherwise GenDate. Rows
                            // with no method, an unknown method, or
                            // ElectronicOrPrintoutPrescription are dropped.
                            remainingEntities = remainingEntities
                                .Select(data => new { data, type = data.Item1.PrescriptionMethod, isM8 = !string.IsNullOrWhiteSpace(data.Item1.M8Prescriber) })
                                .Where(a => a.type != null
                                            && CodingSystems.PrescriptionType.All.Any(cs => cs.V == a.type)
                                            && a.type != CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription.V
                                            && ((a.type == CodingSystems.PrescriptionType.ElectronicPrescription.V && inRange(a.data.Item1.GenDate)) ||
                                                ((a.type == CodingSystems.PrescriptionType.PrintoutPrescription.V || a.type == CodingSystems.PrescriptionType.FaxPrescription.V) && inRange(a.data.Item1.PrintoutDate)) ||
                                                ((a.type == CodingSystems.PrescriptionType.PhonePrescription.V || a.type == CodingSystems.PrescriptionType.RegistrationOnly.V) && inRange(a.data.Item1.LocalEntryApprovalDate)) ||
                                                (a.type == CodingSystems.PrescriptionType.ImportedPrescription.V && a.isM8 && inRange(a.data.Item1.DeliveryDate)) ||
                                                (a.type == CodingSystems.PrescriptionType.ImportedPrescription.V && !a.isM8 && inRange(a.data.Item1.GenDate))))
                                .Select(a => a.data)
                                .ToList();

                            break;
                        }

                        // filter away pending M1s. Dates are checked in the DB query
                        remainingEntities = remainingEntities
                            .Where(r => r.Item1.CurrentState != VibItemStates.M1Pending.V)
                            .ToList();

                        break;

                    case "PatientPrescriptionCountFilter":
                        var ppcFilter = filter as PatientPrescriptionCountFilterInfo;
                        if (ppcFilter != null && ppcFilter.IsPopulated)
                        {
                            // Removes items from remainingEntities in place, so the variable needs
                            // no reassignment.
                            ApplyPatientMedicineCountFilter(ppcFilter, remainingEntities);
                        }

                        break;

                    // Works on the deliveries paired with each row. Rows with a null or empty
                    // delivery list never pass. Date bounds here are inclusive and a missing bound
                    // is open.
                    case "DeliveryFilter":
                        var dFilter = filter as DeliveryFilterInfo;
                        if (dFilter != null)
                        {
                            remainingEntities = remainingEntities
                                .Select(entity => new { entity, deliveries = entity.Item2 })
                                .Select(a => new { a, hasDeliveries = a.deliveries != null && a.deliveries.Any() })
                                .Select(a =>
                                {
                                    bool inRange = a.hasDeliveries && (a.a.deliveries.Any(x =>
                                                                                          (dFilter.StartDate == null || x.Dato >= dFilter.StartDate) &&
                                                                                          (dFilter.EndDate == null || x.Dato <= dFilter.EndDate)));
                                    return new { a, hasDeliveriesInRange = inRange };
                                })
                                .Where(a => (dFilter.RequireDeliveryDate && !dFilter.FilterOnDateRange && a.a.hasDeliveries) || (dFilter.FilterOnDateRange && (a.hasDeliveriesInRange)))
                                .Select(a => a.a.a.entity)
                                .ToList();
                        }

                        break;

                    case "VirkestoffFilter":

                        var vFilter = filter as VirkestoffFilterInfo;
                        if (vFilter != null && vFilter.IsPopulated)
                        {
                            List<Tuple<DynamicReportsViewEntity, List<Delivery>>> newRemainingEntities = new List<Tuple<DynamicReportsViewEntity, List<Delivery>>>();

                            // Each selected active-ingredient name is matched separately and the
                            // matches are combined with Union, so a row passes when any name
                            // matches. Union also drops repeated rows, and rows come out ordered
                            // by the first name they matched.
                            foreach (var medicationId in vFilter.Ids)
                            {
                                // The name is escaped, then has to start at a word boundary and
                                // must not be followed by a word character, case-insensitively.
                                // Example: "jern" matches "jern, sink" but not "jernsulfat".
                                var check = new Regex(string.Format("\\b{0}(?!\\w)", LiteralizeRegexPattern(medicationId.VirkestoffName)), RegexOptions.IgnoreCase);
                                var updatedRemainingEntities = remainingEntities
                                    .Where(entity => entity == null ? false : (entity.Item1?.Virkestoffs == null ? false : check.IsMatch(entity.Item1?.Virkestoffs)))
                                    .ToList();

                                newRemainingEntities = newRemainingEntities.Union(updatedRemainingEntities).ToList();
                            }
                            
                            remainingEntities = newRemainingEntities;
                        }
                        break;
                }

                cancelReportGeneration.CheckReportCancellation(reportId);
            }

            return remainingEntities;
        }

        /// <summary>
        /// Escapes regex metacharacters so the name matches literally. Example: "a(b)" becomes
        /// "a\(b\)".
        /// </summary>
        private static string LiteralizeRegexPattern(string patternString)
        {
            // The backslash comes first, so the backslashes added for the later characters are not
            // escaped a second time.
            var escapeCharacterList = new List<string> { "\\", "[", "]", "^", "$", ".", "|", "?", "*", "+", "(", ")", "{", "}" };

            foreach (var literalCharacter in escapeCharacterList)
            {
                patternString = patternString.Replace(literalCharacter, String.Format("\\{0}", literalCharacter));
            }

            return patternString;
        }


        /// <summary>
        /// Removes, in place, every row of each patient who has fewer than
        /// ppcFilter.PrescriptionCount counted prescriptions. It is counted like MedicineCount, but
        /// only over the rows still remaining.
        /// </summary>
        private void ApplyPatientMedicineCountFilter(PatientPrescriptionCountFilterInfo ppcFilter, List<Tuple<DynamicReportsViewEntity, List<Delivery>>> remainingEntities)
        {
            var idsToRemove = new HashSet<Guid>();
            // Patients with fewer rows than the threshold get no dictionary entry, because they
            // cannot reach the count. The M1 documents are converted lazily, when the count below
            // enumerates them.
            var allM1s = remainingEntities
                .GroupBy(r => r.Item1.PatientId)
                .Where(byPatient => byPatient.Count() >= ppcFilter.PrescriptionCount)
                .Select(byPatient => new { PatientId = byPatient.Key, M1Documents = byPatient.Select(p => columnValuesProvider.ConvertM1Document(p.Item1.Id, p.Item1.Compression, p.Item1.M1DocumentUncompressed, p.Item1.M1DocumentCompressed?.ToArray())) })
                .ToDictionary(d => d.PatientId, d => d.M1Documents);

            foreach (var patientId in remainingEntities.Select(x => x.Item1.PatientId).Distinct())
            {
                IEnumerable<Tuple<MsgHead, Resept, IOppfLegemiddel>> patientPrescriptions;

                // A patient without an entry is removed without converting any documents.
                if (!allM1s.TryGetValue(patientId, out patientPrescriptions) || patientPrescriptions == null)
                {
                    idsToRemove.Add(patientId);
                    continue;
                }

                // Keeps LIB prescriptions that are not vaccines and takes each one's prescription
                // group: from the IOppfLegemiddel item when it has one, otherwise from the
                // prescription's brand data.
                var allNonVaccineLibResepts = patientPrescriptions
                    .Where(m1 => m1.Item2.IsLib && !m1.Item2.IsVaccine())
                    .Select(m1 => CodingSystems.PrescriptionGroup.FromValue(m1.Item3?.Legemiddel?.ReseptGruppe) ?? (CodedString) m1.Item2?.ReseptDokLegemiddel?.Forskrivning?.LegemiddelMerkevare?.Reseptgruppe);

                // Prescriptions with no group, or any group other than ReseptGruppeK, count.
                // Example: threshold 3 and four rows, one a vaccine and one in group K, gives 2,
                // so the patient is removed.
                if (allNonVaccineLibResepts.Count(rg => rg == null || rg != CodingSystems.PrescriptionGroup.ReseptGruppeK) < ppcFilter.PrescriptionCount)
                {
                    idsToRemove.Add(patientId);
                }
            }

            remainingEntities.RemoveAll(
                ent => idsToRemove.Contains(ent.Item1.PatientId)
                );
        }

        /// <summary>
        /// In-memory sorting for results the database could not sort. It rebuilds the criteria
        /// exactly as GenerateQuery does. If those criteria allow database sorting, the list is
        /// returned as it is, because it already arrived ordered.
        /// </summary>
        private List<Tuple<DynamicReportsViewEntity, List<Delivery>>> ApplyPostQuerySorting(Guid reportId, List<Tuple<DynamicReportsViewEntity, List<Delivery>>> entities, IList<ReportSorting> sorting, ReportGrouping grouping)
        {
            var databaseSortCriteria = sorting.ToList();
            if (grouping != null && grouping.Column != ReportColumn.Nothing)
            {
                databaseSortCriteria.Insert(0, new ReportSorting { Column = grouping.Column });
            }

            if (!CanApplyDatabaseSort(databaseSortCriteria))
            {
                bool addedWeightedSort = false;
                List<ReportSorting> newSort = sorting.ToList();
                // When grouping by patient and sorting by FollowUpDate, PatientFirstName is
                // inserted right after FollowUpDate and the group column is not placed in front.
                if (grouping != null && grouping.Column == ReportColumn.Patient && newSort.Any(x => x.Column == ReportColumn.FollowUpDate))
                {
                    // The extra tie-breakers further down are added only when FollowUpDate was the
                    // only sort criterion.
                    addedWeightedSort = newSort.Count == 1;
                    var index = newSort.IndexOf(newSort.First(x => x.Column == ReportColumn.FollowUpDate));
                    newSort.Insert(index + 1, new ReportSorting { Column = ReportColumn.PatientFirstName });
                }
                else if (grouping != null && grouping.Column != ReportColumn.Nothing)
                {
                    // In all other grouped cases the group column goes first, matching the
                    // database path, so that rows of one group come out next to each other.
                    newSort.Insert(0, new ReportSorting
                    {
                        Column = grouping.Column
                    });
                }

                ReportSorting firstSort = newSort.FirstOrDefault();

                if (firstSort != null)
                {
                    // Uses the post-query sort expressions, which can read computed values. A
                    // column missing from reportColumns throws KeyNotFoundException and ends
                    // generation through the failure path.
                    IOrderedEnumerable<Tuple<DynamicReportsViewEntity, List<Delivery>>> orderedResults = firstSort.IsDescending
                          ? (firstSort.Column == ReportColumn.FollowUpDate
                                ? entities.OrderBy(x => x.Item1.ReviewDate ?? DateTime.MinValue)
                                : entities.OrderByDescending(reportColumns[firstSort.Column].PostQuerySortExpression))
                          : entities.OrderBy(reportColumns[firstSort.Column].PostQuerySortExpression);

                    foreach (ReportSorting sortColumn in newSort.Skip(1))
                    {
                        orderedResults = sortColumn.IsDescending
                            ? orderedResults.ThenByDescending(reportColumns[sortColumn.Column].PostQuerySortExpression)
                            : orderedResults.ThenBy(reportColumns[sortColumn.Column].PostQuerySortExpression);

                        cancelReportGeneration.CheckReportCancellation(reportId);
                    }

                    // Final tie-breakers for the patient and follow-up view: weighted Bruk, then
                    // ATC code, then strength, then drug name.
                    if (addedWeightedSort)
                    {
                        orderedResults = orderedResults
                            .ThenBy(x => LibPrescriptionSorter.WeightedBruk(x.Item1.Bruk))
                            .ThenBy(x => x.Item1.Atc)
                            .ThenBy(x => new StrengthAndOrderComparer { ActiveIngredients = x.Item1.SortedStrength })
                            .ThenBy(x => x.Item1.Legemiddelnavn);
                    }

                    entities = orderedResults.ToList();
                }
            }

            return entities;
        }

        /// <summary>
        /// Background body of a report run. It builds the query, composes the report, records the
        /// document and log, and caches the result. Cancellation goes to the clean-up path and any
        /// other exception records a failure. In every case the thread then sleeps for
        /// (ReportPollingTimeInterval + 2) seconds, for example 7000 ms for an interval of 5,
        /// before a last cancellation check.
        /// </summary>
        public void StartReportGeneration(ReportInfo report)
        {
            // Create new instance of attached datacontext
            using (var db = dataContextProvider.GetNewDataContext())
            {
                // Enable report logging
                var log = new StringBuilder();
                // Object tracking is off during the read-only query phase and is turned back on
                // before the outcome is recorded, on both the success and the failure path.
                db.ObjectTrackingEnabled = false;
                try
                {
                    // Captures the data context's log output, which is stored with the created or
                    // failed document.
                    db.Log = new StringWriter(log);

                    // perform first query (generic parts which can be done within the database)
                    var firstQueryResult = GenerateQuery(db, report, report.ReportId);
                    cancelReportGeneration.CheckReportCancellation(report.ReportId);

                    // generate report, this part contains business logic that cannot be performed within the database
                    report.Report = GenerateReport(db, report, firstQueryResult);
                    cancelReportGeneration.CheckReportCancellation(report.ReportId);

                    db.ObjectTrackingEnabled = true;
                    // The report is cached only when there is a report and the repository reports
                    // a successful save.
                    var saveOk =
                          dynamicReportsRepository.DocumentCreated(report.ReportId, log.ToString(), report.Report == null ? null : report.Report.Untyped, report.ReportRowInfo);

                    // store cached version
                    if (report.Report != null && saveOk)
                    {
                        dynamicReportsCache.SaveReportToCache(report, report.ReportId);
                    }

                    cancelReportGeneration.CheckReportCancellation(report.ReportId);
                }
                catch (ReportCanceledException)
                {
                    // A cancelled run records neither a document nor a failure; clean-up is left
                    // to the cancellation service.
                    cancelReportGeneration.CleanUpAfterCancelling(report.ReportId);
                } 
                catch (Exception e)
                {
                    db.ObjectTrackingEnabled = true;
                    // Any other exception marks the report failed and stores the collected log and
                    // the full exception text.
                    dynamicReportsRepository.DocumentFailed(report.ReportId, log.ToString(), e.ToString());
                }

                // sleep to ensure that the client has ample time to complete a last fetch before the abort
                Thread.Sleep(((ReportInfo.ReportPollingTimeInterval + 2) * 1000));
                cancelReportGeneration.CheckReportCancellation(report.ReportId, false);
            }
        }

        #region report composing

        /// <summary>
        /// Turns the first-query rows into the Report document. It materialises the query, pairs
        /// each row with deliveries when needed, adds computed values, applies post-query filters
        /// and sorting, then builds groups and rows. It also fills report.ReportRowInfo with row id
        /// to patient id.
        /// </summary>
        private Report GenerateReport(FmDataContext db, ReportInfo report, IEnumerable<DynamicReportsViewEntity> resultsEnumerable)
        {
            var reportHeader = new Report();

            // Convert to list so as not to non requery
            List<DynamicReportsViewEntity> results = resultsEnumerable.ToList();
            // Deliveries are fetched when they are shown, when the NumberOfDelivery column is
            // requested, or when a populated DeliveryFilter needs them. Otherwise each row is
            // paired with a null list.
            bool fetchDeliveries = report.Parameters.ShowDeliveries || report.Parameters.Columns.Contains(ReportColumn.NumberOfDelivery);
            var deliveryFilter = report.Parameters.PostQueryFilters.FirstOrDefault(f => f.Name == "DeliveryFilter");
            if (!fetchDeliveries)
            {
                if (deliveryFilter != null)
                {
                    fetchDeliveries = deliveryFilter.IsPopulated;
                }
            }

            List<Tuple<DynamicReportsViewEntity, List<Delivery>>> results2;
            if (fetchDeliveries)
            {
                results2 = new List<Tuple<DynamicReportsViewEntity, List<Delivery>>>();
                int counter2 = 0;
                foreach (var result in results)
                {
                    // The cancellation check runs before rows 26, 51, 76 and so on, which limits
                    // its cost during the per-row delivery lookups.
                    if (counter2 % 25 == 0 && counter2 != 0)
                    {
                        cancelReportGeneration.CheckReportCancellation(report.ReportId);
                    }

                    counter2++;

                    results2.Add(Tuple.Create(result, GetDeliveries(result.Id, result.PatientId)));
                }
            }
            else
            {
                results2 = results.Select((Func<DynamicReportsViewEntity, Tuple<DynamicReportsViewEntity, List<Delivery>>>)(r => Tuple.Create(r, (List<Delivery>)null))).ToList();
            }

            // The order matters: computed values must exist before post-query filters and sorting,
            // which read them.
            var resultsWithComputedValues = columnValuesProvider.GetComputedColumnValues(report.ReportId, results2, reportColumnProperties.GetColumnsThatNeedToBeProcessed(report.Parameters));
            // The Optimized flag is passed as hasBeenDateFiltered, so the date filter only drops
            // pending M1 rows for that method.
            resultsWithComputedValues = ApplyPostQueryFilters(db, report.ReportId, resultsWithComputedValues, report.Parameters.PostQueryFilters, report.Parameters.Method == ReportGenerationMethod.Optimized);
            resultsWithComputedValues = ApplyPostQuerySorting(report.ReportId, resultsWithComputedValues, report.Parameters.SortBy, report.Parameters.GroupBy);
            reportParametersConverter.PopulateReportWithParameters(reportHeader, report.Parameters);

            reportHeader.Data = new Data();

            // Create anonymous variables used to figure current group
            report.ReportRowInfo = new Dictionary<int, Guid>();
            HashSet<Guid> patientIdsInThisReport = new HashSet<Guid>();
            int counter = 0;

            // Patients are counted only when the count is shown or extra header info is present;
            // otherwise PatientCount stays null.
            bool countPatients = report.Parameters.ShowPatientCount || report.ExtraHeaderInfo != null;
            int? patientCounter = countPatients ? 0 : (int?)null;

            ReportColumn groupByColumn = report.Parameters.GroupBy?.Column ?? ReportColumn.Nothing;
            int currentGroupCounter = 1;
            string currentGroupHeaderValue = string.Empty;
            Group currentGroup = new Group();
            List<Group> reportGroups = new List<Group>();

            resultsWithComputedValues.ToList().ForEach(r =>
            {
                DynamicReportsViewEntity prescription = r.Item1;
                List<Delivery> deliveries = r.Item2;

                // Keep track of rows belongs to each patient in case we need to blank out any of the changes
                report.ReportRowInfo.Add(counter, prescription.PatientId);

                if (countPatients && !patientIdsInThisReport.Contains(prescription.PatientId))
                {
                    patientIdsInThisReport.Add(prescription.PatientId);
                    patientCounter++;
                }

                // Item1 is the candidate group id "Group_n"; Item2 is the heading used to tell
                // groups apart.
                var currentValue = GetReportGroupHeader(report.ReportId, r, groupByColumn, currentGroupCounter);

                // A new group is looked for only when the heading differs from the previous row's
                // heading. Without grouping, every row has the heading "NoGroup", so all rows
                // share one group.
                if (currentValue.Item2 != currentGroupHeaderValue)
                {
                    currentGroupHeaderValue = currentValue.Item2;
                    // Finding an earlier group by heading lets rows with the same heading join it
                    // even when they are not adjacent after sorting, instead of creating a
                    // duplicate group.
                    currentGroup = reportGroups.FirstOrDefault(x => x.Heading == currentGroupHeaderValue);

                    if (currentGroup == null)
                    {
                        currentGroup = new Group
                        {
                            Id = currentValue.Item1,
                            Heading = currentValue.Item2
                        };
                        currentGroup.Rows = new List<Row>();

                        // The counter advances only when a group is created, so group ids run
                        // Group_1, Group_2 and so on without gaps.
                        currentGroupCounter++;
                        // Extra patient header data comes from the first row of the group. The
                        // drug count uses all first-query rows of the patient, not just the rows
                        // left after post-query filtering.
                        if (report.Parameters.IncludeExtraGroupHeaderInfo && groupByColumn == ReportColumn.Patient)
                        {
                            currentGroup.NextMedicationReview = prescription.PlannedMedicationReview;
                            currentGroup.NumberOfDrugs = MedicineCount(results, prescription.PatientId);
                            currentGroup.LastMedicationReview = prescription.ReviewDate;
                            currentGroup.Fastlege = prescription.PatientResponsibleHprId != null ? userRepository.GetUserByHprId(prescription.PatientResponsibleHprId).FullName : null;
                        }

                        reportGroups.Add(currentGroup);
                    }
                }

                // Row ids come from a running counter over the whole report, so they match the
                // keys already added to ReportRowInfo for the same row.
                currentGroup.Rows.Add(new Row
                {
                    Id = counter++,
                    Columns = columnValuesProvider.GetFormattedColumnValues(report.ReportId, r, report.Parameters.Columns).ToList(),
                    Deliveries = report.Parameters.ShowDeliveries ? deliveries : null
                });

                cancelReportGeneration.CheckReportCancellation(report.ReportId);
            });

            // Data is replaced here with the finished groups, which replaces the empty Data set
            // earlier.
            reportHeader.PatientCount = patientCounter;
            reportHeader.FilterInfo = report.Parameters.FilterInfoTitle;
            reportHeader.Data = new Data { Groups = reportGroups };
            return reportHeader;
        }

        /// <summary>
        /// Counts a patient's LIB non-vaccine prescriptions whose group is missing or not
        /// ReseptGruppeK, by converting the M1 document of each of the patient's rows in the given
        /// results.
        /// </summary>
        private int MedicineCount(IEnumerable<DynamicReportsViewEntity> results, Guid patientId)
        {
            var allNonVaccineLibResepts = results
                    .Where(r => r.PatientId == patientId)
                    .Select(r => new { M1Documents = columnValuesProvider.ConvertM1Document(r.Id, r.Compression, r.M1DocumentUncompressed, r.M1DocumentCompressed?.ToArray()) })
                    .ToList()
                    .Where(m1 => m1.M1Documents.Item2.IsLib && !m1.M1Documents.Item2.IsVaccine())
                    .Select(m1 => CodingSystems.PrescriptionGroup.FromValue(m1.M1Documents.Item3?.Legemiddel?.ReseptGruppe) ?? (CodedString)m1.M1Documents.Item2?.ReseptDokLegemiddel?.Forskrivning?.LegemiddelMerkevare?.Reseptgruppe);

            return allNonVaccineLibResepts.Count(rg => rg == null || rg != CodingSystems.PrescriptionGroup.ReseptGruppeK);
        }

        /// <summary>
        /// Builds the delivery list for one prescription from the repository's delivery info,
        /// passing the value returned by GetGenDateOfLastM253ForPatient for the patient.
        /// </summary>
        private List<FM.Common.DataModel.Reporting.Delivery> GetDeliveries(Guid prescriptionId, Guid patientId)
        {
            List<FM.Common.DataModel.Reporting.Delivery> result = null;

            var deliveryDetails = vibItemRepository.ReloadDeliveryInfo(prescriptionId, m25MessagesRepository.GetGenDateOfLastM253ForPatient(patientId))?.GetDeliveryDetails();

            if (deliveryDetails != null && deliveryDetails.Count > 0)
            {
                result = new List<FM.Common.DataModel.Reporting.Delivery>();

                foreach (var deliveryDetail in deliveryDetails)
                {
                    result.Add(new FM.Common.DataModel.Reporting.Delivery
                    {
                        Id = deliveryDetail.RefM10,
                        Dato = deliveryDetail.Date,
                        NavnFormStyrke = deliveryDetail.Name,
                        Utlevert = deliveryDetail.AmountString,
                    });
                }
            }

            // Returns null rather than an empty list when nothing is found; the delivery filter
            // and the row output both treat null as having no deliveries.
            return result;
        }

        /// <summary>
        /// Computes a row's group heading for the group-by column and pairs it with the id "Group_"
        /// plus groupId. An empty or whitespace heading, and any column not listed here, fall back
        /// to I18N.S41GroupByResultsWithNoGroup with the column's label, or with an empty label for
        /// unlisted columns.
        /// </summary>
        private Tuple<string, string> GetReportGroupHeader(Guid reportId, Tuple<DynamicReportsViewEntity, List<Delivery>> row, ReportColumn groupBy, int groupId)
        {
            string id = string.Empty;
            string result = string.Empty;
            switch (groupBy)
            {
                case ReportColumn.Patient:
                    var fn = columnValuesProvider.GetColumnValue(reportId, row, ReportColumn.PatientFirstName).TypedValue;
                    var pin = columnValuesProvider.GetColumnValue(reportId, row, ReportColumn.Patient).TypedValue;
                    // A space is inserted after the sixth character of a value longer than six
                    // characters. Example: "12345678901" becomes "123456 78901", giving a heading
                    // such as "123456 78901, First".
                    if (pin != null && pin.Length > 6)
                    {
                        pin = pin.Insert(6, " ");
                    }

                    id = string.Format("{0}, {1}", pin, fn);
                    result = I18N.S41GroupByPatient;
                    break;
                case ReportColumn.Atc:
                    string atcCode = columnValuesProvider.GetColumnValue(reportId, row, ReportColumn.Atc).TypedValue;
                    // An empty ATC code gives null, which falls back to the no-group heading;
                    // otherwise the heading is the code followed by its name from the ATC coding
                    // system.
                    id = string.IsNullOrEmpty(atcCode) ? null : string.Format("{0} - {1}", atcCode, codingSystems.AtcCodes.GetName(atcCode));
                    result = I18N.S41GroupByATC;
                    break;
                case ReportColumn.Medication:
                    id = columnValuesProvider.GetColumnValue(reportId, row, ReportColumn.Medication).TypedValue;
                    result = I18N.S41GroupByLegemiddel;
                    break;
                case ReportColumn.Virkestoff:
                    id = columnValuesProvider.GetColumnValue(reportId, row, ReportColumn.Virkestoff).TypedValue;
                    result = I18N.S41GroupByVirkestoff;
                    break;
                case ReportColumn.Bruk:
                    CodedString bruk = CodingSystems.Legemiddelbruk.GetBruk(columnValuesProvider.GetColumnValue(reportId, row, ReportColumn.Bruk).TypedValue);

                    id = bruk != null ? bruk.DN : null;
                    result = I18N.S41GroupByBruk;
                    break;

                case ReportColumn.Prescriber:
                    id = columnValuesProvider.GetColumnValue(reportId, row, ReportColumn.Prescriber).TypedValue;
                    result = I18N.S41GroupByForskriver;
                    break;
                // "NoGroup" is never blank, so when there is no grouping the fallback heading is
                // never used.
                case ReportColumn.Nothing:
                    id = "NoGroup";
                    break;
            }

            return new Tuple<string, string>(string.Format("Group_{0}", groupId), (string.IsNullOrWhiteSpace(id) ? I18N.S41GroupByResultsWithNoGroup(result) : id));
        }

        #endregion

        #endregion
    }
}
