/*
 * Declares the printing operations offered by the client. Some take an IContext and work from the
 * current context. Others take a patient id, a responsible ward Organisation and organisation
 * names directly. PrintLibForDoctorOrWithResponsibleDoctor has two overloads, and they differ only
 * by the askForResponsibleDoctor flag.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.Printing
{
    public interface IPrintVib
    {
        void PrintAll(IContext context, char printoutType);

        void CheckForResponsibleDoctorAndPrintAll(IContext context);

        void PrintLibForDoctorOrWithResponsibleDoctor(IContext context);

        void PrintLibOnPloForm(Guid patientId, Organisation responsibleWard, string organizationName,
            string districtOrganizationName, string sone, string delsone);

        void PrintDosetts(Guid patientId, Organisation responsibleWard, DosettPrintQueryFilter printFilter,
            string organizationName);

        void PrintMiniDosetts(Guid id, Organisation responsibleWard, DosettPrintQueryFilter printFilter, bool normalSizePrinting, string organizationName);

        /// <summary>
        /// kurveToPrint is optional and defaults to null, so callers can omit it. admissionTime is
        /// nullable, while printEmpty must always be given.
        /// </summary>
        void PrintLibOnKurveForm(Guid patientId, Guid doctorUserId, Organisation responsibleWard,
            DateTime? admissionTime, bool printEmpty, ReportType? kurveToPrint = null);

        void PrintLibForDoctorOrWithResponsibleDoctor(IContext context, bool askForResponsibleDoctor);

        void CheckForResponsibleDoctorAndPrintLatestM251(IContext context);

        void CheckForResponsibleDoctorAndPrintSelectedM251(IContext context, Guid documentId);

        /// <summary>
        /// startTime is nullable but endTime is required, so a call can give only the end of the
        /// range.
        /// </summary>
        void CheckForResponsibleDoctorAndPrintLibAtATimepoint(IContext context, DateTime? startTime, DateTime endTime);

        /// <summary>
        /// Every filter except currentOnly and the three name strings is nullable, so any mix of id
        /// and date filters can be left open.
        /// </summary>
        void PrintAkJournal(Guid? historyGroupId, Guid? responsibleDoctorId, DateTime? startDate, DateTime? endDate, bool currentOnly,
            Guid? patientId, string districtOrganizationName, string sone, string delsone);

    }
}
