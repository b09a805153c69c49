using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Businesslogic.Import
{
    /// <summary>
    /// Each returned string is a validation message; an empty sequence means the patient passed.
    /// </summary>
    public interface IPatientValidator
    {
        /// <summary>
        /// Validerer en pasient
        /// </summary>
        /// <param name="patient">Pasienten som skal valideres</param>
        IEnumerable<string> ValidatePatient(Pasient patient);
    }
}
