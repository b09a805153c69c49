/*
 * Builds a predicate over untyped items from an integer filter option, and also offers two
 * standalone tests that take object.
 */
using System;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public interface IFilterSamstemmingLibItems
    {
        Predicate<object> Filter(int filterOption);
        bool IsNotOnlyRemoteNorRecalledNorBeingDeliveredAfterRecall(object obj);
        bool IsNotFullyDelivered(object obj);

    }
}
