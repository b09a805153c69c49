using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;


namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Deletes locally stored prescription and cave records.
    /// </summary>
    public interface IDeleteCaveAndVibItem
    {
        /// <summary>
        /// Delete vibItem from the local store
        /// </summary>
        /// <param name="vibItemId"></param>
        /// <returns></returns>
        DeleteVibResponse DeleteFromVib(Guid vibItemId);


        /// <summary>
        /// Delete cave from local store and from a pending msgheads list is cave is in this list.
        /// </summary>
        /// <param name="cave"></param>
        /// <returns></returns>
        bool DeleteFromCave(CaveInfo cave);
    }
}
