/*
 * Declares three forms built from a patient's VibItem prescriptions: a Plo lib form, a dosett form
 * and a mini dosett form. Each takes the ward, organization and district organization names plus
 * sone and delsone. A helper gives the dosing unit of a list of Dosering.
 */
namespace FM.Core.AppServer.ReseptReport
{
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel;
    using FM.Common.Framework.I18N;
    using FM.Common.Framework;
    using FM.Common.Sorters;
    using FM.Common;
    using FM.Core.Repositories;
    using FM.Core.Utilities;
    using System.Collections.Generic;
    using System.Linq;
    using System;

    /// <summary>
    /// The contract PloFormGenerator serves; its members are the ones PloFormGenerator offers.
    /// </summary>
    public interface IPloFormGenerator
    {
        PloLibForm GenerateLibOnPloForm(PatientItem patient, IEnumerable<VibItem> prescriptions, string wardName, string organizationName, string districtOrganizationName, string sone, string delsone);
        /// <summary>
        /// Only the dosett and mini dosett forms take a nullable startDate; otherwise their
        /// parameters match those of the Plo lib form.
        /// </summary>
        DosettForm GenerateDosettForm(PatientItem patient, IEnumerable<VibItem> prescriptions, string wardName, DateTime? startDate, string organizationName, string districtOrganizationName, string sone, string delsone);
        MiniDosettForm GenerateMiniDosettForm(PatientItem patient, IEnumerable<VibItem> prescriptions, string wardName, DateTime? startDate, string organizationName, string districtOrganizationName, string sone, string delsone);
        string GetPloLibFormDosingUnit(IList<Dosering> doserings);
    }
}
