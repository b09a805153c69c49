using System;
using System.Collections.Generic;

namespace VALMEBEX.WebReports.FmDataAccess
{
    public interface IFmInstitutionsRepository
    {
        IEnumerable<Tuple<string, string>> GetInstitutions();
        IEnumerable<Tuple<string, string>> LoadInstitutions();
    }
}
