using System.Web.Hosting;
using System.Web.Mvc;
using FM.Common;
using FM.Core;
using FM.Core.AppServer;
using FM.WebReports.FmDataAccess;
using FM.WebReports.Framework.Authorization;
using FM.WebReports.Models;
using StructureMap;

namespace FM.WebReports.Framework.DependencyInjection
{
    /// <summary>
    /// The web reports' services on top of the common and core registries, whose repositories the
    /// reports read through.
    /// </summary>
    public class MyRegistry : Registry
    {
        public MyRegistry()
        {
            IncludeRegistry<CommonRegistry>();
            IncludeRegistry<CoreRegistry>();

            For<IControllerActivator>().Use<StructureMapControllerActivator>();
            For<ILocalConfiguration>().Use<LocalConfiguration>();
            For<IDatabaseVerification>().Use<FmDatabaseVerification>();
            For<IUserInstitutionAccess>().Use<UserInstitutionAccess>();
            For<IActiveDirectoryLookup>().Use<ActiveDirectoryLookup>();

            // The databases' institutions and the wards are read once and kept for all requests.
            ForSingletonOf<IFmDatabasesManager>().Use<FmDatabasesManager>();
            ForSingletonOf<IWardsCollectionRepository>().Use<WardsCollectionRepository>();
            For<IFmInstitutionsRepository>().Use<FmInstitutionsRepository>();
            For<IAllowedMedicationRepository>().Use<AllowedMedicationRepository>()
                .Ctor<string>("filePath").Is(HostingEnvironment.MapPath("~/App_Data/AllowedMedications.xml") ?? "AllowedMedications.xml");
            For<ISearchMedicationForReportRepository>().Use<SearchMedicationForReportRepository>();
            For<IHReseptReportRepository>().Use<HReseptReportRepository>();
            For<IHReseptExporter>().Use<HReseptExporter>();
        }
    }
}
