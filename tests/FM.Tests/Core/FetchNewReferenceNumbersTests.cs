/*
 * Each test builds a FetchNewReferenceNumbers over call recorders and calls Fetch for one or more
 * institutions. It then reads the recorded calls, as (method name, arguments) pairs, to see which
 * M4.1 was built and which numbers were stored. The configuration answers a threshold of 25 and a
 * batch size of 100. The test varies only the count of available numbers and the institution's RF
 * flag.
 */
namespace FM.Tests.Core
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.M41.V2006_10_06;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Core;
    using FM.Core.Businesslogic.RefNumbers;
    using FM.Core.Businesslogic.Resept;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// An institution's prescription reference numbers are refilled from RF when they run low: an M4.1 asks for the
    /// configured batch and the numbers of the M4.2 reply are stored under the institution's HerId; with enough
    /// numbers left, or without RF, nothing is asked. The registry, the number store and the message head come from
    /// recorders.
    /// </summary>
    public class FetchNewReferenceNumbersTests
    {
        /// <summary>
        /// These recorders are fields, so the calls from every fetcher built in one test land in
        /// the same lists. The second test relies on this to check two fetches with one pair of
        /// assertions.
        /// </summary>
        private readonly CallRecorder<IReferenceNumberRepository> numbers = new CallRecorder<IReferenceNumberRepository>();
        private readonly CallRecorder<IMsgHeadGenerator> heads = new CallRecorder<IMsgHeadGenerator>();
        private readonly CallRecorder<IReseptformidlerWebService> rf = new CallRecorder<IReseptformidlerWebService>();

        /// <summary>
        /// Builds the RF reply as a MsgHead carrying an M42 with one RefNr element per argument, in
        /// the given order. Reply("R1", "R2") gives two numbers, and the first test expects them
        /// stored in that order.
        /// </summary>
        private static MsgHead Reply(params string[] refNrs) => (MsgHead)XElement.Parse(
            "<MsgHead xmlns=\"http://www.kith.no/xmlstds/msghead/2006-05-24\"><MsgInfo/><Document><RefDoc><MsgType V=\"XML\" DN=\"XML-instans\"/><Content>" +
            "<M42 xmlns=\"http://www.kith.no/xmlstds/eresept/m42/2006-10-06\">" + string.Concat(refNrs.Select(r => $"<RefNr>{r}</RefNr>")) + "</M42>" +
            "</Content></RefDoc></Document></MsgHead>");

        private FetchNewReferenceNumbers Fetcher(int available)
        {
            // The count is answered before Fetch runs, so each fetch sees the value passed to the
            // Fetcher built for it.
            this.numbers.Answer("NumberOfAvailableReferenceNumbers", a => available);
            this.rf.Answer("ProcessM41", a => new MsgHeadOrAppRec(Reply("R1", "R2"), null));
            // Configuration getters are answered under their property-getter names. The test cases
            // pin the boundary: with 3 available a batch of 100 is asked for, while with exactly
            // 25 available nothing is asked.
            var configuration = new CallRecorder<IServerConfiguration>()
                .Answer("get_ReferenceNumberThreshold", a => 25).Answer("get_ReferenceNumberBatchSize", a => 100);
            // The certificate locator recorder has no answers registered.
            return new FetchNewReferenceNumbers(this.numbers.Instance, this.heads.Instance, this.rf.Instance, new CallRecorder<ICertificateLocator>().Instance, configuration.Instance);
        }

        private static Institution Institution(bool rfEnabled) => new Institution { HerId = "12345", RfEnabled = rfEnabled };

        [Fact]
        public void ABatchIsAskedForWhenFewAreLeftAndItsNumbersAreStored()
        {
            this.Fetcher(available: 3).Fetch(Institution(rfEnabled: true));

            // The message type is the first argument of the head request and the M41 is the
            // second; its Antall must equal the configured batch size of 100.
            var request = this.heads.Calls.Single(c => c.Item1 == "NewMsgHeadWithSenderAndReceiver").Item2;
            Assert.Equal(CodingSystems.MessageType.MessageTypeM41().V, ((ICodedString)request[0]).V);
            Assert.Equal(100, ((M41)request[1]).Antall);
            // The stored numbers are the first argument and the institution's HerId is the second.
            var stored = this.numbers.Calls.Single(c => c.Item1 == "AddReferenceNumbers").Item2;
            Assert.Equal(new[] { "R1", "R2" }, (IEnumerable<string>)stored[0]);
            Assert.Equal("12345", stored[1]);
        }

        [Fact]
        public void NothingIsAskedWithEnoughNumbersLeftOrWithoutRf()
        {
            // Available equals the threshold (25 of 25), so with RF on this fetch must still ask
            // for nothing.
            this.Fetcher(available: 25).Fetch(Institution(rfEnabled: true));
            // No numbers are left, but RF is off for this institution, so nothing may be asked.
            this.Fetcher(available: 0).Fetch(Institution(rfEnabled: false));

            // Because the recorders are shared fields, these checks cover both fetches above.
            Assert.Empty(this.rf.Calls.Where(c => c.Item1 == "ProcessM41"));
            Assert.Empty(this.numbers.Calls.Where(c => c.Item1 == "AddReferenceNumbers"));
        }
    }
}
