using System;

using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Faults;
using FM.Common.Utilities;
using FM.Core.Exceptions;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
  public class TestConnectionToHpRegistry : ITestConnectionToHpRegistry
  {
    readonly ITestConnectionToHpRegistryWebService webService;

    public TestConnectionToHpRegistry(
      ITestConnectionToHpRegistryWebService webService)
    {
      this.webService = webService;
    }

    /// <summary>
    /// Never throws. Every failure is mapped to a result code and message, and the default result
    /// is Success, which is replaced only on mismatch or error.
    /// </summary>
    public ITestConnectionResult TestConnection(string url, string user, string password)
    {
      ITestConnectionResult res = new TestConnectionResultBase(
        TestConnectionResult.Success);

      try
      {
        /*
         * As the connection is based on a 'one way' operation the expectation
         * back will be correct even if there was no match for the register...
         *
         * As the only possible connection trouble that can be detected is
         * the situation with a wrong ip-address or un-resolvable address/domain,
         * we use a randomized guid in order to avoid any confusion.
         * 
         * This guid will be sent to the service 'Ping' operation, expecting
         * the same value back.
         */
        string guid = SequentialGuid.NewGuid().ToString();
        webService.SetConnectionParameters(url, user, password);
        var pong = webService.Ping(guid);

        // A reply that contains the echoed guid keeps the default result. Any other reply is
        // reported together with both values.
        if (!pong.Contains(guid))
        {
          res = new TestHpRegistryConnectionResult(
            TestHpRegistryConnectionResult.ResultCode.UnexpectedResult,
            string.Format(
              "Sent string:\n {0}, got:\n {1}",
              guid, pong));
        }
      }
      catch (ExternalServiceCommunicationException e)
      {
        ExternalServiceFaultCode exceptionFaultCode =
          e.Detail.FaultCode;

        TestHpRegistryConnectionResult.ResultCode resultCode =
          TestHpRegistryConnectionResult.ResultCode.UnexpectedResult;
        // A request the registry could not satisfy still shows that the registry was reached and
        // the login accepted, hence PartialSuccess. Fault codes not listed map to
        // UnexpectedResult.
        switch (exceptionFaultCode)
        {
          case ExternalServiceFaultCode.UnredeemableRequest:
            resultCode =
              TestHpRegistryConnectionResult.ResultCode.PartialSuccess;
            break;
          case ExternalServiceFaultCode.FailedLogin:
            resultCode =
              TestHpRegistryConnectionResult.ResultCode.Unauthorized;
            break;
          case ExternalServiceFaultCode.ServiceUnavailable:
            resultCode =
              TestHpRegistryConnectionResult.ResultCode.ServiceUnavailable;
            break;
          default:
            break;
        }

        // The inner exception usually carries the transport-level cause, so it is preferred over
        // the wrapper's message.
        string message =
          e.InnerException?.Message ?? e.Message;

        res = new TestHpRegistryConnectionResult(resultCode, message);
      }
      catch (Exception e)
      {
        res = new TestHpRegistryConnectionResult(
          TestHpRegistryConnectionResult.ResultCode.UnexpectedResult,
          string.Format(
            "Exception message:\n {0},\n using url: {1}",
            e.Message, url));
      }

      return res;
    }
  }
}
