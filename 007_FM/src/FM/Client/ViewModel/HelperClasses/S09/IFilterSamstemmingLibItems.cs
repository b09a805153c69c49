using System;
using FM.Client.Data.ExtensionMethods;
using FM.Common.ClientServerApi;
using FM.Common.ExpressionProvider.Localization;
using FM.Common.Language;
using FM.Common.LocalExpressionHandling;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public interface IFilterSamstemmingLibItems
    {
        /// <summary>
        /// Builds a view filter from the numeric option chosen in the UI.
        /// </summary>
        Predicate<object> Filter(int filterOption);
        bool IsNotOnlyRemoteNorRecalledNorBeingDeliveredAfterRecall(object obj);
        bool IsNotFullyDelivered(object obj);

    }
}
