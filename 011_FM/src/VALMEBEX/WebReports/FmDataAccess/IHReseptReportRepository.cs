using System;
using System.Collections.Generic;
using VALMEBEX.Common.Extensions;
using VALMEBEX.Common.Framework;
using VALMEBEX.Common.Framework.I18N;
using VALMEBEX.Common.Logging;
using VALMEBEX.WebReports.Models;
using HReseptChange = VALMEBEX.WebReports.Models.HReseptChange;
using HReseptReport = VALMEBEX.WebReports.FmDataAccess.Data.HReseptReport;

namespace VALMEBEX.WebReports.FmDataAccess
{
    public interface IHReseptReportRepository
    {
        HReport LoadReportData(string institutionHerId, string institutionName, string selectedWardName, DateTime dateFrom, DateTime dateTo, AllowedMedications includedMedications);
        List<string> GetAllMedicationIds(AllowedMedications includedMedications);
    }
}
