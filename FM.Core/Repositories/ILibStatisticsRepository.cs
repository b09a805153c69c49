/*
 * Gives read access to per-patient timing data for multidose statistics.
 */
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    public interface ILibStatisticsRepository
    {
        IList<LibStatisticsPatient> GetPatients();
    }
}
