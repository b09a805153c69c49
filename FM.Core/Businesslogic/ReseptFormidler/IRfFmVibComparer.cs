/*
 * Declares one call taking two VibItem lists, a patient id and a removeFromRf flag, and returning
 * VibItems.
 */
using FM.Common.DataModel;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IRfFmVibComparer
    {
        IList<VibItem> CompareAndUpdate(IList<VibItem> vibsFromRf, IList<VibItem> vibsFromFm, Guid patientId, bool removeFromRf);
    }
}
