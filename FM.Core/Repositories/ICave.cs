/*
 * Exposes the shared cave shape: a group Guid and a text.
 */
using System;

namespace FM.Core.Repositories
{
    public interface ICave
    {
        Guid CaveGroupId { get; }
        string CaveText { get; }
    }
}
