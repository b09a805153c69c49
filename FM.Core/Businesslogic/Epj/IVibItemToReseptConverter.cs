using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Businesslogic.Epj
{
    using Resept = FM.Common.DataModel.EpjApi.Resept;
    /// <summary>
    /// Maps local prescriptions to the EHR resept format.
    /// </summary>
    public interface IVibItemToReseptConverter
    {
        /// <summary>
        /// Converts a vibitem to a resept used by EHR integration.
        /// </summary>
        Resept Convert(VibItem prescription, string previousPrescriptionRfId, LibItemInfo lib, bool convertM1ToV24, DateTime? vibDate = null);
    }
}
