using System;
using System.ServiceModel;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Common.ClientServerApi.Epj
{
    /// <summary>
    /// Interface for class VibItemToReseptConverter
    /// </summary>
    public interface IVibItemToReseptConverter
    {
        /// <summary>
        /// Convert a VibItem to a Resept
        /// </summary>
        /// <param name="prescription">The prescription to be converted</param>
        /// <param name="previousPrescriptionRfId">Previous prescription RF id</param>
        /// <param name="resolveUserIdToUserNameFunc">The function for converting a user id to a user name</param>
        /// <param name="seponeringNotSpecifiedString">To be used if seponering is null</param>
        /// <param name="service">The service</param>
        /// <returns>The converted Resept object</returns>
        Resept Convert(VibItem prescription, string previousPrescriptionRfId, Func<Guid, string> resolveUserIdToUserNameFunc, string seponeringNotSpecifiedString, IWcfMedicationService service);
    }
}
