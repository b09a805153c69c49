using System.Windows;
using FM.Client.Data.ExtensionMethods;
using FM.Client.Framework.Diagnostics;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.ExtensionMethods;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.M95.V1_2;
using FM.Common.ExpressionProvider;
using FM.Common.ExpressionProvider.Data;
using FM.Common.ExpressionProvider.M9X;
using FM.Common.Language;
using FM.Common.LocalExpressionHandling;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public interface IAlertOfNoPrescriptionsInRfLookupResponse
    {
        /// <summary>
        /// Notifies the user only when the lookup response contains no prescriptions.
        /// </summary>
        void ShowNoPrescriptionsNotificationIfNeeded(LookupResponse lookupResponse);
    }
}
