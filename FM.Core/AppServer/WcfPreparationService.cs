/*
 * Exposes preparation operations by forwarding each call to the preparation repository. Most
 * methods pass their arguments straight through. GetPreparations also works out whether the
 * current user may view global templates. It does this by looking up the user from the session's
 * user id and asking the privilege checker, then hands that flag to the repository with the
 * criteria. Delete and undelete first load the preparation by id, because the repository works on
 * the entity rather than the id.
 */
using System;
using System.Collections.Generic;

using VALMEBEX.Common.ClientServerApi;

using FM.Common.ClientServerApi;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
    public class WcfPreparationService : IWcfPreparationService
    {
        private readonly IPreparationRepository repository;
        private readonly IUserInformation userInfo;
        private readonly IUserRepository userRepository;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        public WcfPreparationService(IPreparationRepository repository, IUserInformation userInfo, IUserRepository userRepository, ICheckUserPrivilege checkUserPrivilege)
        {
            this.repository = repository;
            this.userInfo = userInfo;
            this.userRepository = userRepository;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public Guid SavePreparation(Preparation data)
        {
            return this.repository.Save(data);
        }

        public Preparation LoadPreparation(Guid id)
        {
            return this.repository.Load(id);
        }

        public void SetPreparationActive(Guid preparationId, bool active)
        {
            this.repository.SetPreparationActive(preparationId, active);
        }

        public Preparation CopyPreparation(Guid id)
        {
            return this.repository.Copy(id);
        }

        public void DeletePreparation(Guid preparationId)
        {
            // Whatever Load returns for this id is passed on to Delete unchanged.
            var p = LoadPreparation(preparationId);
            this.repository.Delete(p);
        }

        public IList<Preparation> GetPreparations(PreparationSearchCriteria criteria)
        {
            // A null criteria is replaced by a new one whose user and organization ids are set to
            // null, so the repository receives a criteria object with neither filter.
            if (criteria == null)
            {
                criteria = new PreparationSearchCriteria();
                criteria.UserId = null;
                criteria.OrganizationId = null;
            }

            // The flag stays false unless the search is user-scoped or global. A search that is
            // neither never looks up the user or checks privileges.
            bool canViewGlobalTemplates = false;

            if (criteria.IsForUser || criteria.IsGlobal)
            {
                User user = this.userRepository.GetUserByUserId(this.userInfo.UserId);
                canViewGlobalTemplates = checkUserPrivilege.CanViewGlobalTemplates(user, userInfo.IsUserAuthenticated);
            }

            return this.repository.GetPreparations(criteria, canViewGlobalTemplates);
        }

        public void CopyPreparations(Guid fromOrgNodeId, Guid toOrgNodeId)
        {
            this.repository.CopyPreparations(fromOrgNodeId, toOrgNodeId);
        }

        public void MovePreparations(Guid fromOrgNodeId, Guid toOrgNodeId)
        {
            this.repository.MovePreparations(fromOrgNodeId, toOrgNodeId);
        }

        public void DeleteAllPreparations(Guid organizationId)
        {
            this.repository.DeleteAllPreparations(organizationId);
        }

        public void UnDeletePreparation(Guid preparationId)
        {
            // Mirrors DeletePreparation: the entity is loaded by id and then handed to the
            // repository's UnDelete.
            var p = LoadPreparation(preparationId);
            this.repository.UnDelete(p);
        }
    }
}
