namespace FM.Core.AppServer.ReseptReport
{
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.Viewer;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.Medication;
    using FM.Core.Repositories;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The contract LibViewerWraper serves; its members are the ones LibViewerWraper offers.
    /// </summary>
    public interface IVibItemViewer
    {
        string Name { get; }
        string Amount { get; }
        string PackageSize { get; }
        string Dssn { get; }
        bool CanDoGenericSubstitution { get; }
        string Indication { get; }
        string Application { get; }
        int ReIteration { get; }
        string Unit { get; }
        CodedValue ReimbursementBasis { get; }
        string ReimbursementCode { get; }
        ReimbursementKodeverkType ReimbursementType { get; }
        string ActiveIngredients { get; }
        string UsageText { get; }
        string Reason { get; }
        string Producer { get; }
        bool IsLegemiddelpakning { get; }
        bool IsLegemiddelMerkevare { get; }
        bool IsLegemiddelVirkestoff { get; }
        bool IsLegemiddelblanding { get; }
        bool IsFreeText { get; }
        CodedString PrescriptionGroup { get; }
        bool HasSlvApplication { get; }

        // The prescription behind the viewer and its prescriber, as the printed forms show them
        // (VibItemViewerBase serves them).
        VibItem VibItem { get; }
        string DoctorName { get; }
        string DoctorHprId { get; }
        IList<string> DoctorSpeciality { get; }
        string PrescriberRole { get; }
        System.DateTime? DischargeDate { get; }
        CodedString PrescriptionType { get; }
        bool IsLib { get; }
        bool IsNib { get; }
        System.DateTime RegistrationDate { get; }
        string ForholdsregelVedInntak { get; }
    }

    /// <summary>
    /// The code system of a prescription's reimbursement code (LibViewerWraper.ReimbursementType).
    /// </summary>
    public enum ReimbursementKodeverkType
    {
        NotApplicable,
        ICD,
        ICPC
    }
}
