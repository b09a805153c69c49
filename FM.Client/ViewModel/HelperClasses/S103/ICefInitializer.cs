/*
 * Initializes CEF for a user and ward, with a flag for clearing data.
 */
using System;

namespace FM.Client.ViewModel.HelperClasses.S103
{
    public interface ICefInitializer
    {
        void InitializeCef(Guid userId, string wardId, bool clearData);
    }
}
