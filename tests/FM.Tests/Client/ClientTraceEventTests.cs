using System;
using FM.Client.Framework.Logging;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's trace events take their id and text from ClientTraceEvents.xml, which FM.Common loads beside
    /// the core's events.
    /// </summary>
    public class ClientTraceEventTests
    {
        [Fact]
        public void An_epj_api_call_is_traced_with_its_method_and_duration()
        {
            var traceEvent = new EndApiCall("LesCave", TimeSpan.FromMilliseconds(1500));

            Assert.Equal(7002, traceEvent.EventId);
            Assert.Equal("EPJ API call ended: LesCave (1500 ms)", traceEvent.Message);
        }
    }
}
