/*
 * Creates, opens and edits preparations. Both creation calls return a Preparation paired with a
 * bool, while OpenPreparation returns nothing.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Client.View.Presenters
{
    public interface IS14RegisterMedicationPreparationPresenter
    {
        Tuple<Preparation, bool> CreateNewPreparation(bool personalOnly);
        Tuple<Preparation, bool> CreateNewPreparationFromAdmin(Guid? userId, Guid? orgId, string orgName, bool personalOnly);
        void OpenPreparation(LibItemInfo item);

        /// <summary>
        /// The three EditPreparation overloads start from an id, a Preparation, or a
        /// Legemiddelblanding with a forceNewName flag. Each returns a Preparation.
        /// </summary>
        Preparation EditPreparation(Guid preparationId);
        Preparation EditPreparation(Preparation preparation);
        Preparation EditPreparation(Legemiddelblanding legemiddelblanding, bool forceNewName);
        Preparation EditPreparationFromAdmin(Preparation preparation, Guid? organizationHierarchyRootId);
    }
}
