/*
 * Declares one void operation taking a patient id, a VibItem list and the full list of requested
 * reference numbers.
 */
using FM.Common.DataModel;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IReseptStopChecker
    {
        void UpdateStateOnStoppedButNotRecalledVibItemsWithRefNr(Guid patientId, IList<VibItem> vibsFromRf, List<string> totalListOfRequestedRefNr);
    }
}
