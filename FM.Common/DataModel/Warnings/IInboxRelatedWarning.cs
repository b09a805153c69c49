/*
 * A warning that may point to an inbox item through a nullable MailBoxItemId.
 */
using System;

namespace FM.Common.DataModel.Warnings
{
    public interface IInboxRelatedWarning
    {
        Guid? MailBoxItemId { get; }
    }
}
