/*
 * Validates an EpjResept for a patient id, returning messages as strings.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi.Epj;

namespace FM.Core.Businesslogic.Import
{
    public interface IReseptValidator
    {
        IEnumerable<string> ValidateResept(string patientId, EpjResept resept);
    }
}
