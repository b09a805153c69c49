using System;
using System.Web.Mvc;
using FM.Core.Exceptions;

namespace FM.WebReports.Framework
{
    /// <summary>
    /// Makes sure the FM databases are initialized and verified before the controller's actions
    /// run. It is an authorization filter on the controller, so it runs before the actions' own
    /// authorization. A failure is retried on the next request and leads to the Db error page.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class DbAccessAttribute : FilterAttribute, IAuthorizationFilter
    {
        static readonly object InitializeLock = new object();
        static bool databasesInitialized;

        public void OnAuthorization(AuthorizationContext filterContext)
        {
            lock (InitializeLock)
            {
                if (databasesInitialized)
                {
                    return;
                }

                try
                {
                    Bootstrap.InitializeDatabases();
                }
                catch (Exception e)
                {
                    throw new DatabaseFaultException(e.Message);
                }
                databasesInitialized = true;
            }
        }
    }
}
