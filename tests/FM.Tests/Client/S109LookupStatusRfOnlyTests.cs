/*
 * Checks that S109HandleLookupStatusViewModel.Init, given a successful RF-only lookup, sets
 * Continue and closes the dialog through the navigator, with no user action.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The lookup status dialog (S109) for a lookup in the prescription register (RF) alone.
    /// </summary>
    public class S109LookupStatusRfOnlyTests
    {
        [Fact]
        public void A_successful_rf_lookup_with_nothing_to_explain_continues_and_closes()
        {
            // Collects every argument passed to the navigator's Close.
            var closes = new List<object>();
            var dialog = new S109HandleLookupStatusViewModel(Service.For<IViewNavigator>(call =>
            {
                if (call.MethodName == "Close") closes.Add(call.Args[0]);
                return null;
            }));

            dialog.Init(new LookupStatusInfo { RfLookup = true, RfLookupSuccess = true, OpenSamstemmingForRf = true });

            Assert.True(dialog.Continue);
            // Close was called exactly once, with the dialog itself.
            Assert.Equal(new object[] { dialog }, closes);
        }
    }
}
