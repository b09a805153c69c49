/*
 * Watches the current user's personal certificate store and pushes the list of valid smart-card
 * certificates to subscribers. A background thread polls about three times a second, but only
 * while someone is subscribed. Each poll filters the certificates through the validator, converts
 * them with the info provider and compares the result with the previous poll. Every subscriber is
 * told when the list changes or a failure ends. Otherwise only newly registered subscribers are
 * told. The subscriber list is guarded by a reader-writer lock, and callbacks run through
 * DispatcherHelper on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.Model.SmartCard
{
    public class BuypassSmartCardManager : ISmartCardManager
    {
        /// <summary>
        /// Started by the constructor and marked as a background thread, so it does not keep the
        /// process alive. Its loop never ends.
        /// </summary>
        private readonly Thread cardMonitorThread;
        /// <summary>
        /// Replaced as a whole by every successful poll. Notifications read this field when they
        /// run, so subscribers get the list current at that moment.
        /// </summary>
        private IList<SmartCardInfo> lastPollSmartcards = new List<SmartCardInfo>();
        /// <summary>
        /// Non-null after a failed poll and reset to null by the next successful poll. A failure
        /// seen just before a success forces a notification to every subscriber.
        /// </summary>
        private Exception lastPollException;
        private readonly ISmartCardCertificateValidator certificateValidator;
        private readonly ISmartCardInfoProvider smartCardInfoProvider;
        /// <summary>
        /// Each entry's IsNew flag marks a subscriber that has not yet been through a notification
        /// pass.
        /// </summary>
        private readonly IList<Subscriber> subscribers = new List<Subscriber>();
        private readonly ReaderWriterLockSlim subscribersLock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

        public BuypassSmartCardManager(ISmartCardCertificateValidator certificateValidator, ISmartCardInfoProvider smartCardInfoProvider)
        {
            this.certificateValidator = certificateValidator;
            this.smartCardInfoProvider = smartCardInfoProvider;
            cardMonitorThread = new Thread(CardMonitorThreadProc) {IsBackground = true, Name = "SmartCardMonitorThread", Priority = ThreadPriority.BelowNormal};
            cardMonitorThread.Start();
        }

        private void CardMonitorThreadProc()
        {
            while (true)
            {
                try
                {
                    Thread.Sleep(333);

                    var subscribersExist = AreThereAnySubscribers();
                    if (subscribersExist)
                    {
                        PollCertificateStore();
                    }
                    else
                    {
                        // With no subscribers the list is emptied. When the first subscriber
                        // arrives and the store is still empty, the counts match (0 and 0), so
                        // only that new subscriber is told, and it receives an empty list.
                        lastPollSmartcards.Clear();
                    }
                }
                catch(Exception ex)
                {
                    // Every exception is caught here, so one failed poll does not end the monitor
                    // thread.
                    HandlePollingException(ex);
                }
            }
        }

        /// <summary>
        /// The first failure in a row notifies every subscriber. Later failures in the same row
        /// notify only new ones. Either way subscribers get the last successful list, not the
        /// exception.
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
            // The previous list and error are captured before the fields are overwritten, so they
            // can be compared with the new result.
            var lastEnumeratedSmartcards = lastPollSmartcards;
            var lastException = lastPollException;

            var smartCardInfos = GetCertificates();

            lastPollSmartcards = smartCardInfos;
            lastPollException = null;

            // If the provider returned null, the fields are still updated but no one is notified.
            if (smartCardInfos != null && lastEnumeratedSmartcards != null)
            {
                var totalItems = smartCardInfos.Union(lastEnumeratedSmartcards);
                // Any difference notifies everyone. For example, a previous {A,B} and a new {A,C}
                // have equal counts (2 and 2), but their union {A,B,C} has 3 items, so the lists
                // count as changed. Matching uses SmartCardInfo's equality.
                if (smartCardInfos.Count != lastEnumeratedSmartcards.Count || totalItems.Count() != smartCardInfos.Count || lastException != null)
                {
                    NotifySubscribers(false);
                }
                else
                {
                    NotifySubscribers(true);
                }
            }
        }

        private void NotifySubscribers(bool onlyNotifyNewSubscribers)
        {
            DispatcherHelper.ExecuteOnUiThread(() =>
            {
                subscribersLock.EnterReadLock();
                try
                {
                    foreach (var subscriber in subscribers)
                    {
                        // In a full notification every subscriber is called. Otherwise only those
                        // still flagged new are called.
                        if ( (onlyNotifyNewSubscribers && subscriber.IsNew) || !onlyNotifyNewSubscribers)
                        {
                            subscriber.Item.AvailableSmartCardsListChanged(lastPollSmartcards);    
                        }
                        // The flag is cleared for every subscriber after each pass, whether or not
                        // it was called.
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

        public IList<SmartCardInfo> GetCertificates()
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // The Where filter is deferred. The validator runs only when the provider
                // enumerates certs, and that has to happen before the finally block closes the
                // store.
                var certs = store.Certificates.Cast<X509Certificate2>().Where(cert => certificateValidator.IsCertificateValid(cert));

                return smartCardInfoProvider.GetSmartCardInfo(certs);
            }
            finally
            {
                store.Close();
            }
        }

        public void Register(ISubscribeToAvailableSmartCardList subscriber)
        {
            subscribersLock.EnterWriteLock();
            try
            {
                subscribers.Add(new Subscriber
                {
                    IsNew = true,
                    Item = subscriber
                });
            }
            finally
            {
                subscribersLock.ExitWriteLock();
            }
            
            try
            {
                // Polls at once on the caller's thread, so a new subscriber does not wait for the
                // monitor loop. Failures are routed to HandlePollingException instead of being
                // thrown to the caller.
                PollCertificateStore();
            }
            catch(Exception ex)
            {
                HandlePollingException(ex);
            }
        }

        public void Unregister(ISubscribeToAvailableSmartCardList subscriber)
        {
            subscribersLock.EnterWriteLock();
            try
            {
                // First throws InvalidOperationException if the subscriber was never registered.
                // If the same subscriber was registered twice, only one entry is removed. On
                // interface-typed operands, == compares references.
                subscribers.Remove(subscribers.Where(x => x.Item == subscriber).First());
            }
            finally
            {
                subscribersLock.ExitWriteLock();
            }
        }

        private class Subscriber
        {
            public ISubscribeToAvailableSmartCardList Item { get; set; }
            public bool IsNew { get; set; }
        }
    }
}
