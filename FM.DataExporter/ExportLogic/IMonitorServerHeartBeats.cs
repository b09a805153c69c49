/*
 * For a connection string, returns the last pulse time or null, and a list of strings for active
 * external app servers.
 */
using System;
using System.Collections.Generic;

namespace FM.DataExporter.ExportLogic
{
    public interface IMonitorServerHeartBeats
    {
        DateTime? LastPulse(string connectionString);

        List<string> HasActiveExternalAppServers(string connectionString);
    }
}
