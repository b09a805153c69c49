/*
 * Anonymous WCF contract that looks up a prescription's RF id string from its prescription id.
 */
using System.ServiceModel;

namespace FM.Common.ClientServerApi.Anonymous
{
    [ServiceContract]
    public interface IWcfAnonymousVibService
    {
        [OperationContract]
        string GetReseptRfIdByPrescriptionId(string prescriptionId);
    }
}
