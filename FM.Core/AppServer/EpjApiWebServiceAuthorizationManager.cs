/*
 * Decides whether a call to the EPJ API web service may proceed, and for an allowed call copies
 * the caller's login details out of the request. CheckAccess first applies the optional Windows
 * group check. It then allows the call only if the service is configured as reachable from outside
 * or the caller's address belongs to this host. An allowed request is read through the operation
 * context helper and searched with XPath for LoginInfo in the configured API namespace. The user
 * name, password, HerId and an optional AdditionalId from the shared component namespace are
 * stored on the current security context's authorization properties.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.XPath;

using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Wcf;

using JetBrains.Annotations;

namespace FM.Core.AppServer
{
  public class EpjApiWebServiceAuthorizationManager :
    ServiceAuthorizationManager
  {
    #region Fields and constructors

    private readonly IServiceLocator serviceLocator;
    private readonly IServerConfiguration serverConfiguration;
    /// <summary>
    /// The constructor adds exactly one dated API prefix here, and CheckAccess uses this manager to
    /// look up LoginInfo and its child values.
    /// </summary>
    private readonly XmlNamespaceManager epjApiNsm;
    private readonly XmlNamespaceManager fk1Nsm;
    private readonly ILog log;
    private const string FellesNsPrefix = "fk1";

    public EpjApiWebServiceAuthorizationManager(
      IServiceLocator serviceLocator,
      [NotNull] IServerConfiguration serverConfiguration,
      [NotNull] ILog log)
    {
      this.serviceLocator = serviceLocator;
      this.serverConfiguration = serverConfiguration;
      this.log = log;

      this.epjApiNsm = new XmlNamespaceManager(new NameTable());
      // The configured value selects the dated API namespace that LoginInfo is looked up in, and
      // the prefix repeats the date. For example, "2022-05-18" registers "epj-api-2022-05-18", and
      // the query becomes //epj-api-2022-05-18:LoginInfo. Any value not listed, null included,
      // falls to the oldest namespace in the default branch.
      switch (serverConfiguration.EpjApiWebServiceNamespace)
      {
        case "2024-08-12":
          this.epjApiNsm.AddNamespace("epj-api-2024-08-12", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12");
          break;
        case "2022-05-18":
          this.epjApiNsm.AddNamespace("epj-api-2022-05-18", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2022-05-18");
          break;
        case "2019-07-26":
          this.epjApiNsm.AddNamespace("epj-api-2019-07-26", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-07-26");
          break;
        case "2019-04-30":
          this.epjApiNsm.AddNamespace("epj-api-2019-04-30", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2019-04-30");
          break;
        case "2018-07-30":
          this.epjApiNsm.AddNamespace("epj-api-2018-07-30", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-07-30");
          break;
        case "2018-05-03":
          this.epjApiNsm.AddNamespace("epj-api-2018-05-03", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2018-05-03");
          break;
        case "2017-11-01":
          this.epjApiNsm.AddNamespace("epj-api-2017-11-01", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-11-01");
          break;
        case "2017-06-13":
          this.epjApiNsm.AddNamespace("epj-api-2017-06-13", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2017-06-13");
          break;
        default:
          this.epjApiNsm.AddNamespace("epj-api-2016-08-23", "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2016-08-23");
          break;
      }

      this.fk1Nsm = new XmlNamespaceManager(new NameTable());
      this.fk1Nsm.AddNamespace(FellesNsPrefix, "http://www.kith.no/xmlstds/felleskomponent1");
    }

    #endregion

    #region Implementation of ServiceAuthorizationManager

    public override bool CheckAccess(OperationContext context,
      ref Message message)
    {
      // When Windows authentication is on, a failed group check denies the call before any address
      // or message processing happens.
      if (
        this.serverConfiguration.EpjApiWebServiceUseWindowsAuthentication &&
        !WindowsAuthorization.AuhtorizeUser(
          this.log,
          context,
          this.serverConfiguration.EpjApiWebServiceWindowsAuthenticationGroup))
      {
        return false;
      }

      var contextHelper = this.serviceLocator.Get<IOperationContextHelper>();

      // Starts as the configured flag; when it is false, the block below can still raise it for
      // callers on this machine.
      var outsideAccessible =
        this.serverConfiguration.EpjApiWebServiceOutsideAccessible;

      if (!outsideAccessible)
      {
        //Check if local IP:
        var remoteIp = context.IncomingMessageProperties[
            RemoteEndpointMessageProperty.Name]
          as RemoteEndpointMessageProperty;
        if (remoteIp != null)
        {
          var ip = remoteIp.Address;
          if (!string.IsNullOrWhiteSpace(ip))
          {
            IPAddress address;
            // A remote address that is absent, blank or unparsable leaves the flag false, so the
            // call is denied.
            if (IPAddress.TryParse(ip, out address))
            {
              try
              {
                var ownIps = Dns.GetHostAddresses(Dns.GetHostName());
                if (IPAddress.IsLoopback(address) ||
                    ownIps.Any(lip => lip.Equals(address)))
                {
                  outsideAccessible = true;
                }
              }
              catch
              {
                // A failed host lookup denies the call instead of letting it through.
                outsideAccessible = false;
              }
            }
          }
        }
      }

      if (outsideAccessible)
      {
        var requestMessageFromContext = contextHelper
          .GetRequestMessageFromContext(context);

        // The message returned through the ref parameter is built from the same request object
        // that is parsed below.
        message = contextHelper.CreateMessageFromMessageBuffer(requestMessageFromContext);

        // Check for authorization in newer operations

        var documentNavigator = requestMessageFromContext.CreateNavigator();
        // Enumerates every prefix the manager knows, which includes built-in prefixes as well as
        // the one added in the constructor; blank prefixes are skipped.
        var namespaceEnumerator = this.epjApiNsm.GetEnumerator();
        while (namespaceEnumerator.MoveNext())
        {
          var currentNs = namespaceEnumerator.Current as string;
          if (!string.IsNullOrWhiteSpace(currentNs))
          {
            var loginInfo = documentNavigator
              .SelectSingleNode($"//{currentNs}:LoginInfo", this.epjApiNsm);

            if (loginInfo != null)
            {
              var loginInfoBrukerNavnValue = GetValueOrNull(loginInfo,
                "BrukerNavn", currentNs, this.epjApiNsm);

              var loginInfoPassordValue = GetValueOrNull(loginInfo,
                "Passord", currentNs, this.epjApiNsm);

              // Details are stored only when a BrukerNavn element exists. An empty element yields
              // an empty string, not null, so it still counts. A missing Passord or HerId just
              // leaves that value null.
              if (loginInfoBrukerNavnValue != null)
              {
                var loginInfoHerIdValue = GetValueOrNull(loginInfo,
                  "HerId", currentNs, this.epjApiNsm);

                // The leading ".//" searches only below LoginInfo, so an AdditionalId elsewhere in
                // the message is not picked up.
                var loginInfoAdditionalIdNav = loginInfo.SelectSingleNode(
                  $".//{FellesNsPrefix}:AdditionalId", this.fk1Nsm);

                Ident loginInfoAdditionalId = null;

                if (loginInfoAdditionalIdNav != null)
                {
                  var loginInfoAdditionalIdIdValue = GetValueOrNull(
                    loginInfoAdditionalIdNav,
                    "Id", FellesNsPrefix, this.fk1Nsm);

                  var loginInfoAdditionalIdTypeIdNav = loginInfoAdditionalIdNav
                    .SelectSingleNode($".//{FellesNsPrefix}:TypeId", this.fk1Nsm);

                  // If AdditionalId has no TypeId element, loginInfoAdditionalId stays null and
                  // its Id value is dropped. Each CV field is null when its own element is
                  // missing.
                  if (loginInfoAdditionalIdTypeIdNav != null)
                  {
                    var loginInfoAdditionalIdTypeId = new CV
                    {
                      S = GetValueOrNull(
                        loginInfoAdditionalIdTypeIdNav,
                        "S", FellesNsPrefix, this.fk1Nsm),
                      V = GetValueOrNull(
                        loginInfoAdditionalIdTypeIdNav,
                        "V", FellesNsPrefix, this.fk1Nsm),
                      DN = GetValueOrNull(
                        loginInfoAdditionalIdTypeIdNav,
                        "DN", FellesNsPrefix, this.fk1Nsm),
                      OT = GetValueOrNull(
                        loginInfoAdditionalIdTypeIdNav,
                        "OT", FellesNsPrefix, this.fk1Nsm)
                    };

                    loginInfoAdditionalId = new Ident(
                      loginInfoAdditionalIdIdValue,
                      loginInfoAdditionalIdTypeId
                    );
                  }
                }

                // Without a current security context the details are not stored, yet access is
                // still granted through the return value below.
                if (ServiceSecurityContext.Current != null &&
                    ServiceSecurityContext.Current.AuthorizationContext != null)
                {

                  var loginInfoValue = new LoginInfo
                  {
                    BrukerNavn = loginInfoBrukerNavnValue,
                    Passord = loginInfoPassordValue,
                    HerId = loginInfoHerIdValue,
                    AdditionalId = loginInfoAdditionalId
                  };

                  // Add would throw if the key already existed, so an existing entry is
                  // overwritten instead.
                  if (ServiceSecurityContext.Current.AuthorizationContext.Properties.ContainsKey(ServiceSecurityContextPropertyKeys.EpjApiLoginInfo))
                  {
                    ServiceSecurityContext.Current.AuthorizationContext.Properties[ServiceSecurityContextPropertyKeys.EpjApiLoginInfo] = loginInfoValue;
                  }
                  else
                  {
                    ServiceSecurityContext.Current.AuthorizationContext.Properties.Add(ServiceSecurityContextPropertyKeys.EpjApiLoginInfo, loginInfoValue);
                  }
                }
              }
            }
          }
        }
      }

      // The result depends only on the Windows check and the address rules; whether LoginInfo is
      // found never changes it.
      return outsideAccessible;
    }

    #endregion

    #region Get Username and Passwordvalues

    /// <summary>
    /// Returns the string value of the first matching element below the navigator's position, or
    /// null if none exists.
    /// </summary>
    private static string GetValueOrNull(XPathNavigator navigator,
      string name, string nsPrefix, XmlNamespaceManager nsManager)
    {
      string result = null;
      // The .// axis matches descendants at any depth, not only children, and the first match in
      // document order wins. Value is the element's concatenated text.
      var elementNavigator =
        navigator.SelectSingleNode($".//{nsPrefix}:{name}", nsManager);
      if (elementNavigator != null)
      {
        result = elementNavigator.Value;
      }
      return result;
    }

    #endregion
  }
}
