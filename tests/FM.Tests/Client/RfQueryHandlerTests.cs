/*
 * Drives RfQueryHandler with stubbed services to check two outcomes. First, an M9.7 send that
 * fails after one that succeeded hands the callback null. Second, an M9.11 lookup whose M9.5
 * signing is cancelled is still sent and reconciled. The constructor builds a context whose
 * patient carries a Dnr identity. Handler wires navigator, signer and message-request stubs to
 * that context, and Run executes each flow on a background thread, failing the test on an
 * exception or a timeout.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// RF messages from the patient view (S00): signed in S44, sent in the background and their answers
    /// handed back. Each run is on a thread of its own, since the handler waits in dispatcher frames.
    /// </summary>
    public class RfQueryHandlerTests
    {
        /// <summary>
        /// Shared by both tests, and returned by the navigator stub as its current context.
        /// </summary>
        private readonly IContext context;

        public RfQueryHandlerTests()
        {
            var patient = new Patient();
            patient.Ident.Add(new Ident("41017012345", CodingSystems.Identity.Dnr));
            var item = new PatientItem { Id = Guid.NewGuid(), Patient = patient };
            // Only the Patient getter is answered; every other member falls back to
            // Service.Default.
            context = Service.For<IContext>(call => call.MethodName == "get_Patient" ? item : Service.Default(call));
        }

        [Fact]
        public void A_delivery_fetch_that_faults_gives_the_handler_null_not_the_previous_answer()
        {
            var first = new M97Response();
            var sends = 0;
            // The first send returns first; the second throws a FaultException wrapped in an
            // AggregateException, and the test expects null for it rather than first.
            var sender = new ContractProxy<IM97SenderService>()
                .On("SendM97", a => ++sends == 1 ? first : throw new AggregateException(new FaultException("RF unavailable")));
            var handler = Handler(m97Sender: sender.Contract);
            var answers = new List<M97Response>();

            Run(() =>
            {
                handler.SendM97(context, "rf-1", answers.Add);
                handler.SendM97(context, "rf-1", answers.Add);
            });

            Assert.Equal(new[] { first, null }, answers);
        }

        [Fact]
        public void A_lookup_whose_m95_signing_is_cancelled_still_reconciles_the_m911_sent_for_combining()
        {
            bool? handledAlone = null;
            // Records the fourth argument; the test expects false, meaning the M9.11 is not
            // handled on its own.
            var m911Sender = new ContractProxy<IM911SenderService>()
                .On("SendM911", a => { handledAlone = (bool)a[3]; return new LookupResponse { M911MsgId = "m911" }; });
            var reconciled = new LookupResponse();
            var samstemming = new ContractProxy<IProcessSamstemmingService>().On("HandleRfLookup", a => reconciled);
            var handler = Handler(m911Sender: m911Sender.Contract, samstemming: samstemming.Contract);
            LookupResponse answer = null;

            // The answer callback keeps the LookupResponse it is given; the second callback
            // ignores what it receives.
            Run(() => handler.SendM911AndM95(context, new List<string>(), false, false, false, (r, c, n) => answer = r, (r, a) => { }));

            Assert.False(handledAlone);
            Assert.Same(reconciled, answer);
        }

        private RfQueryHandler Handler(IM97SenderService m97Sender = null, IM911SenderService m911Sender = null, IProcessSamstemmingService samstemming = null)
        {
            var navigator = Service.For<IViewNavigator>(call => call.MethodName == "get_CurrentContext" ? context : null);
            // The user signs the M9.11 and M9.7 but cancels the M9.5.
            var signer = Service.For<IS44SignMsgHeadPresenter>(call => call.MethodName == "SignM95Message" ? null : call.Args[0]);
            // RequestUnsignedM95M911 answers with a pair of unsigned heads; any other request gets
            // a single MsgHead.
            var requests = Service.For<IMessageRequestService>(call => call.MethodName == "RequestUnsignedM95M911"
                ? Tuple.Create(new MsgHead(), new MsgHead()) : (object)new MsgHead());
            return new RfQueryHandler(navigator, Service.For<IS60ProgressPresenter>(Service.Default), signer, null, Service.For<IClock>(Service.Default),
                Service.For<IConfigurationService>(Service.Default), requests, m911Sender, m97Sender, null, samstemming, null);
        }

        private static void Run(Action action)
        {
            Exception failure = null;
            var thread = new Thread(() => { try { action(); } catch (Exception ex) { failure = ex; } }) { IsBackground = true };
            thread.Start();
            // A handler stuck in a dispatcher frame makes Join time out after 20 seconds, which
            // fails the test instead of hanging the run.
            Assert.True(thread.Join(TimeSpan.FromSeconds(20)));
            // An exception on the worker thread would not reach xUnit by itself, so it is captured
            // in failure and checked here.
            Assert.Null(failure);
        }
    }
}
