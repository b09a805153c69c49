/*
 * Builds VibItem records from EnkeltoppforingLIB entries in single and batch forms. The persisting
 * overloads take a patient id and Lib-responsibility flag. The unpersisted ones take a full
 * PatientItem, an import flag, state and resept status codes, and a pharmacy HER id.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    public interface ICreateVibItemFromEnkeltoppforingVib
    {
        /// <summary>
        /// The batch overload pairs each entry with an unnamed bool in a tuple; forceNewTreatment
        /// defaults to false.
        /// </summary>
        IEnumerable<VibItem> CreateVibItem(IEnumerable<Tuple<EnkeltoppforingLIB, bool>> items, Guid patientId, bool isLibAnsvarlig, bool forceNewTreatment = false);
        /// <summary>
        /// The single overload returns a bool rather than the created VibItem; itemWithoutRfId is
        /// off by default.
        /// </summary>
        bool CreateVibItem(EnkeltoppforingLIB item, bool setStatus, Guid patientId, bool isLibAnsvarlig, bool forceNewTreatment = false, bool itemWithoutRfId = false);
        VibItem CreateUnpersistedVibItem(EnkeltoppforingLIB eVib, PatientItem patient, bool forImport, CodedString state, CodedString reseptStatus, string pharmacyHerId);
        IEnumerable<VibItem> CreateUnpersistedVibItem(IEnumerable<EnkeltoppforingLIB> eVibs, PatientItem patient, bool forImport, CodedString state, CodedString reseptStatus, string pharmacyHerId);
    }
}
