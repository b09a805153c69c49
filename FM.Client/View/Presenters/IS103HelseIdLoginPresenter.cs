using FM.Common.Framework.OpenIdConnect;
using System;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// Presenter for authenticating to Helse Id
    /// </summary>
    public interface IS103HelseIdLoginPresenter
    {
        /// <summary>
        /// Returns two strings from the authorization; forceReAuthentication asks for a fresh login
        /// instead of a reused one.
        /// </summary>
        Tuple<string, string> GetAuthorization(HelseIdClientOptions clientOptions, string organziationEnhId, bool forceReAuthentication);
    }
}
