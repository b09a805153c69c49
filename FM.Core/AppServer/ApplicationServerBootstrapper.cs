/*
 * Configures StructureMap's global container from two registries, then resolves an IServiceLocator
 * from it.
 */
using StructureMap;

namespace FM.Core.AppServer
{
  using Common;
  using Common.Framework;

  public class ApplicationServerBootstrapper
  {
    public static IServiceLocator Bootstrap()
    {
      ObjectFactory.Initialize(x =>
      {
        x.AddRegistry<CommonRegistry>();
        x.AddRegistry<CoreRegistry>();
      });

      // Must follow Initialize, which supplies the registrations.
      return ObjectFactory.GetInstance<IServiceLocator>();
    }
  }
}
