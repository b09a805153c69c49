/*
 * Passes a samstemming change to every registered callback, calling each one in registration order
 * with the same three flags. The listeners are kept in a plain list: a delegate registered twice
 * is called twice, and UnRegisterListener removes only its first occurrence.
 */
using System;
using System.Collections.Generic;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Tells the registered listeners when samstemming (medication reconciliation) starts or stops;
    /// the same pattern as CaveChangeNotifier.
    /// </summary>
    public class SamstemmingNotifier : IWantNotificationOnSamstemming
    {
        private readonly List<Action<bool, bool, bool>> listeners;

        public SamstemmingNotifier()
        {
            listeners = new List<Action<bool, bool, bool>>();
        }

        public void SamstemmingHasChanged(bool start, bool noSamstemmingSession, bool caveHasChanged)
        {
            // A listener must not register or unregister during this loop, because changing a List
            // while it is being enumerated makes List throw InvalidOperationException.
            foreach (var listener in listeners)
            {
                listener.Invoke(start, noSamstemmingSession, caveHasChanged);
            }
        }

        public void RegisterListener(Action<bool, bool, bool> listener)
        {
            listeners.Add(listener);
        }

        public void UnRegisterListener(Action<bool, bool, bool> listener)
        {
            listeners.Remove(listener);
        }
    }
}
