namespace FM.Core.AppServer
{
    using FM.Common.Framework;
    using FM.Core.Repositories;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    using System.Threading;
    using System;

    /// <summary>
    /// The contract SystemServersList serves; its members are the ones SystemServersList offers.
    /// </summary>
    public interface ISystemServersList
    {
        void StartUpdatingEntry(string endpointAddress);
        void StopUpdatingEntry();
        string[] GetActiveServerAddresses();
        string[] GetActiveServerAddressesFromDatabase();
    }
}
