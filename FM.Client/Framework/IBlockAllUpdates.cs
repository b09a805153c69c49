/*
 * Exposes a read-only blocked state and an IsBlockedChanged event.
 */
using VALMEBEX.Client.Framework;
namespace FM.Client.Framework
{
    public interface IBlockAllUpdates
    {
        bool IsBlocked { get; }
        event BlockAllUpdates.IsBlockedChangedHandler IsBlockedChanged;
    }
}
