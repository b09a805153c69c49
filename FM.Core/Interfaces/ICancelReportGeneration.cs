namespace FM.Core.AppServer.DynamicReports
{
    using System.Threading;
    using System;

    /// <summary>
    /// The contract CancellationReportGeneration serves; its members are the ones CancellationReportGeneration offers.
    /// </summary>
    public interface ICancelReportGeneration
    {
        void AddReport(Guid reportId, Thread reportThread);
        bool Cancel(Guid reportId);
        void CleanUpAfterCancelling(Guid reportId);
        void CheckReportCancellation(Guid reportId, bool interruptReportGeneration = true);
    }
}
