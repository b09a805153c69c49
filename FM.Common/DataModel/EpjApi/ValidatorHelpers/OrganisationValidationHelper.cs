/*
 * Works out which cached institution a request is aimed at and returns its id through
 * institutionId, together with an OK or Fatal ValidationResult. When the organisation or its
 * Institusjon is missing, a single configured institution is used by default, and several
 * configured institutions force the caller to name one. When an Institusjon is given, its
 * Organisation must match exactly one cached institution.
 */
using System;
using System.Linq;
using FM.Common.Framework.I18N;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.ApiCodes;


namespace FM.Common.DataModel.EpjApi.ValidatorHelpers
{
    public static class OrganisationValidationHelper
    {
        public static ValidationResult<TEpjApiSvar> ValidateOrganisationInformation<TEpjApiSvar>(Organisasjon organisasjon, IInstitutionCache institutionCache, out Guid institutionId) where TEpjApiSvar : IEpjApiSvar, new()
        {
            var i18N = I18NProperties.Instance;
            var ret = new ValidationResult<TEpjApiSvar>(ReturnCode.OK, null, null, null, true);
            // An out parameter must be assigned on every path; each Fatal branch leaves it at
            // Guid.Empty.
            institutionId = Guid.Empty;
            if (organisasjon?.Institusjon == null)
            {
                // A count of 0 also falls through to the else, where GetFirstInstitution returning
                // null produces the not-configured error.
                if (institutionCache.Count > 1)
                {
                    ret = new ValidationResult<TEpjApiSvar>(ReturnCode.Fatal, null, null, null, false)
                    {
                        Message = i18N.EpjApiInstitutionSpecificationRequired
                    };
                }
                else 
                {
                    var initialInstitution = institutionCache.GetFirstInstitution();
                    if (initialInstitution == null)
                    {
                        ret = new ValidationResult<TEpjApiSvar>(ReturnCode.Fatal, null, null, null, false)
                        {
                            Message = i18N.EpjApiInstitutionNotConfigured
                        };
                    }
                    else
                    {
                        institutionId = initialInstitution.InstitutionId;
                    }
                }
            }
            else
            {
                var organization = organisasjon.Institusjon.Organisation;
                var matchedInstitutions = institutionCache.GetAllMatchedInstitutions(organization);
                // A null list or zero matches gives InstitutionNotFound, while two or more matches
                // are ambiguous and are reported as InstitutionNotConfigured.
                if (matchedInstitutions == null || matchedInstitutions.Count == 0 || matchedInstitutions.Count > 1)
                {
                    ret = new ValidationResult<TEpjApiSvar>(ReturnCode.Fatal, null, null, null, false)
                    {
                        Message = matchedInstitutions != null && matchedInstitutions.Count > 1 ? i18N.EpjApiInstitutionNotConfigured : i18N.EpjApiInstitutionNotFound
                    };
                }
                else
                {
                    // Exactly one match reaches this line, so FirstOrDefault returns that one
                    // element and never null.
                    institutionId = matchedInstitutions.FirstOrDefault().InstitutionId;
                }
            }

            return ret;
        }
    }


}
