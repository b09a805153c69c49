namespace FM.Core.AppServer
{
    /// <summary>
    /// Keys of the values the server's authorization managers put in the authorization context of
    /// a call (ServiceSecurityContext.Current.AuthorizationContext.Properties) for the service
    /// operation to read.
    /// </summary>
    public static class ServiceSecurityContextPropertyKeys
    {
        /// <summary>
        /// The LoginInfo an EPJ API request carried, as EpjApiWebServiceAuthorizationManager read it.
        /// </summary>
        public const string EpjApiLoginInfo = "EpjApiLoginInfo";
    }
}
