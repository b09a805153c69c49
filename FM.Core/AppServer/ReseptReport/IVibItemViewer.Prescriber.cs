namespace FM.Core.AppServer.ReseptReport
{
    using System;
    using System.Collections.Generic;
    using FM.Common.DataModel;

    /// <summary>
    /// The prescription behind a viewer and its prescriber, as the printed forms and medication
    /// cards show them (VibItemViewerBase serves them).
    /// </summary>
    public partial interface IVibItemViewer
    {
        VibItem VibItem { get; }
        string DoctorName { get; }
        string DoctorHprId { get; }
        IList<string> DoctorSpeciality { get; }
        string PrescriberRole { get; }
        DateTime? DischargeDate { get; }
        CodedString PrescriptionType { get; }
        bool IsLib { get; }
        bool IsNib { get; }
        DateTime RegistrationDate { get; }
        string ForholdsregelVedInntak { get; }
    }
}
