/*
 * Reads and writes the LastHentetDato value for FEST data. It also fills and deletes a temporary
 * update table from a FEST message, disables records against that table and lists its new ids.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Repositories
{
    public interface IFestRepository
    {
        DateTime? GetLastHentetDato();
        void UpdateLastHentedDato(DateTime lastHentetDato);
        void PopulateTemporaryFestUpdateTable(FEST message);
        void DeleteTemporaryFestUpdateTable();
        void DisableRecordsNotActiveInTempFestTable();
        void DisableRecordsNotExistingInTempFestTable();
        IList<string> GetNewIdsInTempTable();
    }
}
