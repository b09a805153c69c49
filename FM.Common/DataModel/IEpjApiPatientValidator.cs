/*
 * Validates an EPJ API Pasient three ways: for import as a list of messages, generically into a
 * ValidationResult whose new() constraint lets the validator create the answer, and by id alone as
 * a bool.
 */
using FM.Common.DataModel.EpjApi;
using System.Collections.Generic;

namespace FM.Common.DataModel
{
    public interface IEpjApiPatientValidator
    {
        IEnumerable<string> ValidatePatientForImport(Pasient patient);
        ValidationResult<TEpjApiSvar> ValidatePatient<TEpjApiSvar>(
            Pasient patient, bool isXxxRequired)
            where TEpjApiSvar : IEpjApiSvar, new();
        bool ValidatePatientId(Pasient patient, bool xxxIdRequired);
    }
}
