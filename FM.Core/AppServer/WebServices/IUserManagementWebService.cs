/*
 * WCF contract of three operations that exchange plain strings; with no Name or Namespace set,
 * WCF's defaults apply.
 */
using System.ServiceModel;

namespace FM.Core.AppServer.WebServices
{
    [ServiceContract]
    public interface IUserManagementWebService
    {
        #region Operations
        [OperationContract]
        string Ping();

        [OperationContract]
        string SkrivBrukerinfo(string parameter);

        [OperationContract]
        string LesBrukerInfo(string username);

        #endregion
    }
}
