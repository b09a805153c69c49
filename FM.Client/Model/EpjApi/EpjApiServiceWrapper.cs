using System;

namespace FM.Client.Model.EpjApi {
    /// <summary>
    /// Provides the basis for disposing of an epj api service.
    /// </summary>
    public class EpjApiServiceWrapper<TService> : IEpjApiServiceWrapper<TService>, IDisposable where TService : IDisposable {
        /// <summary>
        /// Gets the service instance passed into the constructor.
        /// </summary>
        public TService Service { get; private set; }

        /// <summary>
        /// The wrapper takes ownership of the service and disposes it with itself.
        /// </summary>
        public EpjApiServiceWrapper(TService service) {
            Service = service;
        }

        public void Dispose() {
            // Service is never checked for null, so a null service throws here.
            Service.Dispose();
        }
    }
}
