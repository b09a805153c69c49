/*
 * Declares extracting MessageLogMetadata from a message text, given its direction and optional
 * patient and user ids.
 */
using System;

namespace FM.Core.Repositories
{
    public interface IMessageLogMetadataExtractor
    {
        MessageLogMetadata ExtractMetadataFromMessage(string messageAsText, bool isIncoming, Guid? patientId = null, Guid? hcUserId = null);
    }
}
