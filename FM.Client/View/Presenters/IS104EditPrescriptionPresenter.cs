/*
 * Opens an editor for one LibListItem and returns a pair of a bool and an ImportData.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Client.ViewModel.HelperClasses.S01;

namespace FM.Client.View.Presenters
{
    public interface IS104EditPrescriptionPresenter
    {
        Tuple<bool, ImportData> OpenPrescriptionEditor(LibListItem originalItem);
    }
}
