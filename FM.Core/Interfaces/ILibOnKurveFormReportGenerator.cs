/*
 * Declares the generator that turns a patient's VibItem prescriptions, and those at admission,
 * into LibOnKurve print items; the KurveReportType members are imported statically.
 */
namespace FM.Core.AppServer.ReseptReport
{
    using FM.Common.ClientServerApi.Printing;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework.I18N;
    using FM.Common.Framework;
    using FM.Common.Sorters;
    using FM.Common.Utilities;
    using FM.Core.Repositories;
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using static FM.Common.ClientServerApi.Printing.KurveReportType;

    /// <summary>
    /// The contract LibOnKurveFormReportGenerator serves; its members are the ones LibOnKurveFormReportGenerator offers.
    /// </summary>
    public interface ILibOnKurveFormReportGenerator
    {
        /// <summary>
        /// Returns an IList, so one call can yield several LibOnKurve items; admissionDate and
        /// vibConfirmationIsPreliminary are nullable and may be left unset.
        /// </summary>
        IList<LibOnKurve> Generate(PatientItem patient, IEnumerable<VibItem> prescriptions, IEnumerable<VibItem> prescriptionsAtAdmission, string wardName, DateTime? admissionDate, bool? vibConfirmationIsPreliminary, bool vibIsConfirmed, bool emptyPrint, Guid confirmerName);
    }
}
