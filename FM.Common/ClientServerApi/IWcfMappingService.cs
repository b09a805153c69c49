/*
 * WCF contract with a single argument-free operation returning the MedicineFormToUnitMapping.
 */
using System.ServiceModel;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
  [ServiceContract]
  public interface IWcfMappingService
  {
    [OperationContract]
    MedicineFormToUnitMapping GetMedicineFormToUnitMapping();
  }
}
