/*
 * Checks a SkrivPasient request and returns the first failure with a localized message. The login
 * username and password must be non-empty, though whitespace alone passes. Prescription ids are
 * optional, but any non-blank one must parse as a GUID. Every CAVE id must parse, so a blank CAVE
 * id fails.
 */
using System;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.EpjApi.ValidatorHelpers;
using FM.Common.Framework.I18N;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace FM.Client.Model.EpjApi.ValidatorHelpers
{
    public class SkrivPasientValidationHelper
    {
        public static IValidationResponse Validate(SkrivPasient input)
        {
            var res = I18NProperties.Instance;
            if (String.IsNullOrEmpty(input.LoginInfo.BrukerNavn))
            {
                return new ValidationResponse(false, res.EpjApiSkrivPasientNoUserName);
            }

            if (String.IsNullOrEmpty(input.LoginInfo.Passord))
            {
                return new ValidationResponse(false, res.EpjApiSkrivPaseitnNoPassword);
            }

            foreach (var resept in input.Resept)
            {
                // Blank ids are skipped, so a prescription without an id passes.
                if (!String.IsNullOrWhiteSpace(resept.ReseptId))
                {
                    Guid id;
                    if (!Guid.TryParse(resept.ReseptId, out id))
                    {
                        return new ValidationResponse(false, res.EpjApiSkrivPasientPrescriptionIdIsNotAGuid(resept.ReseptId));
                    }
                }
            }

            foreach (var cave in input.CAVE)
            {
                Guid caveId;
                // There is no blank check here, unlike for prescriptions, so a missing CAVE id is
                // reported as not a GUID.
                if (!Guid.TryParse(cave.CAVEId, out caveId))
                {
                    return new ValidationResponse(false, res.EpjApiSkrivPasientCAVEIdIsNotAGuid(cave.CAVEId));
                }
            }

            return new ValidationResponse(true);
        }
    }
}
