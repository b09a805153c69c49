/*
 * Shows a notification when a LookupResponse holds no prescriptions; it returns nothing, so
 * callers get no result to act on.
 */
using System.Windows;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IAlertOfNoPrescriptionsInRfLookupResponse
    {
        void ShowNoPrescriptionsNotificationIfNeeded(LookupResponse lookupResponse);
    }
}
