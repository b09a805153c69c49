/*
 * Maps each report column to its descriptor and works out, from a report's parameters, which
 * columns the database query must return and which columns must be computed afterwards.
 * GenerateReportColumnInfo builds a fresh dictionary from ReportColumn to ReportColumnWrapper on
 * every call. Both list-building methods start by calling it and consult the IsComputedColumn and
 * IsFetchedFromDatabase flags of its entries. Each list-building method copies the user's selected
 * columns, then adds the columns that grouping, sorting and populated filters depend on, through
 * one helper that appends a column only when it is absent. The two methods are independent, can be
 * called in either order, and leave the parameters' own collections unchanged.
 */
namespace FM.Core.AppServer.DynamicReports
{
    using System.Collections.Generic;
    using System.Linq;

    using VALMEBEX.Common.ClientServerApi.DynamicReports;

    using FM.Common.ClientServerApi.DynamicReports;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// Has no fields, so each method works only from its arguments and a column table built anew
    /// for that call.
    /// </summary>
    public class ReportColumnProperties : IContainReportColumnProperties
    {
        /// <summary>
        /// Each call returns a new dictionary with new wrapper objects, so a caller that changes
        /// the result does not affect later calls. Every entry pairs a ReportColumn key with a
        /// wrapper that holds the column, a name string, two flags and two selectors. The first
        /// selector reads a property directly off a row object, and the second reads from that
        /// object's Item1 tuple element. Either selector may be null; DiagnosisV, for example, has
        /// neither.
        /// </summary>
        public Dictionary<ReportColumn, ReportColumnWrapper> GenerateReportColumnInfo()
        {
            // A collection initializer calls Add for each entry, so listing the same ReportColumn
            // key twice throws ArgumentException when the table is built, and both list methods
            // would then fail. Keys with no entry here, such as LinkValue and Unknown, fail the
            // ContainsKey checks below and count as neither computed nor fetched. In this table,
            // every entry with an empty name string carries the flag pair true, false; the named
            // entries carry false, true or true, true.
            var columns = new Dictionary<ReportColumn, ReportColumnWrapper>
                              {
                {
                    ReportColumn.Atc,
                    new ReportColumnWrapper(
                        ReportColumn.Atc,
                        "Atc",
                        true,
                        true,
                        x => x.Atc,
                        x => x.Item1.Atc)
                },
                {
                    ReportColumn.Begrunnelse,
                    new ReportColumnWrapper(
                        ReportColumn.Begrunnelse,
                        "BegrunnelseForByttereservasjon",
                        false,
                        true,
                        x => x.BegrunnelseForByttereservasjon,
                        x => x.Item1.BegrunnelseForByttereservasjon)
                },
                {
                    ReportColumn.Bruk,
                    new ReportColumnWrapper(ReportColumn.Bruk, "", true, false, null, x => SortableBrukValue(x.Item1.Bruk))
                },
                {
                    ReportColumn.Bruksomrade, new ReportColumnWrapper(
                        ReportColumn.Bruksomrade,
                        "",
                        true,
                        false,
                        null,
                        x => x.Item1.Bruksomrade)
                },
                {
                    ReportColumn.Byttereservasjon,
                    new ReportColumnWrapper(
                        ReportColumn.Byttereservasjon,
                        "",
                        true,
                        false,
                        null,
                        x => x.Item1.Byttereservasjon)
                },
                {
                    ReportColumn.IsDeleted,
                    new ReportColumnWrapper(
                        ReportColumn.IsDeleted,
                        "IsDeleted",
                        false,
                        true,
                        x => x.IsDeleted,
                        x => x.Item1.IsDeleted)
                },
                {
                    ReportColumn.DeletedTime,
                    new ReportColumnWrapper(
                        ReportColumn.DeletedTime,
                        "DeletedTime",
                        false,
                        true,
                        x => x.DeletedTime,
                        x => x.Item1.DeletedTime)
                },
                {
                    ReportColumn.IsDelivery,
                    new ReportColumnWrapper(
                        ReportColumn.DeletedTime,
                        "IsDelivery",
                        false,
                        true,
                        x => x.IsDelivery,
                        x => x.Item1.IsDelivery)
                },
                {
                    ReportColumn.IsDraft,
                    new ReportColumnWrapper(
                        ReportColumn.IsDraft,
                        "IsDraft",
                        false,
                        true,
                        x => x.IsDraft,
                        x => x.Item1.IsDraft)
                },
                {
                    ReportColumn.Dssn,
                    new ReportColumnWrapper(ReportColumn.Dssn, "Dssn", false, true, x => x.Dssn, x => x.Item1.Dssn)
                },
                {
                    ReportColumn.CreateTime,
                    new ReportColumnWrapper(
                        ReportColumn.CreateTime,
                        "CreateTime",
                        false,
                        true,
                        x => x.CreateTime,
                        x => x.Item1.CreateTime)
                },
                {
                    ReportColumn.UsageGroup,
                    new ReportColumnWrapper(
                        ReportColumn.UsageGroup,
                        "",
                        true,
                        false,
                        null,
                        x => x.Item1.ReseptGruppe)
                },
                {
                    ReportColumn.Indication,
                    new ReportColumnWrapper(
                        ReportColumn.Indication,
                        "Indikasjon",
                        true,
                        true,
                        null,
                        x => x.Item1.IndikasjonValue)
                },
                {
                    ReportColumn.M8Prescriber,
                    new ReportColumnWrapper(
                        ReportColumn.M8Prescriber,
                        "M8Prescriber",
                        false,
                        true,
                        y => y.M8Prescriber,
                        y => y.Item1.M8Prescriber)
                },
                { ReportColumn.DiagnosisV, new ReportColumnWrapper(ReportColumn.DiagnosisV, "DiagnosisV", false, true, null, null) },
                { ReportColumn.DiagnosisS, new ReportColumnWrapper(ReportColumn.DiagnosisS, "DiagnosisS", false, true, null, null) },
                {
                    ReportColumn.InstitutedBy,
                    new ReportColumnWrapper(
                        ReportColumn.InstitutedBy,
                        "InstitutedBy",
                        true,
                        true,
                        x => x.InstitutedBy,
                        y => y.Item1.InstitutedByValue)
                },
                {
                    ReportColumn.InstitutedByType,
                    new ReportColumnWrapper(
                        ReportColumn.InstitutedByType,
                        "InstitutedByType",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.InstitutedDate,
                    new ReportColumnWrapper(
                        ReportColumn.InstitutedDate,
                        "InstitutedDate",
                        false,
                        true,
                        x => x.InstitutedDate,
                        y => y.Item1.InstitutedDate)
                },
                {
                    ReportColumn.Legemiddelnavn,
                    new ReportColumnWrapper(
                        ReportColumn.Legemiddelnavn,
                        "",
                        true,
                        false,
                        null,
                        x => x.Item1.Legemiddelnavn)
                },
                {
                    ReportColumn.MedicationIsLocked,
                    new ReportColumnWrapper(
                        ReportColumn.MedicationIsLocked,
                        "IsLocked",
                        false,
                        true,
                        x => x.IsLocked,
                        x => x.Item1.IsLocked)
                },
                {
                    ReportColumn.Amount,
                    new ReportColumnWrapper(ReportColumn.Amount, "", true, false, null, x => x.Item1.Amount)
                },
                {
                    ReportColumn.AmountInPackagesUnit,
                    new ReportColumnWrapper(
                        ReportColumn.AmountInPackagesUnit,
                        "AmountInPackagesUnit",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.AmountInPackagesValue,
                    new ReportColumnWrapper(
                        ReportColumn.AmountInPackagesValue,
                        "AmountInPackagesValue",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.IdentityValue,
                    new ReportColumnWrapper(
                        ReportColumn.IdentityValue,
                        "IdentityValue",
                        false,
                        true,
                        x => x.IdentityValue,
                        y => y.Item1.IdentityValue)
                },
                {
                    ReportColumn.PatientName,
                    new ReportColumnWrapper(
                        ReportColumn.PatientName,
                        "PatientName",
                        false,
                        true,
                        x => x.PatientName,
                        y => y.Item1.PatientName)
                },
                {
                    ReportColumn.PlannedMedicationReview,
                    new ReportColumnWrapper(
                        ReportColumn.PlannedMedicationReview,
                        "PlannedMedicationReview",
                        false,
                        true,
                        x => x.PlannedMedicationReview,
                        y => y.Item1.PlannedMedicationReview)
                },
                {
                    ReportColumn.ExcludeFromMedicationReview,
                    new ReportColumnWrapper(
                        ReportColumn.ExcludeFromMedicationReview,
                        "ExcludeFromMedicationReview",
                        false,
                        true,
                        x => x.ExcludeFromMedicationReview,
                        y => y.Item1.ExcludeFromMedicationReview)
                },
                {
                    ReportColumn.ReviewDate,
                    new ReportColumnWrapper(
                        ReportColumn.ReviewDate,
                        "ReviewDate",
                        true,
                        true,
                        x => x.ReviewDate,
                        y => y.Item1.ReviewDate)
                },
                {
                    ReportColumn.Prescriber,
                    new ReportColumnWrapper(
                        ReportColumn.Prescriber,
                        "Prescriber",
                        true,
                        true,
                        null,
                        x => x.Item1.PrescriberValue)
                },
                {
                    ReportColumn.RegisteredBy,
                    new ReportColumnWrapper(
                        ReportColumn.RegisteredBy,
                        "RegisteredBy",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.RequestedBy,
                    new ReportColumnWrapper(
                        ReportColumn.RequestedBy,
                        "RequestedBy",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.ApprovedBy,
                    new ReportColumnWrapper(
                        ReportColumn.ApprovedBy,
                        "ApprovedBy",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.CurrentState,
                    new ReportColumnWrapper(ReportColumn.CurrentState, "CurrentState", false, true, null, null)
                },
                {
                    ReportColumn.PrescriptionType,
                    new ReportColumnWrapper(
                        ReportColumn.PrescriptionType,
                        "PrescriptionType",
                        false,
                        true,
                        null,
                        x => x.Item1.PrescriptionTypeValue)
                },
                {
                    ReportColumn.RecalledRfDate,
                    new ReportColumnWrapper(
                        ReportColumn.RecalledRfDate,
                        "RecalledRfDate",
                        false,
                        true,
                        x => x.RecalledRfDate,
                        y => y.Item1.RecalledRfDate)
                },
                {
                    ReportColumn.MedicationIsRecalled,
                    new ReportColumnWrapper(
                        ReportColumn.MedicationIsRecalled,
                        "IsRecalled",
                        false,
                        true,
                        x => x.IsRecalled,
                        y => y.Item1.IsRecalled)
                },
                {
                    ReportColumn.Refusjon,
                    new ReportColumnWrapper(
                        ReportColumn.Refusjon,
                        "",
                        true,
                        false,
                        null,
                        x => x.Item1.Refusjon)
                },
                {
                    ReportColumn.Reit,
                    new ReportColumnWrapper(ReportColumn.Reit, "", true, false, null, x => x.Item1.Reit)
                },
                {
                    ReportColumn.SLVApplication,
                    new ReportColumnWrapper(
                        ReportColumn.SLVApplication,
                        "",
                        true,
                        false,
                        x => x.SLVApplication,
                        y => y.Item1.SLVApplication)
                },
                {
                    ReportColumn.SLVApplicationStatus,
                    new ReportColumnWrapper(
                        ReportColumn.SLVApplicationStatus,
                        "SlvApplicationStatus",
                        true,
                        true,
                        null,
                        x => x.Item1.SlvApplicationStatusValue)
                },
                {
                    ReportColumn.SLVApplicationStatusDate,
                    new ReportColumnWrapper(
                        ReportColumn.SLVApplicationStatusDate,
                        "SlvApplicationStatusDate",
                        false,
                        true,
                        x => x.SlvApplicationStatusDate,
                        y => y.Item1.SlvApplicationStatusDate)
                },
                {
                    ReportColumn.Virkestoff,
                    new ReportColumnWrapper(
                        ReportColumn.Virkestoff,
                        "Virkestoffs",
                        false,
                        true,
                        x => x.Virkestoffs,
                        x => x.Item1.Virkestoffs)
                },
                {
                    ReportColumn.PatientResponsibleHprId,
                    new ReportColumnWrapper(
                        ReportColumn.PatientResponsibleHprId,
                        "PatientResponsibleHprId",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.LibResponsibleHprId,
                    new ReportColumnWrapper(
                        ReportColumn.LibResponsibleHprId,
                        "LibResponsibleHprId",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.MedicationId,
                    new ReportColumnWrapper(
                        ReportColumn.MedicationId,
                        "MedicationId",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.IsHeadOfHistoryChain,
                    new ReportColumnWrapper(
                        ReportColumn.IsHeadOfHistoryChain,
                        "IsHeadOfHistoryChain",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.TreatmentStopDate,
                    new ReportColumnWrapper(
                        ReportColumn.TreatmentStopDate,
                        "TreatmentStopDate",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.PrescriberHprNumber,
                    new ReportColumnWrapper(ReportColumn.PrescriberHprNumber, string.Empty, true, false, null, null)
                },
                {
                    ReportColumn.PostMedicationReviewDays,
                    new ReportColumnWrapper(
                        ReportColumn.PostMedicationReviewDays,
                        string.Empty,
                        true,
                        false,
                        null,
                        null)
                },
                {
                    ReportColumn.PrescriberEmail,
                    new ReportColumnWrapper(
                        ReportColumn.PrescriberEmail,
                        string.Empty,
                        true,
                        false,
                        null,
                        null)
                },
                {
                    ReportColumn.PrescriptionVersionId,
                    new ReportColumnWrapper(
                        ReportColumn.PrescriptionVersionId,
                        "PrescriptionVersionId",
                        false,
                        true,
                        x => x.PrescriptionVersionId,
                        y => y.Item1.PrescriptionVersionId)
                },
                {
                    ReportColumn.CanUseForMedicationReviewStatistics,
                    new ReportColumnWrapper(
                        ReportColumn.CanUseForMedicationReviewStatistics,
                        "",
                        true,
                        false,
                        null,
                        null)
                },
                {
                    ReportColumn.PatientId,
                    new ReportColumnWrapper(
                        ReportColumn.PatientId,
                        "PatientId",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.M1DocumentCompressed,
                    new ReportColumnWrapper(
                        ReportColumn.M1DocumentCompressed,
                        "M1DocumentCompressed",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.M1DocumentUncompressed,
                    new ReportColumnWrapper(
                        ReportColumn.M1DocumentUncompressed,
                        "M1DocumentUncompressed",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.Compression,
                    new ReportColumnWrapper(
                        ReportColumn.Compression,
                        "Compression",
                        false,
                        true,
                        null,
                        null)
                },
                {
                    ReportColumn.Id,
                    new ReportColumnWrapper(
                        ReportColumn.Id,
                        "Id",
                        false,
                        true,
                        null,
                        y => y.Item1.PrescriptionTypeValue)
                }
            };
            // The dictionary is local, so the caller holds the only reference to it.
            return columns;
        }

        /// <summary>
        /// Turns a Bruk code into a rank, so comparing ranks orders F, then B, then K, then every
        /// other value. Matching is exact and case-sensitive, so "f" or " F" falls to the default.
        /// A null string matches no case label and also gets 100.
        /// </summary>
        private static int SortableBrukValue(string value)
        {
            switch (value)
            {
                case "F":
                    return 1;
                case "B":
                    return 2;
                case "K":
                    return 3;
                default:
                    // All unrecognised codes share 100, so they compare equal to each other and
                    // rank after the three known codes.
                    return 100;
            }
        }

        /// <summary>
        /// Appends a column only if the list does not already hold it. Each list therefore stays
        /// free of duplicates, and a column keeps the first position that the user or an earlier
        /// rule gave it. Contains is a linear scan, so each call costs time in proportion to the
        /// list length. A null list throws.
        /// </summary>
        private void AddColumnToSelectedColumnListIfNeeded(List<ReportColumn> columnsInView, ReportColumn columnToAdd)
        {
            if (columnsInView.Contains(columnToAdd) == false)
            {
                columnsInView.Add(columnToAdd);
            }
        }

        /// <summary>
        /// The working list starts as a copy of the user's selection. It grows through grouping,
        /// sorting, a fixed pair, populated filters, column dependencies and the document columns.
        /// At the end it is cut down to the columns the table marks as fetched. The order of these
        /// steps matters: the dependency checks further down look at the list after grouping,
        /// sorting and filters have added to it, so a sort on Prescriber also pulls in
        /// RegisteredBy, RequestedBy and the other prescriber columns. A null parameters object, or
        /// null Filters, PostQueryFilters, Columns or SortBy, throws before any result is produced.
        /// </summary>
        public List<ReportColumn> GetColumnsThatNeedToBeFetchedFromTheDatabase(ReportParameters parameters)
        {
            // Built once here and used both by the computed check and by the final fetched filter.
            var columnProperties = this.GenerateReportColumnInfo();

            // Filters and post-query filters are treated alike, so a filter in either list
            // triggers the same extra columns.
            var parametersFiltersPlusPostQueryFilters =
                parameters.Filters.Concat(parameters.PostQueryFilters).ToList();

            // ToList copies the selection, so the additions below never change parameters.Columns.
            var columnsToFetchAndDisplay = parameters.Columns.ToList();

            // If the grouping property is set but no columns are selected in the report we want to display that
            // column anyway even though it is not selected by the user.
            if (parameters.GroupBy != null && parameters.GroupBy.Column != ReportColumn.Unknown)
            {
                // Goes after the user's own columns, and is not duplicated if the user already
                // chose the group column.
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, parameters.GroupBy.Column);

                if (parameters.GroupBy.Column == ReportColumn.IdentityValue)
                {
                    // If we have grouped the report by identity value we want to always include the patient name in the output regardless of
                    // whether the column patient name is selected in the report or not.
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PatientName);
                }
            }

            // If the report is sorted by review date only, the columns needed to compute it are fetched as well.
            foreach (var reportSorting in parameters.SortBy)
            {
                // Every sort column joins the list even if the user did not select it. Example:
                // Columns [Atc] sorted by PatientName gives [Atc, PatientName] at this point.
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, reportSorting.Column);

                // With two sorts, for example ReviewDate then Atc, this branch is skipped and only
                // the two sort columns themselves are added.
                if (reportSorting.Column == ReportColumn.ReviewDate && parameters.SortBy.Count == 1)
                {
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Atc);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Bruk);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PrescriptionVersionId);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.CanUseForMedicationReviewStatistics);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Legemiddelnavn);
                }
            }

            // We always want these columns in computed columns and link column.
            this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PatientId);
            // Added for every report, whatever the selection, filters or sorting.
            this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.ExcludeFromMedicationReview);

            // Filters whose IsPopulated is false add nothing. A filter name that appears twice,
            // for example once in Filters and once in PostQueryFilters, is harmless because each
            // addition checks for the column first.
            foreach (var filter in parametersFiltersPlusPostQueryFilters.Where(x => x.IsPopulated))
            {
                // The case labels are the FilterName constants of the filter classes. A name that
                // matches none of them adds no column, because the switch has no default branch.
                switch (filter.Name)
                {
                    // This filter and the next three each add one column of their own:
                    // PatientResponsibleHprId, LibResponsibleHprId, Atc and MedicationId
                    // respectively.
                    case FastlegeFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PatientResponsibleHprId);
                        break;
                    case MultidoseAnsvarligLegeFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.LibResponsibleHprId); 
                        break;
                    case AtcFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Atc);
                        break;
                    case MedicationFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.MedicationId);
                        break;
                    // The history filter adds both IsHeadOfHistoryChain and TreatmentStopDate.
                    case SearchInVibOrIncludeHistoryFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.IsHeadOfHistoryChain);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.TreatmentStopDate);
                        break;
                    // These six filters share the document columns, Id and PrescriptionType; the
                    // two name checks below add the extras for the Delivery and PrescriptionDate
                    // filters. Example: a populated Delivery filter on a report that selects only
                    // Atc yields Atc, PatientId, ExcludeFromMedicationReview,
                    // M1DocumentCompressed, M1DocumentUncompressed, Compression, Id,
                    // PrescriptionType, IsDelivery before the final filter.
                    case PrescriptionDateFilterInfo.FilterName:
                    case BrukFilterInfo.FilterName:
                    case PrescriptionGroupFilterInfo.FilterName:
                    case DeliveryFilterInfo.FilterName:
                    case PrescriptionStatusFilterInfo.FilterName:
                    case PrescriptionTypeFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.M1DocumentCompressed);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.M1DocumentUncompressed);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Compression);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Id);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PrescriptionType);
                        if (filter.Name == DeliveryFilterInfo.FilterName)
                        {
                            this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.IsDelivery);
                        }

                        // PrescriptionDate also adds M8Prescriber and PostMedicationReviewDays.
                        // The final step keeps PostMedicationReviewDays only if its table entry is
                        // marked as fetched.
                        if (filter.Name == PrescriptionDateFilterInfo.FilterName)
                        {
                            this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.M8Prescriber);
                            this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PostMedicationReviewDays);
                        }

                        break;
                    // The medication review filter adds PlannedMedicationReview and ReviewDate.
                    case MedicationReviewFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PlannedMedicationReview);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.ReviewDate);
                        break;

                    // The Other filter adds no column, which has the same effect as having no case
                    // for it.
                    case OtherFilterInfo.FilterName:
                        break;
                }
            }

            // An institutedBy column is selected, we then need to know if its
            // a doctor or a pharmacist.
            if (columnsToFetchAndDisplay.Contains(ReportColumn.InstitutedBy))
            {
                // This check sees InstitutedBy whether the user chose it or grouping or sorting
                // added it, because it runs after those steps.
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.InstitutedByType);
            }

            // Indication brings in both diagnosis columns, whose table entries have no selectors
            // of their own.
            if (columnsToFetchAndDisplay.Contains(ReportColumn.Indication))
            {
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.DiagnosisV);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.DiagnosisS);
            }

            // Prescriber brings in six columns. PrescriptionType may already be present from a
            // filter, and in that case it is not added twice.
            if (columnsToFetchAndDisplay.Contains(ReportColumn.Prescriber))
            {
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.RegisteredBy);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.RequestedBy);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.ApprovedBy);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.CurrentState);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PrescriptionType);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.IsDraft); 
            }

            // Amount brings in the two package amount columns, whose table entries have no
            // selectors.
            if (columnsToFetchAndDisplay.Contains(ReportColumn.Amount))
            {
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.AmountInPackagesUnit);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.AmountInPackagesValue);
            }

            // When any computed column is selected, the document columns are fetched as well.
            if (columnsToFetchAndDisplay.Any(x => columnProperties.ContainsKey(x) && columnProperties[x].IsComputedColumn))
            {
                // The Any check runs on the list after every earlier addition. A computed column
                // added by grouping, sorting or a dependency therefore also triggers these four
                // columns. A column with no table entry counts as not computed.
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.M1DocumentCompressed);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.M1DocumentUncompressed);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Compression);
                this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Id);
            }

            if (parameters != null)
            {
                // All three conditions must hold: grouping on IdentityValue with
                // IncludeExtraGroupHeaderInfo set adds the review columns, the responsible HPR id
                // and the document columns. If IncludeExtraGroupHeaderInfo is false, nothing is
                // added here, and the PatientName added earlier for IdentityValue grouping still
                // stands.
                if (parameters.GroupBy?.Column != null
                    && parameters.GroupBy.Column == ReportColumn.IdentityValue
                    && parameters.IncludeExtraGroupHeaderInfo)
                {
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PlannedMedicationReview);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.ReviewDate);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.PatientResponsibleHprId);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.M1DocumentCompressed);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.M1DocumentUncompressed);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Compression);
                    this.AddColumnToSelectedColumnListIfNeeded(columnsToFetchAndDisplay, ReportColumn.Id);
                }
            }

            // Drops columns with no table entry and those whose entry is not marked as fetched.
            // The remaining columns keep their first-insertion order. The result can be shorter
            // than the working list but never holds a column that the working list lacks.
            return columnsToFetchAndDisplay.Where(x => columnProperties.ContainsKey(x) && columnProperties[x].IsFetchedFromDatabase).ToList();
        }

        /// <summary>
        /// Works out the columns that must be computed, starting from the user's selected columns
        /// that the table marks as computed. It then adds the columns that populated filters
        /// require, without checking the table. After that, it adds the group column and the sort
        /// columns only when the table marks them as computed. Unlike the fetch method, it applies
        /// no final filter, so a filter-driven column such as LinkValue, which has no table entry,
        /// is still returned. Null parameters, or null Filters, PostQueryFilters, Columns or
        /// SortBy, throw.
        /// </summary>
        public List<ReportColumn> GetColumnsThatNeedToBeProcessed(ReportParameters parameters)
        {
            // A separate table from the one built in the fetch method; the two calls never share
            // it.
            var columnProperties = this.GenerateReportColumnInfo();
            var parametersFiltersPlusPostQueryFilters =
                parameters.Filters.Concat(parameters.PostQueryFilters).ToList();

            // Keeps the user's order among the selected computed columns. Computed columns the
            // user did not select are included only if a filter, the grouping or a sort adds them
            // below.
            var columnsThatNeedProcessing = parameters.Columns.ToList().Where(x => columnProperties.ContainsKey(x) && columnProperties[x].IsComputedColumn).ToList();

            // Add filters to columns that need processing
            foreach (var filter in parametersFiltersPlusPostQueryFilters.Where(x => x.IsPopulated))
            {
                // Only four filter groups add columns here. Any other filter name, including those
                // that add columns in the fetch method, contributes nothing to this list.
                switch (filter.Name)
                {
                    // Status and type filters both need PrescriptionType; with both populated it
                    // still appears only once.
                    case PrescriptionStatusFilterInfo.FilterName:
                    case PrescriptionTypeFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, ReportColumn.PrescriptionType);
                        break;
                    // Adds five columns in this order, each skipped if already present. Example:
                    // with no computed columns selected, this filter alone gives
                    // [PrescriberHprNumber, PrescriberEmail, PostMedicationReviewDays, LinkValue,
                    // PrescriptionType].
                    case PrescriptionDateFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, ReportColumn.PrescriberHprNumber);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, ReportColumn.PrescriberEmail);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, ReportColumn.PostMedicationReviewDays);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, ReportColumn.LinkValue);
                        this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, ReportColumn.PrescriptionType);
                        break;
                    // The Bruk filter adds Bruk, and the prescription group filter adds
                    // UsageGroup.
                    case BrukFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, ReportColumn.Bruk);
                        break;
                    case PrescriptionGroupFilterInfo.FilterName:
                        this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, ReportColumn.UsageGroup);
                        break;
                }
            }

            // Make sure that grouping is applied on the desired computed column
            if (parameters.GroupBy != null
                && parameters.GroupBy.Column != ReportColumn.Unknown
                && columnProperties.ContainsKey(parameters.GroupBy.Column)
                && columnProperties[parameters.GroupBy.Column].IsComputedColumn)
            {
                // A group column that the table does not mark as computed is left out of this
                // list, even though the fetch method still fetches it.
                this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, parameters.GroupBy.Column);
            }

            // Make sure that sorting is applied on the desired computed column
            foreach (var reportSorting in parameters.SortBy)
            {
                // Sort columns are checked one by one. A mix of computed and plain sort columns
                // contributes only the computed ones, appended in sort order after any columns
                // already present.
                if (columnProperties.ContainsKey(reportSorting.Column)
                    && columnProperties[reportSorting.Column].IsComputedColumn)
                {
                    this.AddColumnToSelectedColumnListIfNeeded(columnsThatNeedProcessing, reportSorting.Column);
                }
            }

            // Every addition after the initial selection goes through the helper, so duplicates
            // can appear only if parameters.Columns itself repeats a computed column.
            return columnsThatNeedProcessing;
        }
    }
}
