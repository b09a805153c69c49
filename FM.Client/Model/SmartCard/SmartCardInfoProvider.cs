using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using FM.Client.Framework;
using FM.Common.Framework;

namespace FM.Client.Model.SmartCard
{
    /// <summary>
    /// Creates <see cref="SmartCardInfo"/> objects for a collection of certificates.
    /// </summary>
    public class SmartCardInfoProvider : ISmartCardInfoProvider
    {
        private IContext previousContext;
        private IViewNavigator viewNavigator;

        public string LastUsedCertificateThumb { get; set; }

        private readonly IServiceLocator serviceLocator;
        private readonly IClock clock;

        /// <summary>
        /// Contains a mapping between the thumbprint of a certificate and its associated pin-code. This is used 
        /// to cache the pin-code for a certain amount of time so that users are not prompted for pin-code whenever
        /// a new list of certificates is fetched.
        /// </summary>
        private readonly IDictionary<string, CachedPinCode> cachedPinCodes = new Dictionary<string, CachedPinCode>();

        public SmartCardInfoProvider(IServiceLocator serviceLocator, IClock clock)
        {
            this.serviceLocator = serviceLocator;
            this.clock = clock;
        }

        /// <summary>
        /// Clears the cached PIN codes and the last used thumbprint when the logged-in user
        /// changes, so one user never gets another user's cached PIN. A null context is ignored and
        /// leaves the previous context in place.
        /// </summary>
        private void ContextChanged(object sender, EventArgs e)
        {
            if (viewNavigator.CurrentContext != null)
            {
                if (previousContext == null || previousContext.User.Id != viewNavigator.CurrentContext.User.Id)
                {
                    cachedPinCodes.Clear();
                    LastUsedCertificateThumb = null;
                }

                previousContext = viewNavigator.CurrentContext;
            }
        }

        /// <summary>
        /// The navigator is resolved lazily on first use instead of in the constructor, and the
        /// event handler is attached only once.
        /// </summary>
        private void ConnectToViewNavigatorIfNeeded()
        {
            if (viewNavigator == null)
            {
                viewNavigator = serviceLocator.Get<IViewNavigator>();
                previousContext = viewNavigator.CurrentContext;
                viewNavigator.CurrentContextChanged += ContextChanged;
            }
        }

        /// <summary>
        /// Returns a list of SmartCardInfo given a list of X509Certificate2.
        /// </summary>
        public IList<SmartCardInfo> GetSmartCardInfo(IEnumerable<X509Certificate2> certificates)
        {
            ConnectToViewNavigatorIfNeeded();

            List<SmartCardInfo> smartCardInfo = new List<SmartCardInfo>();

            foreach (X509Certificate2 cert in certificates)
            {
                // Falls back to ToString when Thumbprint is null so the cache and association
                // lookups still have a key.
                string thumbprint = cert.Thumbprint ?? cert.ToString(); // Use the ToString method as fallback identifier
                SmartCardInfo info = new SmartCardInfo
                {
                    Certificate = cert,
                    IsAssociatedWithCurrentUser = IsSmartCardAssociatedWithCurrentUser(thumbprint),
                    CachedPinCode = cachedPinCodes.ContainsKey(thumbprint) ? cachedPinCodes[thumbprint].GetPinCode(clock.Now) : string.Empty,
                };

                // Each change to the PIN on this info object restarts the one-hour lifetime, e.g.
                // a PIN entered at 10:00 and changed at 10:30 expires at 11:30.
                info.PinCodeChanged += (obj, arg) =>
                {
                    cachedPinCodes[thumbprint] = new CachedPinCode(clock.Now.AddHours(1), info.CachedPinCode);
                };

                // Association changes are written straight into the current user's thumbprint
                // list, not into this provider.
                info.IsAssociatedWithCurrentUserChanged += (obj, arg) => UpdateSmartCardAssociationWithCurrentUser(thumbprint, info.IsAssociatedWithCurrentUser);

                smartCardInfo.Add(info);
            }

            return smartCardInfo;
        }

        /// <summary>
        /// Check whether the current user has associated the given thumb with his/her account.
        /// </summary>
        private bool IsSmartCardAssociatedWithCurrentUser(string thumbprint)
        {
            // False when no user is logged in.
            return viewNavigator.CurrentContext != null && viewNavigator.CurrentContext.User.AssociatedSmartCardThumbprints.Contains(thumbprint);
        }

        /// <summary>
        /// Keeps the user's list free of duplicates, and does nothing when there is no current
        /// context.
        /// </summary>
        private void UpdateSmartCardAssociationWithCurrentUser(string thumbprint, bool isAssociated)
        {
            if (viewNavigator.CurrentContext != null)
            {
                IList<string> associatedSmartCardThumbprints = viewNavigator.CurrentContext.User.AssociatedSmartCardThumbprints;

                if (isAssociated && !associatedSmartCardThumbprints.Contains(thumbprint))
                {
                    associatedSmartCardThumbprints.Add(thumbprint);
                }
                else if (!isAssociated && associatedSmartCardThumbprints.Contains(thumbprint))
                {
                    associatedSmartCardThumbprints.Remove(thumbprint);
                }
            }
        }

        /// <summary>
        /// Stores a pin-code together with a expire time.
        /// </summary>
        private class CachedPinCode
        {
            private readonly DateTime expireTime;
            private readonly string pinCode;

            public CachedPinCode(DateTime expireTime, string pinCode)
            {
                this.expireTime = expireTime;
                this.pinCode = pinCode;
            }

            /// <summary>
            /// Returns the pin-code if the expire-time has not been passed (see 'currentTime'), otherwise returns string.Empty.
            /// </summary>
            /// <param name="currentTime"></param>
            /// <returns></returns>
            public string GetPinCode(DateTime currentTime)
            {
                // Expiry is exclusive: at exactly expireTime the PIN is no longer returned.
                return currentTime < expireTime ? pinCode : string.Empty;
            }
        }
    }
}
