using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FM.Common.Framework;
using FM.Client.Model;

namespace FM.Client
{
    /// <summary>
    /// Manages failover between different server addresses for connections.
    /// </summary>
    /// <remarks>
    /// The connector algorithm is as follows:
    /// 1. A <em>white</em> list is built from the server addresses in the registry, shuffled randomly once,
    ///    and rotated on every connection attempt so that connections are distributed between the servers.
    /// 2. Stored addresses from the registry that are not part of the whitelist are put on the <em>black</em> list.
    /// 3. Whitelisted addresses are tried first; blacklisted addresses are tried afterwards.
    /// 4. Should a whitelisted address fail, it is added to the <em>grey</em> list together with the time of the failure.
    /// 5. Should a connection succeed, the address is removed from the greylist, or moved from the blacklist to the whitelist.
    /// 6. Should a greylisted address fail again more than two minutes after it was greylisted,
    ///    it is removed from the whitelist and the greylist and added to the blacklist.
    /// 7. Server addresses reported by the server are merged into the whitelist.
    /// </remarks>
    public class ServerAddressConnectionManager : IServerAddressConnectionManager
    {
        private readonly IServiceLocator serviceLocator;
        private readonly IClientRegistryProvider clientRegistryProvider;
        private readonly IClock clock;
        private readonly ReaderWriterLockSlim rwl = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
        private readonly Random rng = new Random();

        private IList<Uri> whitelist;
        private IDictionary<Uri, DateTime> greylist;
        private IList<Uri> blacklist;

        public ServerAddressConnectionManager(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
            this.clientRegistryProvider = serviceLocator.Get<IClientRegistryProvider>();
            this.clock = serviceLocator.Get<IClock>();
        }

        /// <summary>
        /// Tries whitelisted addresses in rotated order, then blacklisted ones, and stops at the
        /// first success; if all fail, it returns without signalling it.
        /// </summary>
        public void TryToConnect(Func<Uri, bool> connectFunc)
        {
            this.InitIfNeeded();

            // always: rotate whitelist and read a copy of black and whitelist

            IList<Uri> wlist;
            IList<Uri> blist;
            // Rotation and copying happen under one write lock, so concurrent callers start from
            // different servers and iterate over stable snapshots.
            using (rwl.Write())
            {
                // With three servers A, B, C, successive calls start at B, then C, then A.
                if (this.whitelist.Count > 1)
                {
                    Uri value = this.whitelist[0];
                    this.whitelist.RemoveAt(0);
                    this.whitelist.Add(value);
                }

                wlist = new List<Uri>(this.whitelist);
                blist = new List<Uri>(this.blacklist);
            }

            // first try connecting using whitelist
            foreach (Uri wlAddress in wlist)
            {
                // connectFunc runs outside the lock, so a slow connection does not block other
                // callers.
                if (connectFunc(wlAddress))
                {
                    this.ConnectSucceeded(wlAddress);
                    return;
                }
                else
                {
                    this.ConnectFailed(wlAddress);
                }
            }

            // second, try connecting using blacklist
            foreach (Uri blAddress in blist)
            {
                if (connectFunc(blAddress))
                {
                    this.ConnectSucceeded(blAddress);
                    return;
                }
            }
        }

        /// <summary>
        /// Adds server-reported addresses to the whitelist; a null array leaves the lists
        /// unchanged.
        /// </summary>
        public void UpdateServerAddresses(string[] serverAddresses)
        {
            this.InitIfNeeded();

            // always: update whitelist: if there are additional addresses on the server then merge the sets.

            using (this.rwl.UpgradeableRead())
            {
                if (serverAddresses != null)
                {
                    List<Uri> wlist = new List<Uri>(this.whitelist);
                    // Lazy query; it only decides whether the write lock is needed.
                    IEnumerable<string> additional = serverAddresses.Where(x => !wlist.Contains(UriFromAddress(x)));

                    if (additional.Any())
                    {
                        // The upgradeable read lock lets this section take the write lock without
                        // releasing its read first.
                        using (rwl.Write())
                        {
                            // Adds every reported address, and AddToWhiteList skips those already
                            // present.
                            foreach (Uri additionalUri in serverAddresses.Select(UriFromAddress))
                            {
                                this.AddToWhiteList(additionalUri, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-checked initialization: the first check avoids the lock, the second stops two
        /// threads from both building the lists.
        /// </summary>
        private void InitIfNeeded()
        {
            if (this.whitelist == null)
            {
                using (rwl.Write())
                {
                    if (this.whitelist == null)
                    {
                        this.whitelist = new List<Uri>();
                        this.greylist = new Dictionary<Uri, DateTime>();
                        this.blacklist = new List<Uri>();

                        // initial randomised priority list for servers

                        List<string> addList = new List<string>();
                        addList.AddRange(this.clientRegistryProvider.ServerAddresses);

                        foreach (string address in addList)
                        {
                            Uri wlAddress = UriFromAddress(address);
                            // Duplicate registry entries are kept once.
                            if (!this.whitelist.Contains(wlAddress))
                            {
                                this.whitelist.Add(wlAddress);
                            }
                        }

                        // Shuffles by sorting the addresses with one random byte each as the sort
                        // key; equal bytes keep no guaranteed order.
                        byte[] randoms = new byte[this.whitelist.Count];
                        this.rng.NextBytes(randoms);
                        Uri[] list = this.whitelist.ToArray();
                        Array.Sort(randoms, list);

                        this.whitelist = new List<Uri>(list);

                        // merge stored black/white list but don't actually re-connect since they are likely to fail
                        // also, don't make a UI lock to find out.

                        foreach (string blAddress in this.clientRegistryProvider.ServerWhiteList)
                        {
                            Uri wlAddress = UriFromAddress(blAddress);
                            // Stored addresses already on the whitelist, or already on the
                            // blacklist, are not added again.
                            if (!this.blacklist.Contains(wlAddress) && !this.whitelist.Contains(wlAddress))
                            {
                                this.blacklist.Add(wlAddress);
                            }
                        }

                        foreach (string glAddress in this.clientRegistryProvider.ServerBlackList)
                        {
                            Uri wlAddress = UriFromAddress(glAddress);
                            if (!this.blacklist.Contains(wlAddress) && !this.whitelist.Contains(wlAddress))
                            {
                                this.blacklist.Add(wlAddress);
                            }
                        }
                    }
                }

                // Runs on every call, outside the initialization block, so the send timeout is
                // refreshed each time.
                using (IAnonymousConfigurationService anonymousService = serviceLocator.Get<IAnonymousConfigurationService>())
                {
                    // set the send-timeout here, so that it is available directly.
                    int? sendTimeout = anonymousService.ServiceSendTimeout();
                    // Without a value from the service, the current WcfConfiguration timeout is
                    // kept.
                    if (sendTimeout.HasValue)
                    {
                        WcfConfiguration.SendTimeoutSeconds = sendTimeout.Value;
                    }
                }
            }
        }

        private static Uri UriFromAddress(string address)
        {
            return new Uri("net.tcp://" + address.Trim());
        }

        private void ConnectSucceeded(Uri address)
        {
            using (this.rwl.Write())
            {
                this.AddToWhiteList(address, true);
            }
        }

        /// <summary>
        /// use a write lock when calling this method. it adds a White address to whitelist, and removes it from blacklist, if found on blacklist. removing it from the greylist is governed by the input argument.
        /// </summary>
        /// <param name="address">The address to add.</param>
        /// <param name="clearGreylist">Whether or not to clear/remove the address from the greylist.</param>
        private void AddToWhiteList(Uri address, bool clearGreylist)
        {
            // A new address is added at the end of the whitelist, and both registry lists are
            // written back only when they change.
            if (!this.whitelist.Contains(address))
            {
                this.whitelist.Add(address);
                this.UpdateWhiteListInRegistry();

                if (this.blacklist.Contains(address))
                {
                    this.blacklist.Remove(address);
                    this.UpdateBlackListInRegistry();
                }
            }
            else if (clearGreylist && this.greylist.ContainsKey(address))
            {
                this.greylist.Remove(address);
            }
        }

        /// <summary>
        /// The first failure only greylists an address; a failure more than two minutes later moves
        /// it to the blacklist.
        /// </summary>
        private void ConnectFailed(Uri address)
        {
            using (this.rwl.Write())
            {
                DateTime since;

                if (this.greylist.TryGetValue(address, out since))
                {
                    // A second failure within two minutes keeps the original timestamp, so the
                    // two-minute window is measured from the first failure.
                    if (this.clock.Now - since > TimeSpan.FromMinutes(2))
                    {
                        this.whitelist.Remove(address);
                        this.greylist.Remove(address);
                        this.blacklist.Add(address);
                        this.UpdateWhiteListInRegistry();
                        this.UpdateBlackListInRegistry();
                    }
                }
                else
                {
                    this.greylist.Add(address, this.clock.Now);
                }
            }
        }

        private void UpdateWhiteListInRegistry()
        {
            // Persisted in the same "host:port" form that UriFromAddress reads back.
            this.clientRegistryProvider.ServerWhiteList = this.whitelist.Select(uri => uri.Host + ":" + uri.Port).ToArray();
        }

        private void UpdateBlackListInRegistry()
        {
            this.clientRegistryProvider.ServerBlackList = this.blacklist.Select(uri => uri.Host + ":" + uri.Port).ToArray();
        }
    }
}
