/*
 * Extension methods that fill in a MedicationDispense one part at a time: an identifier, the
 * quantity, references to the authorizing statement, the medication and the substitution's
 * responsible party, and a nested dispense-info extension. Each reference method has a
 * bundle-entry overload that builds a ResourceReference from the entry's FullUrl and TypeName and
 * passes it to the ResourceReference overload. List properties are created on first use and then
 * appended to, so repeated calls add more entries. ResponsibleParty needs Substitution to be set
 * first.
 */
using System.Collections.Generic;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions
{
    public static class MedicationDispenseExtensions
    {

        /// <summary>
        /// Appends an official identifier whose type code and value both hold the given id;
        /// repeated calls add duplicates.
        /// </summary>
        public static void M10Reference(this MedicationDispense dispense, string value)
        {
            // Creates the list on first use so that Add below works on a dispense that has no
            // identifiers yet.
            if (dispense.Identifier == null)
            {
                dispense.Identifier = new List<Identifier>();
            }

            dispense.Identifier.Add(
                new Identifier
                {
                    Use = Identifier.IdentifierUse.Official,
                    Type = new CodeableConcept(
                        "M10id",
                        code: value,
                        display: "M10id", text: null),
                    Value = value
                });
        }

        public static void Quantity(this MedicationDispense dispense, decimal amount, string amountUnit)
        {
            // Replaces any earlier quantity; only the value and the free-text unit are set.
            dispense.Quantity = new Quantity { Value = amount, Unit = amountUnit };
        }

        public static void MedicationStatementReference(this MedicationDispense dispense, Bundle.EntryComponent reference)
        {
            // reference must not be null here, as its FullUrl and TypeName are read before the
            // null check in the overload.
            MedicationStatementReference(dispense, new ResourceReference(reference.FullUrl, reference.TypeName));
        }

        public static void MedicationStatementReference(this MedicationDispense dispense, ResourceReference reference)
        {
            // The list is created even when reference is null, leaving an empty
            // AuthorizingPrescription.
            if (dispense.AuthorizingPrescription == null)
            {
                dispense.AuthorizingPrescription = new List<ResourceReference>();
            }

            if (reference != null)
            {
                dispense.AuthorizingPrescription.Add(reference);
            }
        }

        public static void MedicationReference(this MedicationDispense dispense, Bundle.EntryComponent reference)
        {
            // As with the statement overload, reference must not be null, because its FullUrl and
            // TypeName are read before any check.
            MedicationReference(dispense, new ResourceReference(reference.FullUrl, reference.TypeName));
        }

        public static void MedicationReference(this MedicationDispense dispense, ResourceReference reference)
        {
            // A null reference leaves the current medication in place instead of clearing it.
            if (reference != null)
            {
                dispense.Medication = reference;
            }
        }

        public static void ResponsibleParty(this MedicationDispense dispense, Bundle.EntryComponent reference)
        {
            // Like the other entry overloads, this dereferences reference at once; the new
            // reference is then dropped if Substitution is still null.
            ResponsibleParty(dispense, new ResourceReference(reference.FullUrl, reference.TypeName));
        }

        public static void ResponsibleParty(this MedicationDispense dispense, ResourceReference reference)
        {
            // Nothing happens unless a substitution is already present; callers must set
            // Substitution first.
            if (dispense.Substitution == null) return;

            if (dispense.Substitution.ResponsibleParty == null)
            {
                dispense.Substitution.ResponsibleParty = new List<ResourceReference>();
            }

            // A null reference still leaves behind the empty list created above.
            if (reference != null)
            {
                dispense.Substitution.ResponsibleParty.Add(reference);
            }
        }

        /// <summary>
        /// Builds one sfm-dispenseinfo extension with nested sub-extensions and appends it; calling
        /// twice adds a second extension.
        /// </summary>
        public static void DispenseInfo(this MedicationDispense dispense, 
            string prescriptionId,
            bool cancellation,
            bool concluded,
            bool? substitutionReservationCustomer,
            string cancellationId,
            string batchNumber,
            string refParagraphValue,
            string refParagraphDisplay,
            string refCodeValue,
            string refCodeDisplay,
            string refCodeSystem)
        {
            // The outer extension carries no value of its own; every field goes into a
            // sub-extension added below, in the order of these calls.
            var ext = new Extension
            {
                Url = "http://prescribing-hub.example/fhir/StructureDefinition/sfm-dispenseinfo"
            };

            ext.AddStringExtension("prescriptionid", prescriptionId);
            ext.AddBoolExtension("concluded", concluded);
            ext.AddBoolExtension("cancelation", cancellation);
            // The refparagraph coding always uses this fixed system, while refCode takes its
            // system from the caller.
            ext.AddCodingExtension(
                url: "refparagraph",
                system: "urn:oid:2.16.578.1.12.4.1.1.7427",
                code: refParagraphValue,
                display: refParagraphDisplay);
            ext.AddCodingExtension(
                url: "refCode",
                system: refCodeSystem,
                code: refCodeValue,
                display: refCodeDisplay
            );
            ext.AddStringExtension("batchnumber", batchNumber);
            ext.AddBoolExtension("substitutionreservationcustomer", substitutionReservationCustomer);

            // The cancellation id is written only for cancellations; otherwise cancellationId is
            // ignored.
            if (cancellation)
            {
                ext.AddStringExtension("cancelationId", cancellationId);
            }

            // Only the outer extension is attached to the dispense; the sub-extensions stay nested
            // inside it.
            dispense.Extension.Add(ext);
        }

    }
}
