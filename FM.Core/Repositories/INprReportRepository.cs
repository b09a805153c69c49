/*
 * Declares one query taking a user, a year and ATC codes, returning Guid keys each paired with a
 * list of Guids.
 */
using System;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    public interface INprReportRepository
    {
        IList<Tuple<Guid, IList<Guid>>> GetVibItemsForNprReport(Guid userId, int year, IEnumerable<string> atcCodes);
    }
}
