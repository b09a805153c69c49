using System;
using FM.Common.ClientServerApi.Admin;
using FM.Core.Businesslogic.Export;

namespace FM.Core.AppServer
{
  /// <summary>
  /// Thin WCF facade over the export task manager, as WcfImportService is over the import one; all
  /// work happens there.
  /// </summary>
  public class WcfExportService : IWcfExportService
  {
    private readonly IExportTaskManager exportTaskManager;

    public WcfExportService(IExportTaskManager exportTaskManager)
    {
      this.exportTaskManager = exportTaskManager;
    }

    public void StartExport(string path)
    {
      exportTaskManager.Start(path);
    }

    /// <summary>
    /// Passes through the manager's progress pair unchanged.
    /// </summary>
    public Tuple<string, bool> GetCurrentExportProgress()
    {
      return exportTaskManager.GetProgress();
    }
  }
}
