/*
 * Declares storage for institutions and their logos: lookup by id, by organization hierarchy id,
 * by RSH id or by a list of Ident values, plus save and delete, and a call that stores HelseId
 * client values for one institution.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Repositories
{
	public interface IInstitutionRepository
	{
        IList<Institution> GetAllInstitutions();
		Institution GetInstitutionByOrganizationHierarchyId(Guid organizationHierarchyId);
		void Save(Institution obj);
		void DeleteInstitution(Guid institutionId);
	    Institution GetInstitutionById(Guid institutionsId);
	    Institution GetInstitutionByRshId(string rshId);
        Institution GetInstitutionByIdents(IList<Ident> idents, bool fallbackToFirst);
        IList<InstitutionLogo> GetAllInstitutionLogos();
        void SaveInstitutionLogo(InstitutionLogo logo);
        /// <summary>
        /// Logo deletion reports a bool, while DeleteInstitution returns nothing.
        /// </summary>
        bool DeleteInstitutionLogo(Guid logoId);
        void SaveInstitutionHelseIdValues(Guid institutionId, string helseIdClientId, string helseIdRedirectUrl);
	}
}
