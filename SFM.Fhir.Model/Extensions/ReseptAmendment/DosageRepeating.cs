/*
 * Wraps one FHIR Extension that describes a repeating dosage and exposes its child extensions as
 * typed properties. Scalar values are read and written by key through the BaseExtension helpers,
 * so the wrapped Extension is the only store for them. The nested DosingSequence and InfusionSpeed
 * wrappers are kept in fields. When one is assigned, its Extension object is appended to this
 * extension's children, so later writes through that wrapper land in the same tree.
 */
using Hl7.Fhir.Model;
using System;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.ReseptAmendment
{
    public class DosageRepeating : BaseExtension
    {
        public DosageRepeating(Extension extension) : base(extension)
        {

        }
        public string DosageAmount
        {
            get
            {
                return Extension.GetStringExtension("text");
            }
        }

        public DateTime? Time
        {
            get
            {
                // Read as a Date under the same "time" key, matching the SetDateExtension call in
                // the setter.
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.Date>("time");
                return value?.ToDateTimeOffset()?.DateTime;
            }
            set
            {
                Extension.SetDateExtension("time", value);
            }
        }

        public bool? Accurate
        {
            get {return Extension.GetBoolExtension("accurate");}
            set {Extension.SetBooleanExtension("accurate", value);}
        }

        private DosingSequence _dosingSequence;
        /// <summary>
        /// Unlike the scalar properties, the getter returns only the cached field and never looks
        /// up an existing "dosingsequence" child, so on a wrapper built around parsed data it is
        /// null until assigned.
        /// </summary>
        public DosingSequence DosingSequence
        {
            get => _dosingSequence;
            // An existing sequence is removed whenever a new one is set, cached or not; setting
            // null keeps the old child extension in the data while the cached field becomes null.
            set
            {
                if (value != null)
                {
                    Extension.RemoveExtension("dosingsequence");
                }
                _dosingSequence = value;
                if (value != null)
                {
                    Extension.Extension.Add(value.Extension);
                }
            }
        }

        private InfusionSpeed _infusionSpeed;

        /// <summary>
        /// Assigning a non-null value appends its Extension to the children, while assigning null
        /// only clears the field. As with DosingSequence, the getter does not read existing data.
        /// </summary>
        public InfusionSpeed InfusionSpeed
        {
            get => _infusionSpeed;
            set
            {
                _infusionSpeed = value;
                if (value != null)
                {
                    Extension.Extension.Add(value.Extension);
                }
            }
        }


        public Hl7.Fhir.Model.Quantity Amount
        {
            get {return Extension.GetExtensionValue<Hl7.Fhir.Model.Quantity>("amount");}
            set{Extension.SetExtension("amount", value);}
        }

        public Hl7.Fhir.Model.Coding Interval
        {
            get
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("interval");
                return value?.Coding?.FirstOrDefault();
            }
            // Only Code and Display of the given Coding are kept, and its System is replaced by
            // the fixed code system. The value must not be null, because its Code is read.
            set
            {
                Extension.SetCodeableConceptExtension("interval", "urn:oid:2.16.578.1.12.4.1.1.9088", value.Code, value.Display);
            }
        }

        public Hl7.Fhir.Model.Coding TimeRange
        {
            get
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("timerange");
                return value?.Coding?.FirstOrDefault();
            }
            set
            {
                // Same pattern as Interval but with a different fixed code system, so a TimeRange
                // coding's own System is discarded.
                Extension.SetCodeableConceptExtension("timerange", "urn:oid:2.16.578.1.12.4.1.1.8325", value.Code, value.Display);
            }
        }
    }
}
