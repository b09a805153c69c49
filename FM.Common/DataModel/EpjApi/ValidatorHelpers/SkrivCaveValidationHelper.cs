using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel.EpjApi.ValidatorHelpers
{
	/// <summary>
	/// Validates allergy entries in a SkrivCave request against the medication service.
	/// </summary>
	public class SkrivCaveValidatorHelper
    {
        /// <summary>
        /// This method checks if the incomming input's CAVE codes and legemidler were all valid. 
        /// If none of the ATC codes were empty and all of the legemidler were found successfully,
        /// the response is successful. Otherwise it carries an appropriate error message.
        /// </summary>
        /// <param name="input">The SkrivCave object to be checked.</param>
        /// <param name="medicationService">The medication service to validate the legemidler against</param>
        /// <returns>
        /// An unsuccessful response if any of the LegemiddelIds were invalid, or if any of the codes were empty.
        /// A successful response if none were invalid, and all codes were not empty.
        /// </returns>
	    public static IValidationResponse IsValid(SkrivCave input, IWcfMedicationService medicationService)
	    {
	        var i18N = I18NProperties.Instance;
            // Unknown medicine ids are checked first, so a request with both faults reports only
            // those ids.
            var invalidLegemidlerIDs = IsAnyLegemiddelIdInvalid(input, medicationService);
	        if (invalidLegemidlerIDs.Any())
	        {
	            string legemidlerIDsAsStringList = string.Join(", ", invalidLegemidlerIDs);
                return new ValidationResponse(false, i18N.EpjApiSkrivCaveValidationFailedMerkevareId(legemidlerIDsAsStringList));
            }

            if (DoesSkrivCaveIncludeEmptyAtcCodes(input.CAVE))
                return new ValidationResponse(false, i18N.EpjApiSkrivCaveValidationFailedEmptyAtc);

            return new ValidationResponse();
        }

        private static bool DoesSkrivCaveIncludeEmptyAtcCodes(IEnumerable<CAVE> caveList)
	    {
	        // Entries with no ATC element are skipped; only a present ATC with a missing or blank
	        // code counts as empty.
	        return caveList.Where(cave => cave.ATC != null).Any( cave => cave.ATC.ATCKode == null || string.IsNullOrWhiteSpace(cave.ATC.ATCKode.V));
	    }

	    private static IEnumerable<string> IsAnyLegemiddelIdInvalid(SkrivCave input, IWcfMedicationService medicationService)
	    {
	        // Entries without a brand medicine are left out, so a request with none still makes
	        // the service call with an empty list.
	        var legemidlerIds = input.CAVE.Where(cave => cave.LegemiddelMerkevare != null).Select(cave => cave.LegemiddelMerkevare.LegemiddelId).ToList();

	        var result = medicationService.DoLegemiddelMerkevareIdsExist(legemidlerIds);
	        // Item2 of the service result is taken as the list of ids not found.
	        return result.Item2;
	    }
    }

    
    /// <summary>
    /// Plain result of a check; the defaults make a successful response with no message.
    /// </summary>
    public class ValidationResponse : IValidationResponse
    {
        public bool Successful { get; private set; }
        public string ErrorMessage { get; private set; }

        public ValidationResponse(bool successful = true, string errorMessage = null)
        {
            Successful = successful;
            ErrorMessage = errorMessage;
        }
    }
}
