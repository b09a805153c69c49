/*
 * Builds pending, success and failure folders under a fresh temporary folder and hands their
 * paths, plus a recorded duplicates-resolved handler, to Hl7TibBitOut through a
 * ServiceLocatorFake. The test then checks where the message file ended up and that the handler
 * ran. Dispose removes the whole tree.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Linq;

    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.Framework.Tib;
    using FM.Core.MessageHandlers;
    using FM.Core.Tib.Hl7;

    using Xunit;

    /// <summary>
    /// The HL7 "duplicates resolved" end of the pipeline: the pending copy of a handled message is
    /// filed under the success folder, also when a message of the same id was filed there before.
    /// </summary>
    public class Hl7TibBitOutDuplicateIdTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fm-hl7out-" + Guid.NewGuid().ToString("N"));

        public Hl7TibBitOutDuplicateIdTests()
        {
            foreach (var name in new[] { "pending", "success", "failure" })
            {
                Directory.CreateDirectory(Path.Combine(folder, name));
            }
        }

        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void AMessageHandledAgainReplacesItsEarlierCopyInTheSuccessFolder()
        {
            // Folder settings are answered as property getters, each pointing into this test's own
            // tree.
            var configuration = new CallRecorder<IServerConfiguration>()
                .Answer("get_Hl7PendingMessagingFolder", a => Path.Combine(folder, "pending"))
                .Answer("get_Hl7SuccessMessagingFolder", a => Path.Combine(folder, "success"))
                .Answer("get_Hl7FailureMessagingFolder", a => Path.Combine(folder, "failure"));
            var handler = new CallRecorder<IDuplicatesResolvedHandler>();
            var locator = new ServiceLocatorFake().Add(configuration.Instance).Add(handler.Instance);
            // The success folder already holds "msg-7.xml" with different text, so filing the
            // pending copy must replace an existing file of the same name.
            File.WriteAllText(Path.Combine(folder, "success", "msg-7.xml"), "first");
            File.WriteAllText(Path.Combine(folder, "pending", "msg-7.xml"), "again");

            new Hl7TibBitOut(locator).Process(new Context(null, "FromOtherParty", Guid.NewGuid()) { MessageId = "msg-7", Message = new XElement("PRPA_IN201304NO") });

            // Exactly one call reached the handler.
            Assert.Single(handler.Calls);
            // The success copy now has the pending text, "again", instead of "first".
            Assert.Equal("again", File.ReadAllText(Path.Combine(folder, "success", "msg-7.xml")));
            // An empty pending folder shows the file was moved, not copied.
            Assert.Empty(Directory.GetFiles(Path.Combine(folder, "pending")));
        }
    }
}
