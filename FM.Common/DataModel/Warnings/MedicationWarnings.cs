/*
 * Collects the warnings for one medication in two parts: clinical warnings in a private list and
 * data warnings in a DataWarnings holder. The add methods ignore null input. Enumeration presents
 * both parts as one sequence of Warning, clinical warnings first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class MedicationWarnings : IEnumerable<Warning>
    {
        public MedicationWarnings()
        {
            // Created here so the add and remove methods can use DataWarnings without a null
            // check.
            DataWarnings = new DataWarnings();
        }

        [DataMember]
        public DataWarnings DataWarnings { get; set; }

        [DataMember]
        private readonly List<ClinicalWarning> clinicalWarnings = new List<ClinicalWarning>();

        public void AddDataWarning(DataWarning warning)
        {
            if (warning != null)
            {
                DataWarnings.Warnings.Add(warning);
            }
        }

        public void AddDataWarnings(IEnumerable<DataWarning> warnings)
        {
            if (warnings != null)
            {
                DataWarnings.AddDataWarnings(warnings);
            }
        }

        public void RemoveAllDataWarnings(Predicate<DataWarning> match)
        {
            if (match != null)
            {
                DataWarnings.RemoveAll(match);
            }
        }

        public PrescriptionDiff PrescriptionDiff
        {
            // DataWarnings has a public setter and may be null; the diff is then null too.
            get { return DataWarnings == null ? null : DataWarnings.PrescriptionDiff; }
        }

        public IList<ClinicalWarning> ClinicalWarnings
        {
            // Returns the live list, so changes made by callers affect this object.
            get { return clinicalWarnings; }
        }

        public void AddClinicalWarning(ClinicalWarning warning)
        {
            if (warning != null)
            {
                clinicalWarnings.Add(warning);
            }
        }

        public void AddClinicalWarnings(IEnumerable<ClinicalWarning> warnings)
        {
            if (warnings != null)
            {
                clinicalWarnings.AddRange(warnings);
            }
        }

        /// <summary>
        /// There is no null check here: the argument and its DataWarnings must be non-null.
        /// </summary>
        public void AddWarnings(MedicationWarnings medicationWarnings)
        {
            AddClinicalWarnings(medicationWarnings.ClinicalWarnings);
            AddDataWarnings(medicationWarnings.DataWarnings.Warnings);
        }

        public IEnumerator<Warning> GetEnumerator()
        {
            // Union drops duplicates by Equals, so two SlvWarnings with the same type code, header
            // and text yield one element.
            return ClinicalWarnings.Select(warning => (Warning)warning).
                Union(DataWarnings.Warnings.Select(warning => (Warning)warning)).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
