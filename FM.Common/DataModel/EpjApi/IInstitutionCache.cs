/*
 * Looks up Institution objects by MsgHead organisation, HER id or Guid, returns all matches or the
 * first one held, and reports through Count how many it holds.
 */
using System;
using System.Collections.Generic;
using MH = FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel.EpjApi
{
    public interface IInstitutionCache
    {
        Institution GetInstitution(MH.Organisation org);
        IList<Institution> GetAllMatchedInstitutions(MH.Organisation org);
        Institution GetInstitutionByHerId(string herId);
        Institution GetInstitution(Guid institutionId);
        Institution GetFirstInstitution();
        int Count { get; }
    }
}
