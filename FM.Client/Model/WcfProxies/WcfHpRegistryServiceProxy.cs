namespace FM.Client.Model.WcfProxies
{
    using System.Collections.Generic;
    using System.ServiceModel;

    using FM.Client.Framework.Wcf;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;

    /// <summary>
    /// Proxy for accessing a remote instance of IWcfHPRegistryService
    /// </summary>
    public class WcfHpRegistryServiceProxy : WcfServiceProxy<IWcfHpRegistryService>, IWcfHpRegistryService
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WcfHpRegistryServiceProxy"/> class.
        /// </summary>
        /// <param name="serviceLocator">
        /// The service locator.
        /// </param>
        public WcfHpRegistryServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        #endregion

        #region Methods accessible through the proxy (IWcfHpRegistryService interface)

        /// <summary>
        /// Method of <see cref="IWcfHpRegistryService"/> accessible through the proxy
        /// </summary>
        /// <param name="searchString">The string to search for</param>
        /// <param name="pageSize">The number of persons to get of each page</param>
        /// <param name="page">The page number of the search</param>
        /// <param name="includeInactive">Boolean to tell whether we should include inactive OrgPersons.</param>
        /// <param name="localRoles">The local roles.</param>
        /// <returns>A page of persons matching the search</returns>
        public ArServiceSearchResult SearchForHelsePerson(string searchString, int pageSize, int page, bool includeInactive, List<string> localRoles)
        { 
            // The page size and page number go to the service unchecked. For example, pageSize 20
            // with page 3 asks for the third block of 20 matches.
            return Execute(x => x.SearchForHelsePerson(searchString, pageSize, page, includeInactive, localRoles));
        }
        
        /// <summary>
        /// Validates a list of items of type person.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>A list of items the user should be warned about.</returns>
        public IList<IArPersonLocal> ValidateItems(List<IArPersonLocal> items)
        {
            // The result lists only items needing a warning, so an empty result means none were
            // flagged. The input list itself is passed through.
            return Execute(x => x.ValidateItems(items));
        }

        #endregion
    }
}
