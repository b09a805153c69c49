/*
 * Holds the doctors known to the server. Initalize fetches them once, and GetUserId and
 * GetUserName each pick a random doctor on their own, so two calls need not name the same user.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.LoadTester.TestData
{
    /// <summary>
    /// The doctors known to the server, loaded once; each call hands out a random one.
    /// </summary>
    public class UserTestData : IUserTestData
    {
        private readonly IWcfUserService userService;
        private readonly object padLock = new object();
        private IList<User> users;

        public UserTestData(IWcfUserService userService)
        {
            this.userService = userService;
        }

        public void Initalize()
        {
            // The lock and the null check make concurrent calls to Initalize ask the server only
            // once.
            lock (padLock)
            {
                if (users == null)
                {
                    users = userService.GetUsersByRole(new List<string> { User.Roles.Doctor });
                }
            }
        }

        public Guid GetUserId()
        {
            // Needs Initalize first, as users is null before it; an empty list makes the random
            // pick throw.
            return RandomHelper.GetRandomItemFromList(users).Id;
        }

        public string GetUserName()
        {
            return RandomHelper.GetRandomItemFromList(users).UserName;
        }
    }
}
