namespace FM.Core.AppServer
{
    using FM.Common.ClientServerApi.Admin;
    using FM.Common.ClientServerApi.Faults;
    using FM.Common.Utilities;
    using FM.Core.Exceptions;
    using FM.Core.Repositories;
    using System;

    /// <summary>
    /// The contract TestConnectionToHpRegistry serves; its members are the ones TestConnectionToHpRegistry offers.
    /// </summary>
    public interface ITestConnectionToHpRegistry
    {
        ITestConnectionResult TestConnection(string url, string user, string password);
    }
}
