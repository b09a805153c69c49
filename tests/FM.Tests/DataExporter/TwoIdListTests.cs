/*
 * Builds TwoIdList instances from ExportPatientMessage arrays and checks the count and the lookups
 * by message id and by document id. The first test shows entries kept one per document id, with a
 * message lacking a document id left out; the second shows a later message id filling the earlier
 * entry of the same document.
 */
using System;
using FM.FhirDataExporter.ExportLogic;
using Xunit;

namespace FM.Tests.DataExporter
{
    // The exporters gather each patient's messages in a TwoIdList so that a message can be found by
    // its message id or its document id while the treatments are written.
    public class TwoIdListTests
    {
        /// <summary>
        /// New on each run; the tests need only two distinct document ids.
        /// </summary>
        private static readonly Guid Doc1 = Guid.NewGuid();
        private static readonly Guid Doc2 = Guid.NewGuid();

        [Fact]
        public void Messages_are_indexed_once_per_document_and_found_by_either_id()
        {
            var withIds = new ExportPatientMessage { MessageId = "msg-1", DocumentId = Doc1, RawMessage = "<M1/>" };
            var noDocument = new ExportPatientMessage { MessageId = "msg-x", DocumentId = null };
            var sameDocumentAgain = new ExportPatientMessage { MessageId = "msg-1", DocumentId = Doc1, RawMessage = "<copy/>" };
            var noMessageId = new ExportPatientMessage { MessageId = null, DocumentId = Doc2 };

            // Of four messages two are kept: noDocument has no document id, and sameDocumentAgain
            // repeats Doc1, so the entry for Doc1 is withIds with RawMessage "<M1/>".
            var list = new TwoIdList<ExportPatientMessage>(new[] { withIds, noDocument, sameDocumentAgain, noMessageId });

            Assert.Equal(2, list.Count);
            Assert.Same(withIds, list.LookupMsgId("msg-1"));
            Assert.Same(withIds, list.LookupDocId(Doc1));
            Assert.Same(noMessageId, list.LookupDocId(Doc2));
            // Left out for its missing document id, noDocument cannot be found even by its own
            // message id.
            Assert.False(list.ContainsMsgId("msg-x"));
        }

        [Fact]
        public void A_later_message_id_fills_the_entry_of_its_document_that_had_none()
        {
            var first = new ExportPatientMessage { MessageId = null, DocumentId = Doc1 };
            var later = new ExportPatientMessage { MessageId = "msg-2", DocumentId = Doc1 };

            // The kept entry is the first object; its MessageId is changed in place to "msg-2"
            // and, after Reindex, found by it.
            var list = new TwoIdList<ExportPatientMessage>(new[] { first, later });
            list.Reindex();

            Assert.Single(list);
            Assert.Equal("msg-2", first.MessageId);
            Assert.Same(first, list.LookupMsgId("msg-2"));
        }
    }
}
