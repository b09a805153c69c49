/*
 * Contract for deleting a VibItem and reporting whether deletion happened.
 */
using System;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IDeleteVibItem
    {
        Tuple<bool, VibItemInfoBase> DeleteFromVib(Guid vibItemId, Guid patientId);
    }
}
