/*
 * LoadReportData builds one institution's report for a ward name and date range, limited to the
 * given medications; HomeController passes the stored allowed list.
 */
using System;
using System.Collections.Generic;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.WebReports.Models;

namespace FM.WebReports.FmDataAccess
{
    public interface IHReseptReportRepository
    {
        HReport LoadReportData(string institutionHerId, string institutionName, string selectedWardName, DateTime dateFrom, DateTime dateTo, AllowedMedications includedMedications);
        List<string> GetAllMedicationIds(AllowedMedications includedMedications);
    }
}
