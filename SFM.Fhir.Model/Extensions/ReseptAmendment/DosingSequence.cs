/*
 * Wraps a dosing-sequence Extension in which the on and off day counts are integer children and
 * the weekdays are coded concepts stored under the "weekdays" key. Weekdays are written one at a
 * time through AddWeekDays and read back as a sequence of first codings.
 */
using Hl7.Fhir.Model;
using System.Collections.Generic;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.ReseptAmendment
{
    public class DosingSequence : BaseExtension
    {
        public DosingSequence(Extension extension) : base(extension)
        {
        }

        public int? DaysOn
        {
            get { return Extension.GetIntegerExtension("dayson");}
            set { Extension.SetIntegerExtension("dayson", value); }
        }
        public int? DaysOff
        {
            get { return Extension.GetIntegerExtension("daysoff"); }
            set { Extension.SetIntegerExtension("daysoff", value); }
        }

        public IEnumerable<Coding> WeekDays
        {
            get 
            {
                var result = Extension.GetExtensionsValues<CodeableConcept>("weekdays");
                // Concepts without any coding are skipped, so each yielded Coding is the first one
                // of a concept; the result is null when no weekdays values come back.
                return result?.Where(x => x.Coding != null && x.Coding.Any()).Select(x => x.Coding.FirstOrDefault());
            }
        }

        public void AddWeekDays(Coding value)
        {
            Extension.AddCodeableConceptExtension("weekdays", "urn:oid:2.16.578.1.12.4.1.1.9082", value.Code, value.Display);
        }
    }
}
