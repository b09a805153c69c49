namespace FM.Common
{
    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using StructureMap;

    /// <summary>
    /// Registers FM.Common's own implementations; the application server adds it before CoreRegistry
    /// and the client before ClientRegistry, so their registrations override these where both name one.
    /// </summary>
    public class CommonRegistry : Registry
    {
        public CommonRegistry()
        {
            // Every other interface I{Name} of this assembly resolves to its class {Name}.
            Scan(scan =>
            {
                scan.TheCallingAssembly();
                scan.WithDefaultConventions();
            });

            ForSingletonOf<IServiceLocator>().Use<StructureMapServiceLocator>();
            ForSingletonOf<IDevTestRegistryProvider>().Use<DevTestRegistryProvider>();
            ForSingletonOf<IServerRegistryProvider>().Use<ServerRegistryProvider>();
            ForSingletonOf<IClientRegistryProvider>().Use<ClientRegistryProvider>();

            // The clock is fixed to the DevTest registry's FixedClock when UseFixedClock is set there.
            For<IClock>().Use(ctx => ctx.GetInstance<IDevTestRegistryProvider>().UseFixedClock
                ? (IClock)new RegistryClock(ctx.GetInstance<IDevTestRegistryProvider>())
                : new SystemClock());

            ForSingletonOf<ILog>().Use<Log>();
        }
    }
}
