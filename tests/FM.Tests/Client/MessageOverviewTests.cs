/*
 * Drives the message overview against a logging service fake and a clock pinned to one morning.
 * The fake records each fetch's arguments and answers at once with two fixed messages. The tests
 * check the period and patient passed to the service, the order of the shown messages, and that a
 * reversed period stops the fetch before any call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using Xunit;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;

namespace FM.Tests.Client
{
    /// <summary>
    /// The message overview (S39): the messages of a period (the last day included), in a
    /// patient's context only that patient's, newest first. (The question asked before a long
    /// period is fetched builds WPF message box buttons: not testable under Mono.)
    /// </summary>
    public class MessageOverviewTests
    {
        /// <summary>
        /// Pins Now and Today so the overview's idea of today does not depend on when the test
        /// runs.
        /// </summary>
        private class Clock : IClock
        {
            public DateTime Now { get { return new DateTime(2024, 3, 15, 10, 0, 0); } }
            public DateTime Today { get { return Now.Date; } }
        }

        /// <summary>
        /// Holds the arguments of each logging call; the callback is the last of them.
        /// </summary>
        private readonly List<object[]> fetches = new List<object[]>();

        private S39MessageOverviewViewModel Overview(Guid? patientId = null)
        {
            // The messages are stored oldest first, so the newest-first order shown must come from
            // the screen, not from the service.
            var messages = new List<MessageLogItem>
            {
                new MessageLogItem(Guid.NewGuid(), new DateTime(2024, 3, 14, 9, 0, 0), "Sent", "M1", "A", "Apotek", "Lege", "Kari"),
                new MessageLogItem(Guid.NewGuid(), new DateTime(2024, 3, 15, 8, 0, 0), "Received", "M5", "B", "RF", "Lege", "Kari")
            };
            var logging = Service.For<ILoggingService>(call =>
            {
                fetches.Add(call.Args);
                // Taking the callback from the end works both with and without the patient id,
                // since calls with and without it differ in length.
                var callback = (Action<IResult<IList<MessageLogItem>>>)call.Args.Last();
                callback(new Result<IList<MessageLogItem>> { Successful = true, Value = messages });
                return null;
            });
            var messageBox = Service.For<IMessageBoxPresenter>(call => null);

            var overview = new S39MessageOverviewViewModel(null, null, logging, messageBox, new Clock());
            // Without a patient id no context is set, and the overview then fetches without a
            // patient.
            if (patientId.HasValue)
            {
                var patient = new PatientItem { Id = patientId.Value };
                overview.Context = Service.For<IContext>(call => call.MethodName == "get_Patient" ? patient : null);
            }

            return overview;
        }

        [Fact]
        public void A_patients_messages_of_the_period_are_shown_newest_first()
        {
            var patientId = Guid.NewGuid();
            var overview = Overview(patientId);
            overview.FromDate = new DateTime(2024, 3, 14);
            overview.ToDate = new DateTime(2024, 3, 15);

            overview.FetchMessages();

            var fetch = fetches.Single();
            Assert.Equal(new DateTime(2024, 3, 14), fetch[0]);
            // The end of 15 March is sent as midnight of 16 March, so messages from the whole last
            // day fall inside the period.
            Assert.Equal(new DateTime(2024, 3, 16), fetch[1]);
            Assert.Equal(patientId, fetch[2]);
            Assert.Equal(new[] { "M5", "M1" }, overview.Messages.Select(x => x.MessageType));
            // Fetching selects nothing, so details cannot be shown yet.
            Assert.False(overview.CanShowDetails);
        }

        [Fact]
        public void Outside_a_patients_context_all_messages_of_the_period_are_fetched()
        {
            var overview = Overview();

            overview.FetchMessages();

            // Three arguments are sent: from, to and the callback, with no patient id.
            Assert.Equal(3, fetches.Single().Length);
            Assert.Equal(2, overview.Messages.Count);
        }

        [Fact]
        public void A_period_that_ends_before_it_starts_cannot_be_fetched()
        {
            var overview = Overview();
            overview.FromDate = new DateTime(2024, 3, 15);
            overview.ToDate = new DateTime(2024, 3, 14);

            overview.FetchMessages();

            // The reversed period disables fetching, and FetchMessages makes no service call.
            Assert.False(overview.CanFetchMessages);
            Assert.Empty(fetches);
        }
    }
}
