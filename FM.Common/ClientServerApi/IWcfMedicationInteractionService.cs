using System.ServiceModel;

namespace FM.Common.ClientServerApi
{
    /// <summary>The medication interaction service contract; it has no operations of its own (see WcfMedicationInteractionService).</summary>
    [ServiceContract]
    public interface IWcfMedicationInteractionService
    {
    }
}
