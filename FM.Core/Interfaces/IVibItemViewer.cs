/*
 * Declares a read-only view of one prescribed item for reports: name, amount, package size, usage,
 * reason, producer, reimbursement data, and flags for the kind of item. It is a partial interface,
 * and ReimbursementKodeverkType, declared beside it, types its ReimbursementType.
 */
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
    public partial interface IVibItemViewer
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
        /// <summary>
        /// There are five kind flags: Legemiddelpakning, LegemiddelMerkevare, LegemiddelVirkestoff,
        /// Legemiddelblanding and free text.
        /// </summary>
        bool IsLegemiddelpakning { get; }
        bool IsLegemiddelMerkevare { get; }
        bool IsLegemiddelVirkestoff { get; }
        bool IsLegemiddelblanding { get; }
        bool IsFreeText { get; }
        CodedString PrescriptionGroup { get; }
        bool HasSlvApplication { get; }
    }
}

namespace FM.Core.AppServer.ReseptReport
{
    /// <summary>
    /// The code system the reimbursement code of a viewed item belongs to (LibViewerWrapper.ReimbursementType).
    /// </summary>
    public enum ReimbursementKodeverkType
    {
        /// <summary>
        /// NotApplicable is the first member, so it is the enum's default value 0.
        /// </summary>
        NotApplicable,
        ICD,
        ICPC
    }
}
