/*
 * Keeps a list of parameterless callbacks and runs each of them, in registration order, whenever
 * CaveHasChanged is called.
 */
using System;
using FM.Client.Framework;
using System.Collections.Generic;

namespace FM.Client.ViewModel
{
    public class CaveChangeNotifier : IWantNotifcationOnCaveChanges
    {
        private readonly List<Action> listeners;

        public CaveChangeNotifier()
        {
            listeners = new List<Action>();
        }

        public void CaveHasChanged()
        {
            // Listeners must not register or unregister from inside their callback, because
            // changing a List<T> during a foreach makes it throw InvalidOperationException.
            foreach (var listener in listeners)
            {
                listener.Invoke();
            }
        }

        public void RegisterListener(Action listener)
        {
            listeners.Add(listener);
        }

        public void UnRegisterListener(Action listener)
        {
            // Remove drops only the first matching delegate, so a listener added twice stays
            // registered once.
            listeners.Remove(listener);
        }
    }
}
