using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Contract for storing preparations, which belong to an organization node and can be
    /// deactivated or deleted.
    /// </summary>
    public interface IPreparationRepository
    {
        Guid Save(Preparation preparation);
        Preparation Load(Guid id);
        IEnumerable<Preparation> GetAll();
        IEnumerable<Preparation> GetAllActive();
        void Delete(Preparation entity);
        /// <summary>
        /// Reverses Delete, so a deleted preparation can be restored later.
        /// </summary>
        void UnDelete(Preparation entity);

        /// <summary>
        /// Gets the Preparation via the ID of the LibPrescription
        /// </summary>
        /// <param name="vibItemId">The ID of the prescription</param>
        /// <returns>The Preparation connected with the LibPrescription with id == vibItemId</returns>
        Preparation GetPreparationByPrescriptionId(Guid vibItemId);
        /// <summary>
        /// Returns the new copy of the preparation.
        /// </summary>
        Preparation Copy(Guid preparationId);
        MedicationSearchData GetPreparationSearchData(Guid preparationId);
        void SetPreparationActive(Guid preparationId, bool active);

        /// <summary>
        /// Gets the preparations.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        /// <param name="hasAccessToGlobal">if set to <c>true</c> [has access to global].</param>
        IList<Preparation> GetPreparations(PreparationSearchCriteria criteria, bool hasAccessToGlobal = false);

        void CopyPreparations(Guid fromOrgNodeId, Guid toOrgNodeId);
        /// <summary>
        /// Move reassigns the preparations to the target node, while Copy leaves the source node
        /// unchanged.
        /// </summary>
        void MovePreparations(Guid fromOrgNodeId, Guid toOrgNodeId);
        void DeleteAllPreparations(Guid organizationId);
    }
}
