/*
 * Both tests write through FolderDroppingTibBitOut into a temporary folder made in the constructor
 * and removed recursively in Dispose. They then read the written files back. Process takes the
 * message from the context's XML element, while ReSend takes it from the text already stored on
 * the context.
 */
namespace FM.Tests.Core
{
    using System;
    using System.IO;
    using System.Xml.Linq;

    using FM.Core.Framework.Tib;
    using FM.Core.Framework.Tib.bit;

    using Xunit;

    /// <summary>
    /// The outgoing end of the TIB pipeline when messages go through folders: each message becomes
    /// an XML file in the outgoing folder, named by its message id, and a resend writes it again.
    /// </summary>
    public class FolderDroppingTibBitOutTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test class instance gives each test its own folder, so the tests never
        /// see each other's files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "fm-tibout-" + Guid.NewGuid().ToString("N"));

        public FolderDroppingTibBitOutTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AMessageIsWrittenToItsOwnFileWithTheXmlDeclaration()
        {
            var bitOut = new FolderDroppingTibBitOut(folder);
            var context = new Context(null, "ToOtherParty", Guid.NewGuid())
            {
                MessageId = "msg-1",
                Message = new XElement("MsgHead", new XElement("MsgInfo", "M1"))
            };

            // After Process, the context holds the message text without an XML declaration, while
            // the file on disk starts with one.
            bitOut.Process(context);

            var text = File.ReadAllText(Path.Combine(folder, "msg-1.xml"));
            Assert.StartsWith("<?xml version=", text);
            Assert.EndsWith("<MsgHead><MsgInfo>M1</MsgInfo></MsgHead>", text);
            Assert.Equal("<MsgHead><MsgInfo>M1</MsgInfo></MsgHead>", context.MessageAsText);
        }

        [Fact]
        public void AMessageWithoutIdGetsANewFileNameAndAResendRewritesTheStoredText()
        {
            var bitOut = new FolderDroppingTibBitOut(folder);
            var context = new Context(null, "ToOtherParty", Guid.NewGuid()) { Message = new XElement("AppRec") };

            // With no MessageId the file name is not known, so the test checks only that exactly
            // one XML file appeared.
            bitOut.Process(context);
            Assert.Single(Directory.GetFiles(folder, "*.xml"));

            var stored = new Context(null, "ToOtherParty", Guid.NewGuid()) { MessageId = "resent", MessageAsText = "<AppRec />" };
            // This context has MessageAsText but no Message element, so the file can only come
            // from the stored text.
            bitOut.ReSend(stored);
            Assert.EndsWith("<AppRec />", File.ReadAllText(Path.Combine(folder, "resent.xml")));
        }
    }
}
