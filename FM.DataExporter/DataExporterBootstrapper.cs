using FM.Common;
using FM.Common.Framework;
using FM.Core.AppServer;
using StructureMap;

namespace FM.DataExporter
{
    /// <summary>
    /// Sets up the container for the exporter: FM.Common's and FM.Core's registrations (the
    /// repositories and the database configuration the export reads through), then the exporter's own.
    /// </summary>
    public static class DataExporterBootstrapper
    {
        public static IServiceLocator Bootstrap()
        {
            ObjectFactory.Initialize(x =>
            {
                x.AddRegistry<CommonRegistry>();
                x.AddRegistry<CoreRegistry>();
                x.AddRegistry<DataExporterRegistry>();
            });

            return ObjectFactory.GetInstance<IServiceLocator>();
        }
    }
}
