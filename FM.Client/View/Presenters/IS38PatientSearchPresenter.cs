/*
 * Shows patient search with the given ids disabled and single or multiple selection, and returns a
 * list of PatientFilterInfoRecord entries.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Client.View.Presenters
{
    public interface IS38PatientSearchPresenter
    {
        IList<PatientFilterInfoRecord> ShowPatientSearch(List<System.Guid> disabledIds, bool isMultiSelect);
    }
}
