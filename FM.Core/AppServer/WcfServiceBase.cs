using FM.Core.Framework.Wcf;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace FM.Core.AppServer
{
  using Common.Framework;
  using Core.Framework;

  /// <summary>
  /// Base for services that open WCF hosts; derived classes override Start and Stop. Start does
  /// nothing here; Stop closes the hosts opened by StartService.
  /// </summary>
  public abstract class WcfServiceBase
  {
    private readonly IServiceLocator serviceLocator;

    private readonly List<ServiceHost> hosts = new List<ServiceHost>();

    protected WcfServiceBase(IServiceLocator serviceLocator)
    {
      this.serviceLocator = serviceLocator;
    }

    public virtual void Start()
    {
    }

    public virtual void Stop()
    {
      hosts.ForEach(host => host.Abort());
      hosts.Clear();
    }

    /// <summary>
    /// Opens a host per contract and keeps it for Stop to close.
    /// </summary>
    protected void StartService<TService, TContract>(Uri baseAddress) where TService : TContract
    {
      var host = new WcfServiceHost<TService, TContract>(baseAddress, serviceLocator);
      host.Open();
      hosts.Add(host);
    }
  }
}
