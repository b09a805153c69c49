namespace FM.Tests.Core
{
    using System;
    using System.Runtime.Serialization;

    using FM.Common.ClientServerApi;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.Businesslogic.Samstemming;

    using Xunit;

    /// <summary>
    /// A samstemming record is built from a list item that carries no stored prescription.
    /// </summary>
    public class SamstemmingConverterLibItemInfoTests
    {
        [Fact]
        public void AListItemWithoutItsStoredPrescriptionStillGivesARecord()
        {
            // Only the clock, privilege check, user information and configuration are given. With
            // these inputs, FromLibItemInfo uses none of the null dependencies.
            var converter = new SamstemmingConverter(null, null, null, null, new SystemClock(), new CallRecorder<ICheckUserPrivilege>().Instance,
                new CallRecorder<IUserInformation>().Instance, null, new CallRecorder<IServerConfiguration>().Instance, null, null, null, null, null, null, null, null, null);
            // Created without a constructor, so every member except VibItemId stays at its default
            // and no stored prescription is attached.
            var listItem = (LibItemInfo)FormatterServices.GetUninitializedObject(typeof(LibItemInfo));
            typeof(VibItemInfoBase).GetProperty(nameof(VibItemInfoBase.VibItemId)).SetValue(listItem, Guid.NewGuid());

            var record = converter.FromLibItemInfo(listItem, fromM96: false, fromM25: true);

            Assert.Equal(listItem.VibItemId, record.InternalId);
            // With no stored prescription the record has no type, and fromM25 makes it external.
            Assert.Null(record.Type);
            Assert.True(record.IsExternal);
        }
    }
}
