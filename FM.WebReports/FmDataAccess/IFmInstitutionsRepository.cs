/*
 * GetInstitutions lists known institutions; LoadInstitutions reads them from the currently
 * configured database.
 */
using System;
using System.Collections.Generic;

namespace FM.WebReports.FmDataAccess
{
    public interface IFmInstitutionsRepository
    {
        IEnumerable<Tuple<string, string>> GetInstitutions();
        IEnumerable<Tuple<string, string>> LoadInstitutions();
    }
}
