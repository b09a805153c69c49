using System;

namespace FM.Client.Model.EpjApi
{
    /// <summary>
    /// <para>Implementations should be thread safe.</para>
    /// <para>Disposing an instance should close any processes that may have been started and releasing any unmanaged resources.</para>
    /// <para>Naming of callback methods should be: "On" followed by the value from the ReturnCode element.</para>
    /// </summary>
    public interface IEpjApiServiceWrapper<out TService> : IDisposable
    {
        /// <summary>
        /// Covariant service accessor. Implementations must stay thread safe and release started
        /// processes on Dispose.
        /// </summary>
        TService Service { get; }
    }
}
