namespace FM.Core.Repositories.Cache
{
    using System;
    using FM.Common.DataModel;
    using FM.Common.Utilities;

    /// <summary>
    /// The users by id, kept for a while; UserCache serves it, UserCacheWrapper hands it on from the cache manager.
    /// </summary>
    public interface IUserCache : ICacheWithTimeout<Guid, User>
    {
    }
}
