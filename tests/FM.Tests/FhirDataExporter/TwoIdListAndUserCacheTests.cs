using System;
using FM.Core.Repositories.Impl;
using FM.FhirDataExporter.ExportLogic;
using FM.FhirDataExporter.ExportLogic.Cache;
using Xunit;

namespace FM.Tests.FhirDataExporter
{
    /// <summary>
    /// The exporters keep a patient's messages in a TwoIdList, indexed by document id and by message id.
    /// </summary>
    public class TwoIdListTests
    {
        [Fact]
        public void A_second_message_id_for_a_listed_document_is_ignored()
        {
            var documentId = Guid.NewGuid();

            var list = new TwoIdList<ExportPatientMessage>(new[]
            {
                new ExportPatientMessage { DocumentId = documentId, MessageId = "m1" },
                new ExportPatientMessage { DocumentId = documentId, MessageId = "m2" }
            });

            Assert.Single(list);
            Assert.Equal("m1", list.LookupDocId(documentId).MessageId);
            Assert.False(list.ContainsMsgId("m2"));
        }

        [Fact]
        public void A_message_id_given_later_to_a_listed_document_can_be_looked_up()
        {
            var documentId = Guid.NewGuid();

            var list = new TwoIdList<ExportPatientMessage>(new[]
            {
                new ExportPatientMessage { DocumentId = documentId },
                new ExportPatientMessage { DocumentId = documentId, MessageId = "m1" }
            });

            Assert.Single(list);
            Assert.True(list.ContainsMsgId("m1"));
            Assert.Same(list[0], list.LookupMsgId("m1"));
        }
    }

    /// <summary>
    /// The exporters name a user by the user's health care professional document, else by the user name.
    /// </summary>
    public class UserCacheTests
    {
        [Fact]
        public void A_user_without_a_health_care_professional_document_is_named_by_the_user_name()
        {
            var user = new UserEntity { Id = Guid.NewGuid(), UserName = "kari.lege" };

            Assert.Equal("kari.lege", UserCache.GetUserFullName(user, (DocumentEntity)null));
        }
    }
}
