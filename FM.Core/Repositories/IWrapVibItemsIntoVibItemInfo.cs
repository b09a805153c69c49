/*
 * Turns VibItem entities into VibItemInfoBase summaries, one item at a time or as a sequence. The
 * single-item form takes patient limited info and a nullable last M96 query time. The
 * check-running forms take a patient id, which is nullable only in the single-item cave and Slv
 * form.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IWrapVibItemsIntoVibItemInfo
    {
        IEnumerable<VibItemInfoBase> WrapVib(IEnumerable<VibItem> vibItems);
        VibItemInfoBase WrapSingleVibItem(VibItem vibItem, PatientLimitedInfo patientLimitedInfo, DateTime? lastKnownM96Query);
        VibItemInfoBase WrapSingleVibItemWithCaveAndSlvCheck(VibItem vibItem, Guid? patientId);
        IEnumerable<VibItemInfoBase> WrapVibWithCaveAndSlvCheck(IEnumerable<VibItem> vibItems,Guid patientId);
        IEnumerable<VibItemInfoBase> WrapVibWithChecks(IEnumerable<VibItem> vibItems, Guid patientId);
    }
}
