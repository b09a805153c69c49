/*
 * Declares the generator of an M25MedicationCard for a patient's multidose data from the current
 * M25Item, a previous item passed as previousM251, and a doctor user id and organization name. The
 * aliases bind LegemidlerIBruk, Pakkeinfo, Rolle and SisteUtlevering to the M25 V2013_10_08 types
 * among the several message namespaces imported.
 */
namespace FM.Core.AppServer.ReseptReport
{
    using FM.Common.ClientServerApi.Printing;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.DocumentConverter;
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Common.DataModel.M25.V2013_10_08;
    using FM.Common.DataModel.M251.V2013_10_08;
    using FM.Common.DataModel.M252.V2013_10_08;
    using FM.Common.DataModel.M253.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Viewer;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.MultidoseHandlers;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Repositories;
    using LegemidlerIBruk = FM.Common.DataModel.M25.V2013_10_08.LegemidlerIBruk;
    using Pakkeinfo = FM.Common.DataModel.M25.V2013_10_08.Pakkeinfo;
    using Rolle = FM.Common.DataModel.M25.V2013_10_08.Rolle;
    using SisteUtlevering = FM.Common.DataModel.M25.V2013_10_08.SisteUtlevering;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using System;

    /// <summary>
    /// The contract MultidoseLibReportGenerator serves; its members are the ones MultidoseLibReportGenerator offers.
    /// </summary>
    public interface IMultidoseLibReportGenerator
    {
        /// <summary>
        /// Both items share the M25Item type; doctorUserId is a required Guid here, unlike the
        /// nullable one of IMedicationCardReportGenerator.
        /// </summary>
        M25MedicationCard Generate(PatientItem patient, M25Item m25Item, M25Item previousM251, Guid doctorUserId, string organizationName);
    }
}
