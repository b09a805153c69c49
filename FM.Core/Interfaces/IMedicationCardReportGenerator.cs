/*
 * Declares the generator of a MedicationCard for one patient from VibItem prescriptions, with the
 * doctor, organization name, Institution and admission date as context.
 */
namespace FM.Core.AppServer.ReseptReport
{
    using FM.Common.ClientServerApi.Printing;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Viewer;
    using FM.Common.DataModel;
    using FM.Common.Framework.I18N;
    using FM.Common.Framework;
    using FM.Common.Sorters;
    using FM.Core.Repositories;
    using System.Collections.Generic;
    using System.Linq;
    using System;

    /// <summary>
    /// The contract MedicationCardReportGenerator serves; its members are the ones MedicationCardReportGenerator offers.
    /// </summary>
    public interface IMedicationCardReportGenerator
    {
        /// <summary>
        /// doctorUserId and admissionDate are nullable, so a card can be asked for without either;
        /// onlyLib is a plain flag passed with the prescriptions.
        /// </summary>
        MedicationCard Generate(PatientItem patient, IEnumerable<VibItem> prescriptions, Guid? doctorUserId, string organizationName, bool onlyLib, Institution institution, DateTime? admissionDate);
    }
}
