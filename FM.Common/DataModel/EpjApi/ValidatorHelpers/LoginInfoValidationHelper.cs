/*
 * Checks a login before an EPJ API call and turns the outcome into a ValidationResult. A null
 * login gives Unauthorized. An unknown HerId gives Fatal with a localized message, and so does a
 * missing HerId when the institution cache holds several institutions and no organisation was
 * passed. Any exception gives InternalServerError.
 */
using FM.Common.Framework.I18N;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.ApiCodes;
using System;

namespace FM.Common.DataModel.EpjApi.ValidatorHelpers
{
    public static class LoginInfoValidationHelper
    {

        public static ValidationResult<TEpjApiSvar> IsValid<TEpjApiSvar>(LoginInfo loginInfo, IInstitutionCache institutionCache, ValidationResult<TEpjApiSvar> ret = null, Organisasjon organisasjon = null) where TEpjApiSvar : IEpjApiSvar, new()
        {
            var i18N = I18NProperties.Instance;
            try
            {
                if (loginInfo != null)
                {
                    // A result passed in by the caller is kept and returned unchanged when the
                    // checks pass; otherwise a new OK result carries the user name and password.
                    if (ret == null) ret = new ValidationResult<TEpjApiSvar>(ReturnCode.OK, loginInfo.BrukerNavn, loginInfo.Passord, null, true);
                    if (!string.IsNullOrWhiteSpace(loginInfo.HerId))
                    {
                        var institution = institutionCache.GetInstitutionByHerId(loginInfo.HerId);
                        if (institution == null)
                            ret = new ValidationResult<TEpjApiSvar>(ReturnCode.Fatal, null, null, null, false) { EpjApiSvar = { Feilmelding = i18N.EpjApiLoginInvalidHerId } };
                    }
                    else if (institutionCache.Count > 1 && organisasjon == null)
                    {
                        // Without a HerId, a cache with one institution, or an organisation passed
                        // in, lets the check pass; only several institutions with nothing to
                        // choose by fail here.
                        ret = new ValidationResult<TEpjApiSvar>(ReturnCode.Fatal, null, null, null, false) { EpjApiSvar = { Feilmelding = i18N.EpjApiLoginRequiredHerId } };
                    }

                }
                else
                {
                    ret = new ValidationResult<TEpjApiSvar>(ReturnCode.Unauthorized, null, null, null, false);
                }
            }
            catch (Exception)
            {
                ret = new ValidationResult<TEpjApiSvar>(ReturnCode.InternalServerError, null, null, null, false);
            }

            return ret;
        }
    }
}
