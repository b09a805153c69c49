using FM.Core.Framework.Wcf;
using System;

namespace FM.Core.AppServer
{
  using Common.Framework;
  using Core.Framework;

  /// <summary>
  /// Base for services that open WCF hosts; derived classes override Start and Stop, which do
  /// nothing here.
  /// </summary>
  public abstract class WcfServiceBase
  {
    private readonly IServiceLocator serviceLocator;

    protected WcfServiceBase(IServiceLocator serviceLocator)
    {
      this.serviceLocator = serviceLocator;
    }

    public virtual void Start()
    {
    }

    public virtual void Stop()
    {
    }

    /// <summary>
    /// Opens a host per contract; the host is not kept, so Stop cannot close it.
    /// </summary>
    protected void StartService<TService, TContract>(Uri baseAddress) where TService : TContract
    {
      var host = new WcfServiceHost<TService, TContract>(baseAddress, serviceLocator);
      host.Open();
    }
  }
}
