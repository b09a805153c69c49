using System.Collections.Generic;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.LoadTester.TestData;

namespace FM.LoadTester.UseCases
{
    /// <summary>
    /// Use case that repeats the calls made when the inbox opens, fetching a random number of
    /// items.
    /// </summary>
    internal class UseCaseStartInbox : IUseCase
    {
        public const string Name = "StartInbox";

        private readonly IWcfInboxService inboxService;
        private readonly IWcfUserService userService;
        private readonly IWcfConfigurationService configurationService;
        private readonly IUserTestData userTestData;

        public UseCaseStartInbox(IWcfInboxService inboxService, IWcfUserService userService, IWcfConfigurationService configurationService, IUserTestData userTestData)
        {
            this.inboxService = inboxService;
            this.userService = userService;
            this.configurationService = configurationService;
            this.userTestData = userTestData;
        }

        /// <summary>
        /// Results are discarded; the calls exist only to generate server load.
        /// </summary>
        public void Run()
        {
            userService.GetAuthenticatedUser();
            configurationService.GetAllConfigurationParameters();
            userService.GetUsersByRole(new List<string> { User.Roles.Doctor });
            var userId = userTestData.GetUserId();
            // The random count is passed to FetchInbox as the number of items to fetch.
            var count = RandomHelper.GetInteger(1, 30);
            inboxService.FetchInbox(userId, count, null, true);
        }

        public string UsecaseName
        {
            get { return Name; }
        }

        public void Initialize()
        {
            // User test data must be loaded before Run calls GetUserId.
            userTestData.Initalize();
        }
    }
}
