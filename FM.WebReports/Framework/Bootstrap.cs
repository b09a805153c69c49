/*
 * Startup helpers: InitializeStructureMap builds the StructureMap container and hands it to MVC as
 * its dependency resolver. InitializeDatabases must run after it, because it resolves all its
 * services from that same static ObjectFactory.
 */
using System.Linq;
using System.Web.Mvc;
using FM.WebReports.FmDataAccess;
using FM.WebReports.Framework.DependencyInjection;
using StructureMap;

namespace FM.WebReports.Framework
{
    public class Bootstrap
    {
        public static void InitializeStructureMap()
        {
            ObjectFactory.Initialize(x => x.AddRegistry<MyRegistry>());
            DependencyResolver.SetResolver(new StructureMapDependencyResolver(ObjectFactory.Container));
        }

        public static void InitializeDatabases()
        {
            IFmDatabasesManager databasesManager = ObjectFactory.GetInstance<IFmDatabasesManager>();
            // The list is built once so the manager and the verifier both see the same connection
            // strings.
            var connectionStrings = ObjectFactory.GetInstance<ILocalConfiguration>().ConnectionStrings.ToList();
            databasesManager.Initialize(connectionStrings);

            IDatabaseVerification databaseVerification = ObjectFactory.GetInstance<IDatabaseVerification>();
            bool verified = databaseVerification.Verify(connectionStrings);
            // A failed check throws with the verifier's message, so the caller cannot carry on
            // without a verified database.
            if (!verified)
            {
                throw new System.Exception(string.Format("Unable to verify connection to FM database:\n{0}", databaseVerification.ErrorMessage));
            }
        }
    }
}
