/*
 * Rewrites structured dosing for a start date and an optional stop date, from either a
 * Forskrivning or a Dosering list. It also shifts a list to a new first date, returning the list
 * with a bool.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Common.Utilities
{
    public interface IRewriteStructuredDosering
    {
        RewriteStructuredDosingResult RewriteStructuredDosingForForskrivning(Forskrivning forskrivning, DateTime startDate, DateTime? stopDate);
        RewriteStructuredDosingResult RewriteStructuredDosing(IList<Dosering> doserings, DateTime startDate, DateTime? stopDate);
        Tuple<IList<Dosering>, bool> ShiftStructuredDosing(IList<Dosering> doserings, DateTime newFirstDate);
    }
}
