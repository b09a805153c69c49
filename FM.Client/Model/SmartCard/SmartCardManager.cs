using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using FM.Client.Framework;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.Model.SmartCard
{
    /// <summary>
    /// This class is responsible for managing the underlying smart-cards and their X509Certificates. It provides mechanisms for accessing
    /// the currently available smart cards, which can be used throughout the rest of the program, whenever 
    /// a X509Certificate is required. <see cref="ISubscribeToAvailableSmartCardList"/> can be used to subscribe for updates
    /// to the available certificates, so that the outside world can be notified of changes to the certificates.
    /// </summary>
    public class SmartCardManager : ISmartCardManager
    {
        private readonly Thread cardMonitorThread;
        private IList<SmartCardInfo> lastPollSmartcards = new List<SmartCardInfo>();
        private Exception lastPollException;
        private readonly ISmartCardCertificateValidator certificateValidator;
        private readonly ISmartCardInfoProvider smartCardInfoProvider;
        private readonly IDevTestRegistryProvider devTestRegistryProvider;
        private VirtualSmartCardInfo virtualSmartCardInfo;

        /// <summary>
        /// A subscriber is using the ISubscribeToAvailableSmartCardList interface. The flag <see cref="IsNew"/> denotes whether
        /// the <see cref="Subscriber"/> is new, or whether is has been notified of available <see cref="SmartCardInfo"/> objects.
        /// </summary>
        private class Subscriber
        {
            public ISubscribeToAvailableSmartCardList Item { get; set; }
            public bool IsNew { get; set; }
        }

        /// <summary>
        /// This list makes it possible for components to subscribe to available <see cref="SmartCardInfo"/> objects on the system. When
        /// an update occurs, each concerned subscriber will have its <see cref="ISubscribeToAvailableSmartCardList.AvailableSmartCardsListChanged"/>
        /// method invoked with the new list of available smart cards.
        /// </summary>
        private readonly IList<Subscriber> subscribers = new List<Subscriber>();
        private readonly ReaderWriterLockSlim subscribersLock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

        public SmartCardManager(ISmartCardCertificateValidator certificateValidator, ISmartCardInfoProvider smartCardInfoProvider, IDevTestRegistryProvider devTestRegistryProvider)
        {
            this.certificateValidator = certificateValidator;
            this.smartCardInfoProvider = smartCardInfoProvider;
            this.devTestRegistryProvider = devTestRegistryProvider;

            cardMonitorThread = new Thread(CardMonitorThreadProc)
            {
                IsBackground = true,
                Name = "SmartCardMonitorThread",
                Priority = ThreadPriority.BelowNormal
            };

            cardMonitorThread.Start();
        }

        /// <summary>
        /// Polls roughly three times a second. Every exception is caught so the background thread
        /// never dies, and without subscribers the last result is dropped.
        /// </summary>
        private void CardMonitorThreadProc()
        {
            while (true)
            {
                try
                {
                    Thread.Sleep(333);
                    bool hasSubscribers = AreThereAnySubscribers();

                    if (hasSubscribers)
                    {
                        PollCertificateStore();
                    }
                    else
                    {
                        lastPollSmartcards.Clear();
                    }
                }
                catch (Exception e)
                {
                    HandlePollingException(e);
                }
            }
        }

        /// <summary>
        /// The first failure after a success goes to all subscribers. Repeated failures reach only
        /// subscribers that have not been notified yet.
        /// </summary>
        private void HandlePollingException(Exception e)
        {
            if (lastPollException == null)
            {
                lastPollException = e;
                NotifySubscribers(false);
            }
            else
            {
                lastPollException = e;
                NotifySubscribers(true);
            }
        }

        private void PollCertificateStore()
        {
            // Snapshots the previous result and error before overwriting them, so the change check
            // below compares against the earlier poll.
            IList<SmartCardInfo> lastSmartcards = lastPollSmartcards;
            Exception lastException = lastPollException;

            IList<SmartCardInfo> smartcards = GetCertificates();
            lastPollSmartcards = smartcards;
            lastPollException = null;

            // All subscribers are notified when the count differs, the union adds items, or the
            // previous poll failed. Otherwise only new subscribers get the unchanged list. Union
            // relies on SmartCardInfo equality, so a fresh instance may count as a change.
            if (smartcards != null && lastSmartcards != null)
            {
                IEnumerable<SmartCardInfo> union = smartcards.Union(lastSmartcards);

                if ((smartcards.Count != lastSmartcards.Count || union.Count() != smartcards.Count) ||
                    lastException != null)
                {
                    NotifySubscribers(false);
                }
                else
                {
                    NotifySubscribers(true);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, and every subscriber is marked as no longer new even when it was
        /// skipped. It reads lastPollSmartcards when it runs, so it may pass a newer list than the
        /// one that triggered it.
        /// </summary>
        private void NotifySubscribers(bool onlyNotifyNewSubscribers)
        {
            DispatcherHelper.ExecuteOnUiThread(() =>
            {
                subscribersLock.EnterReadLock();
                try
                {
                    foreach (var subscriber in subscribers)
                    {
                        if ((onlyNotifyNewSubscribers && subscriber.IsNew) || !onlyNotifyNewSubscribers)
                        {
                            // Notify the subscriber if only newly added subscribers should be notified and this subscriber is fresh, or
                            // if all subscribers should be notified regardless of whether they are fresh or old.

                            subscriber.Item.AvailableSmartCardsListChanged(lastPollSmartcards);
                        }

                        subscriber.IsNew = false;
                    }
                }
                finally
                {
                    subscribersLock.ExitReadLock();
                }
            });
        }

        private bool AreThereAnySubscribers()
        {
            subscribersLock.EnterReadLock();
            try
            {
                return subscribers.Any();
            }
            finally
            {
                subscribersLock.ExitReadLock();
            }
        }

        /// <summary>
        /// Scans the certificate store for suitable certificates.
        /// </summary>
        /// <returns>
        /// A list of available <see cref="SmartCardInfo"/> objects.
        /// </returns>
        public IList<SmartCardInfo> GetCertificates()
        {
            // With signing disabled, one virtual card instance is reused across polls so the
            // change check sees the same item.
            if (devTestRegistryProvider.DisableSmartcardSigning)
            {
                if (virtualSmartCardInfo == null)
                {
                    virtualSmartCardInfo = new VirtualSmartCardInfo();
                }

                return new List<SmartCardInfo> { virtualSmartCardInfo };
            }

            // Reads the current user's personal store and closes it even when validation or info
            // creation throws.
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            try
            {
                IEnumerable<X509Certificate2> certificates =
                    store.Certificates.Cast<X509Certificate2>()
                        .Where(cert => certificateValidator.IsCertificateValid(cert));

                IList<SmartCardInfo> certList = smartCardInfoProvider.GetSmartCardInfo(certificates);

                return certList;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Subscribe the <see cref="ISubscribeToAvailableSmartCardList.AvailableSmartCardsListChanged"/> method of the provided subscriber
        /// whenever a change occurs to the collection of smart cards.
        /// </summary>
        /// <param name="subscriber">The component that should be subscribing to changes concerning the smart cards.</param>
        public void Register(ISubscribeToAvailableSmartCardList subscriber)
        {
            subscribersLock.EnterWriteLock();
            try
            {
                subscribers.Add(new Subscriber { IsNew = true, Item = subscriber });
            }
            finally
            {
                subscribersLock.ExitWriteLock();
            }

            // Polls on the caller's thread so the new subscriber gets a list without waiting for
            // the monitor thread. Failures are routed through the same handler as the monitor
            // thread.
            try
            {
                // Ensure that the new subscriber recieves the latest smart cards as soon as possible
                // (preferably before any views subscribing to the smart card manager are created).

                PollCertificateStore();
            }
            catch (Exception e)
            {
                HandlePollingException(e);
            }
        }

        /// <summary>
        /// Unsubscribe the <see cref="ISubscribeToAvailableSmartCardList.AvailableSmartCardsListChanged"/> method of the provided subscriber
        /// so that it no longer recieves updates when changes to the smart cards occur.
        /// </summary>
        /// <param name="subscriber">The component that should no longer recieve notifications concerning smart cards.</param>
        public void Unregister(ISubscribeToAvailableSmartCardList subscriber)
        {
            subscribersLock.EnterWriteLock();
            try
            {
                // Throws InvalidOperationException when the subscriber was never registered. Only
                // the first matching entry is removed.
                subscribers.Remove(subscribers.Where(x => x.Item == subscriber).First());
            }
            finally
            {
                subscribersLock.ExitWriteLock();
            }
        }
    }
}
