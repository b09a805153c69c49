/*
 * Wraps an "rfstatus" Extension that holds a dispenser name, a recall flag and a coded recall
 * reason, a sent date, a general status and an SLV application status. Each value is a child
 * extension read and written by its own key through the BaseExtension helpers.
 */
using System;
using System.Linq;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions.ReseptAmendment
{
    public class RfStatus : BaseExtension
    {
        /// <summary>
        /// Forces the Url to "rfstatus", the key ReseptAmendment.RfStatus searches for, so a
        /// wrapper built around a fresh Extension is found again by a later read.
        /// </summary>
        public RfStatus (Extension extension)
            : base(extension) { extension.Url = "rfstatus"; }

        public string NameDispenser
        {
            get { return Extension.GetStringExtension("nameDispenser"); }
            set { Extension.SetStringExtensionWithNullCheck("nameDispenser", value); }
        }

        public bool? RecallStatus
        {
            get { return Extension.GetBoolExtension("recallStatus"); }
            set { Extension.SetBooleanExtension("recallStatus", value); }
        }

        /// <summary>
        /// Uses the same code system as RecallInfo.RecallCode. The getter returns the first stored
        /// Coding, and the setter keeps only Code and Display of a non-null value.
        /// </summary>
        public Hl7.Fhir.Model.Coding RecallReason
        {
            get
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("recallReason");
                return value?.Coding?.FirstOrDefault();
            }
            set
            {
                Extension.SetCodeableConceptExtension("recallReason", "urn:oid:2.16.578.1.12.4.1.1.7500", value.Code, value.Display);
            }
        }

        public DateTime? SentSlvDate
        {
            get
            {
                // Read as a Date under the same mixed-case key that the setter writes with
                // SetDateExtension.
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.Date>("sentSLVDate");
                return value?.ToDateTimeOffset()?.DateTime;
            }
            set
            {
                Extension.SetDateExtension("sentSLVDate", value);
            }
        }

        public Hl7.Fhir.Model.Coding Status
        {
            get
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("status");
                return value?.Coding?.FirstOrDefault();
            }
            set
            {
                Extension.SetCodeableConceptExtension("status", "urn:oid:2.16.578.1.12.4.1.1.7408", value.Code, value.Display);
            }
        }

        /// <summary>
        /// Uses its own code system, distinct from Status, so a coding meant for one of these
        /// properties gets the other's System if assigned to the wrong one.
        /// </summary>
        public Hl7.Fhir.Model.Coding StatusSlvApplication
        {
            get
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("statusSlvApplication");
                return value?.Coding?.FirstOrDefault();
            }
            set
            {
                Extension.SetCodeableConceptExtension("statusSlvApplication", "urn:oid:2.16.578.1.12.4.1.1.7436", value.Code, value.Display);
            }
        }
    }
}
