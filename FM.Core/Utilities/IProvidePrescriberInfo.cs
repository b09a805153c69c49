/*
 * Builds Forskriver values either from a VibItem or from separate prescriber fields, with a forM25
 * flag on two of these methods.
 */
namespace FM.Core.Utilities
{
    using System;
    using System.Collections.Generic;
    using FM.Common.DataModel;
    using FM.Common.DataModel.EpjApi;

    public interface IProvidePrescriberInfo
    {
        Forskriver GetPrescriberFromVibItem(VibItem prescription, bool forM25);

        Forskriver GetPrescriber(
            Prescriber prescriber,
            CodedString currentState,
            Guid? responsibleDoctorId,
            string prescriptionType,
            string prescriberName,
            string prescriberHpr,
            Guid? approvedById,
            Guid registeredById,
            bool forM25);

        Forskriver GetPrintablePrescriber(VibItem prescription);

        /// <summary>
        /// Finds a Prescriber by name or user name and HPR; the caller supplies the cache, so it
        /// decides its lifetime and sharing.
        /// </summary>
        Prescriber GetPrescriber(string nameOrUserName, string hpr, IDictionary<string, Prescriber> prescriberCache);
    }
}
