using FM.Common;
using FM.Core.AppServer;
using StructureMap;

namespace FM.FhirDataExporter
{
    /// <summary>
    /// Sets up the container before the main window (StartupUri) asks it for its view model.
    /// </summary>
    public partial class App
    {
        public App()
        {
            ObjectFactory.Initialize(x =>
            {
                x.AddRegistry<CommonRegistry>();
                x.AddRegistry<CoreRegistry>();
                x.AddRegistry<FhirDataExporterRegistry>();
            });
        }
    }
}
