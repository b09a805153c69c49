using System.Web.Hosting;
using System.Web.Mvc;
using FM.Common;
using FM.Core.AppServer;
using FM.WebReports.FmDataAccess;
using StructureMap;

namespace FM.WebReports.Framework.DependencyInjection
{
    /// <summary>
    /// The web reports' services on top of the common and core registries, whose repositories the
    /// reports read through. Each IName of this assembly gets its class Name by convention.
    /// </summary>
    public class MyRegistry : Registry
    {
        public MyRegistry()
        {
            IncludeRegistry<CommonRegistry>();
            IncludeRegistry<CoreRegistry>();

            Scan(x =>
            {
                x.AssemblyContainingType<MyRegistry>();
                x.WithDefaultConventions();
            });

            For<IControllerActivator>().Use<StructureMapControllerActivator>();
            For<IDatabaseVerification>().Use<FmDatabaseVerification>();

            // The databases' institutions and the wards are read once and kept for all requests.
            For<IFmDatabasesManager>().Singleton();
            For<IWardsCollectionRepository>().Singleton();

            For<IAllowedMedicationRepository>().Use<AllowedMedicationRepository>()
                .Ctor<string>("filePath").Is(HostingEnvironment.MapPath("~/App_Data/AllowedMedications.xml") ?? "AllowedMedications.xml");
        }
    }
}
