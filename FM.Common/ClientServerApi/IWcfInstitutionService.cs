/*
 * WCF service contract for reading Institution records and their logos, saving and deleting logos,
 * storing HelseId login values and mapping an enhId string to an institution key string.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfInstitutionService
  {
    [OperationContract]
    IList<Institution> GetAllInstitutions();

    [OperationContract]
    IList<InstitutionLogo> GetAllInstitutionLogos();

    [OperationContract]
    void SaveInstitutionLogo(InstitutionLogo logo);

    [OperationContract]
    bool DeleteInstitutionLogo(Guid logoId);

    [OperationContract]
    Institution GetCurrentInstitution();

    [OperationContract]
    HelseIdClientConfiguration SaveInstitutionHelseIdValues(HelseIdLoginInfo loginInfo);

    [OperationContract]
    string GetInstitutionKey(string enhId);
  }
}
