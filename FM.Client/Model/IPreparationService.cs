/*
 * Declares saving, loading, copying, deleting, undeleting and activating single preparations. It
 * also declares bulk copy, move and delete across organization nodes. Saves and bulk operations
 * report through callbacks, and SavePreparation's callback receives a Guid. LoadPreparation exists
 * as a callback form and as synchronous forms keyed by Guid or by string.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IPreparationService
    {
        void SavePreparation(Preparation data, Action<IResult<Guid>> callback);
        void LoadPreparation(Guid id, Action<IResult<Preparation>> callback);
        Preparation LoadPreparation(Guid id);
        Preparation LoadPreparation(string id);
        void DeletePreparation(Guid preparationId);
        void UnDeletePreparation(Guid preparationId);
        Preparation CopyPreparation(Guid id);
        void SetPreparationActive(Guid preparationId, bool active);
        IList<Preparation> GetPreparations(PreparationSearchCriteria criteria);
        void CopyPreparations(Guid fromOrgNodeId, Guid toOrgNodeId, Action<IResult> callback);
        void MovePreparations(Guid fromOrgNodeId, Guid toOrgNodeId, Action<IResult> callback);
        void DeleteAllPreparations(Guid organizationId, Action<IResult> callback);
    }
}
