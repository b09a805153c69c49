/*
 * Declares the read-only WCF base address that client configuration exposes.
 */
using System;

namespace VALMEBEX.Client
{
    public interface IClientConfiguration
    {
        /// <summary>
        /// ClientConfiguration builds this from the first registry server address, using net.tcp.
        /// </summary>
        Uri WcfBaseAddress { get; }
    }
}
