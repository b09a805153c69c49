/*
 * Declares choosing a LibItemInfo from a list, where flags govern linking, master selection and
 * delivery. The result is a Tuple that pairs the chosen item with a bool.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Client.ViewModel.HelperClasses.S01;

namespace FM.Client.View.Presenters
{
    public interface IS87SelectFromPrescriptionListPresenter
    {
        Tuple<LibItemInfo, bool> ChoosePrescriptionFromList(IList<LibItemInfo> libItems, LibListItem selectedItem, bool linkingFromHarmonization, bool allowMasterSelection, bool linkAsDelivery);
    }
}
