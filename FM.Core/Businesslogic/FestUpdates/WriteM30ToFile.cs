/*
 * Saves each downloaded M30 document as a file named with the current time in the configured
 * folder. It does nothing when logging is disabled or no folder is set. Save errors are logged and
 * not rethrown.
 */
using System;
using System.IO;
using System.Xml.Linq;
using FM.Common.Framework;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.FestUpdates
{
  public class WriteM30ToFile : IWriteM30ToFile
  {
    public WriteM30ToFile(IServerRegistryProvider serverRegistryProvider, IClock clock)
    {
      this.serverRegistryProvider = serverRegistryProvider;
      this.clock = clock;
    }

    public void Save(XDocument m30, IConsoleLogger logger)
    {
      var path = serverRegistryProvider.M30LogFolder;
      if (!serverRegistryProvider.M30LoggingEnabled || String.IsNullOrWhiteSpace(path))
      {
        return;
      }
      // The name has one-second resolution, so two saves within the same second use the same path.
      var filename = $"M30-{clock.Now:yyyy-MM-dd_HH-mm-ss}.xml";
      var fullPath = Path.Combine(path, filename);
      try
      {
        logger.WriteLine($"Saving downloaded M30 to [{fullPath}].");
        m30.Save(fullPath);
        logger.WriteLine("Downloaded M30 successfully saved.");
      }
      catch (Exception e)
      {
        logger.WriteLine($"An error occurred when saving M30 to [{fullPath}].\nError details:\n{e.Message}");
      }
    }

    private readonly IServerRegistryProvider serverRegistryProvider;
    private readonly IClock clock;
  }
}
