using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using System.Linq;
using VALMEBEX.Common.DataModel;

namespace FM.Common.ConditionValidators
{

    /// <summary>
    /// For testing purposes: To validate that Structured condition type 6.1.0 is on the prescription
    /// the prescription has to have a <see cref="CodingSystems.Institution">institution</see> 
    /// matching the one provided in the <see cref="IStructuredConditionValidator.Validate"/> argument 
    /// (M30 <see href="https://kith.kith.no/stasys/BasisDocuments/M30/TekniskeSpesifikasjoner_20131008/8_M_vilkar__.htm#_Toc374877102" />
    ///  ).
    /// </summary>
    public class StructuredConditionType20Validator : IStructuredConditionValidator
    {
        public ValidationResponse Validate(StrukturertVilkar structuredCondition, PatientLimitedInfo patient, User user, InstitutedBy institutedBy, Institution institution, bool isHospital)
        {
            // Validation fails at once when there is no user or the institution id is null or
            // empty. Whitespace is not treated as missing here.
            if (user != null && !string.IsNullOrEmpty(institution?.RshId))
            {
                // The institution's RshId is compared with every coded value, and any single match
                // passes.
                var validInstitutionCv = structuredCondition.VerdiKodet.FirstOrDefault(x => x.V == institution.RshId);
                if (validInstitutionCv != null)
                {
                    return new ValidationResponse();
                }
            }

            return new ValidationResponse(
                false,
                "Krav til at resept er forskrevet på navngitt sykehus",
                StructuredConditions.StructuredCondition20);
        }
    }
}
