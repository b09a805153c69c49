/*
 * Resolves Prescriber objects from a user, by comparing one with a user id, or by finding a local
 * match.
 */
using System;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public interface IHandlePrescriber
    {
        Prescriber GetPrescriber(User user);
        Prescriber GetPrescriberIfDifferent(Prescriber prescriber, Guid userId);
        Prescriber GetLocalPrescriberIfExists(Prescriber prescriber);
    }
}
