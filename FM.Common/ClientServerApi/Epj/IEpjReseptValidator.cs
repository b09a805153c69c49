/*
 * Converts EPJ API Resept objects into a conversion result and validates EpjResept prescriptions,
 * as two separate calls with different input types.
 */
using System.Collections.Generic;
using VALMEBEX.Common.ClientServerApi.Epj;

namespace FM.Common.ClientServerApi.Epj
{
    public interface IEpjReseptValidator
    {
        ReseptConversionResult ConvertResepts(IEnumerable<DataModel.EpjApi.Resept> resepts);

        ReseptValidationResult ValidateResepts(IEnumerable<EpjResept> prescriptions);
    }
}
