/*
 * Exposes server configuration values to the client through an anonymous WCF service. Two of them
 * are cached in static fields shared by all instances, so once a value is fetched the service is
 * not asked for it again.
 */
using System;
using FM.Client.Framework;
using FM.Common.ClientServerApi.Anonymous;

namespace FM.Client.Model
{
    public class AnonymousConfigurationService : ModelServiceBase, IAnonymousConfigurationService, IDisposable
    {
        private readonly IWcfAnonymousConfigurationService service;

        /// <summary>
        /// Null means not yet fetched; because the field is static, one fetched value serves every
        /// instance.
        /// </summary>
        private static int? sendTimeoutSeconds;
        private static bool? readOnlyUsersCanSkrivCave;

        public AnonymousConfigurationService(IWcfAnonymousConfigurationService service)
        {
            this.service = service;
        }

        public int? ServiceSendTimeout()
        {
            if (sendTimeoutSeconds == null) 
            {
                sendTimeoutSeconds = ExecuteAsyncAndWaitForReturn(() =>
                {
                    // Any exception from the service becomes null, which leaves the cache null, so
                    // the next call asks the service again.
                    try
                    {
                        return (int?)service.ClientServerSendTimeout();
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                });
            }
            return sendTimeoutSeconds;
        }

        public bool ReadOnlyUsersCanSkrivCave
        {
            get 
            {
                if (readOnlyUsersCanSkrivCave == null) 
                {
                    readOnlyUsersCanSkrivCave = ExecuteAsyncAndWaitForReturn(() => service.ReadOnlyUsersCanSkrivCave());
                }

                return readOnlyUsersCanSkrivCave.Value;
            }
        }

        /// <summary>
        /// These two are not cached and call the service directly, without the ModelServiceBase
        /// helpers.
        /// </summary>
        public bool IsStagingMode { get { return service.IsStagingMode(); } }
        public bool IsPatientXxxIdRequired { get { return service.IsPatientXxxIdRequired(); } }

        public void Dispose()
        {
            if (service != null)
            {
                ((IDisposable)service).Dispose();
            }
        }
    }
}
