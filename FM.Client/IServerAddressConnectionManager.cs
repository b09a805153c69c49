/*
 * Takes server addresses as strings and a Uri-to-bool connect function for connection attempts.
 */
using System;
namespace FM.Client
{
    public interface IServerAddressConnectionManager
    {
        void TryToConnect(Func<Uri, bool> connectFunc);
        void UpdateServerAddresses(string[] serverAddresses);
    }
}
