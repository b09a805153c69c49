/*
 * Queries a database, given by connection string, for its last heartbeat time, which is nullable,
 * and for a list of active external app servers.
 */
using System;
using System.Collections.Generic;

namespace FM.FhirDataExporter.ExportLogic
{
    public interface IMonitorServerHeartBeats
    {
        DateTime? LastPulse(string connectionString);
        List<string> HasActiveExternalAppServers(string connectionString);
    }
}
