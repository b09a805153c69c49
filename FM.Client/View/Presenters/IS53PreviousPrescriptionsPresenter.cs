/*
 * Declares a dialog that picks one LibItemInfo from a given list; isVaccine defaults to null, so
 * that option is left unset.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi;

namespace FM.Client.View.Presenters
{
    public interface IS53PreviousPrescriptionsPresenter
    {
        LibItemInfo ChoosePrescriptionFromList(IList<LibItemInfo> libItems, bool? isVaccine=null);
    }
}
