/*
 * Reads the current institution, manages its logos and saves HelseId login values, returning the
 * resulting HelseIdClientConfiguration. DeleteInstitutionLogo takes a Guid and reports a bool.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IInstitutionService
    {
        Institution GetCurrentInstitution();
        IEnumerable<InstitutionLogo> GetAllInstitutionLogos();
        void SaveInstitutionLogo(InstitutionLogo logo);
        bool DeleteInstitutionLogo(Guid logo);
        HelseIdClientConfiguration SaveInstitutionHelseIdValues(HelseIdLoginInfo loginInfo);
    }
}
