/*
 * Exposes import control through the client-server contract, forwarding start requests and
 * progress polls to an injected import task manager.
 */
using System;
using FM.Common.ClientServerApi.StagingModeOnly.Anonymous;
using FM.Core.Businesslogic.Import;

namespace FM.Core.AppServer
{
  public class WcfImportService : IWcfImportService
  {
    private readonly IImportTaskManager importTaskManager;

    public WcfImportService(IImportTaskManager importTaskManager)
    {
      this.importTaskManager = importTaskManager;
    }

    public void StartImport(string path)
    {
      importTaskManager.Start(path);
    }

    /// <summary>
    /// Returns the manager's string and flag pair without changing them.
    /// </summary>
    public Tuple<string, bool> GetCurrentImportProgress()
    {
      return importTaskManager.GetProgress();
    }
  }
}
