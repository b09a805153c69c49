/*
 * Extension methods that find and build the sections of a medication Composition. The finders
 * return the first section with a coding whose code matches, whatever its system. Each builder
 * appends a new section and then fills it. When its list has items, it gets a narrative and one
 * reference per identity. When the list is null or empty, it gets a narrative showing the empty
 * reason's text, and EmptyReason is set. The PLL and allergy builders write the codes that
 * PllSection and AllergySection look for, which is how GetPllInfo later finds the PLL entry.
 */
using System.Collections.Generic;
using System.Linq;
using Hl7.Fhir.Model;
using Hl7.Fhir.Rest;
using SFM.Fhir.Model.ValueSets;

namespace SFM.Fhir.Model.Extensions
{
    public static class MedicationCompositionExtensions
    {
        public static Composition.SectionComponent PllSection(this Composition composition)
        {
            // Comparing with == true makes a section with no Code count as no match instead of
            // throwing.
            return composition.Section.FirstOrDefault(s => s.Code?.Coding.Any(c => c.Code == "sectionPLLinfo") == true);
        }

        public static Composition.SectionComponent MedicationSection(this Composition composition)
        {
            return composition.Section.FirstOrDefault(s => s.Code?.Coding.Any(c => c.Code == "sectionMedication") == true);
        }

        public static Composition.SectionComponent AllergySection(this Composition composition)
        {
            return composition.Section.FirstOrDefault(s => s.Code?.Coding.Any(c => c.Code == "sectionAllergies") == true);
        }


        public static void CreateMedicationBundleSections(
            this Composition composition,
            List<ResourceIdentity> medicationReferences,
            CodeableConcept emptyReason)
        {
            var section = new Composition.SectionComponent();
#pragma warning disable 612
            // The section is added before it is filled. It is the same object, so the assignments
            // below still show up in the composition.
            composition.Section.Add(section);
#pragma warning restore 612
            section.Title = "Medication";
            section.Code = SfmSectionTypes.MedicationStatement;
            // Null and empty lists are handled alike. In that branch emptyReason must not be null,
            // because its Text is read.
            if (medicationReferences != null && medicationReferences.Any())
            {
                section.Text = new Narrative
                {
                    Status = Narrative.NarrativeStatus.Generated,
                    Div = "<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">List of medications</xhtml:div>"
                };
                foreach (var x in medicationReferences)
                {
                    // One reference per identity, added in list order, each built with the
                    // sfm-MedicationStatement argument.
                    section.Entry.Add(x.ToResourceReference("sfm-MedicationStatement"));
                }
            }
            else
            {
                // The div shows emptyReason.Text, so the narrative matches the reason stored in
                // EmptyReason.
                section.Text = new Narrative
                {
                    Status = Narrative.NarrativeStatus. Generated,
                    Div = $"<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">{emptyReason.Text}</xhtml:div>"
                };
                section.EmptyReason = emptyReason;
            }
        }

        public static void CreateOtherPrescriptionsSection(
            this Composition composition,
            List<ResourceIdentity> otherPrescriptionReferences,
            CodeableConcept emptyReason)
        {
            var section = new Composition.SectionComponent();
#pragma warning disable 612
            composition.Section.Add(section);
#pragma warning restore 612
            section.Title = "Other Prescriptions";
            // This code is built inline with the sfm-section-types system rather than taken from
            // SfmSectionTypes.
            section.Code = new CodeableConcept("http://prescribing-hub.example/fhir/CodeSystem/sfm-section-types", "sectionOtherPrescriptions", "List of non medical prescriptions");
            if (otherPrescriptionReferences != null && otherPrescriptionReferences.Any())
            {
                section.Text = new Narrative
                {
                    Status = Narrative.NarrativeStatus.Generated,
                    Div = $"<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">List of non medical prescriptions</xhtml:div>"
                };
                foreach (var x in otherPrescriptionReferences)
                {
                    // Each identity becomes a reference built with the sfm-BandaPrescription
                    // argument.
                    section.Entry.Add(x.ToResourceReference("sfm-BandaPrescription"));
                }
            }
            else
            {
                section.Text = new Narrative
                {
                    Status = Narrative.NarrativeStatus.Generated,
                    Div = $"<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">{emptyReason.Text}</xhtml:div>"
                };
                section.EmptyReason = emptyReason;
            }
        }


        public static void CreatePllInfoSection(
            this Composition composition,
            List<ResourceIdentity> pllEntries,
            CodeableConcept emptyReason)
        {
            var pllInfo = new Composition.SectionComponent();
#pragma warning disable 612
            composition.Section.Add(pllInfo);
#pragma warning restore 612
            pllInfo.Title = "PllInfo";
            // sectionPLLinfo is the code PllSection matches. GetPllInfo follows only the first
            // entry added here.
            pllInfo.Code = new CodeableConcept("http://prescribing-hub.example/fhir/CodeSystem/sfm-section-types", "sectionPLLinfo", "PLL Info");
            if (pllEntries != null && pllEntries.Any())
            {
                pllInfo.Text = new Narrative
                {
                    Status = Narrative.NarrativeStatus.Generated,
                    Div = "<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">Info read from M25</xhtml:div>"
                };
                // Unlike the other builders, these references are built without an argument.
                pllEntries.ForEach(x => pllInfo.Entry.Add(x.ToResourceReference()));
            }
            else
            {
                pllInfo.Text = new Narrative
                {
                    Status = Narrative.NarrativeStatus.Generated,
                    Div = $"<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">{emptyReason.Text}</xhtml:div>"
                };
                pllInfo.EmptyReason = emptyReason;
            }
        }

        public static void CreateAllergiesSection(
            this Composition composition,
            List<ResourceIdentity> allergyReferences,
            CodeableConcept emptyReason)
        {
            var section = new Composition.SectionComponent();
#pragma warning disable 612
            composition.Section.Add(section);
#pragma warning restore 612
            section.Title = "Allergies";
            // sectionAllergies is the code AllergySection matches.
            section.Code = new CodeableConcept("http://prescribing-hub.example/fhir/CodeSystem/sfm-section-types", "sectionAllergies", "Section allergies");
            if (allergyReferences != null && allergyReferences.Any())
            {
                section.Text = new Narrative
                {
                    Status = Narrative.NarrativeStatus.Generated,
                    Div = "<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">List of allergies</xhtml:div>"
                };
                foreach (var x in allergyReferences)
                {
                    // Each identity becomes a reference built with the KjAllergyIntolerance
                    // argument.
                    section.Entry.Add(x.ToResourceReference("KjAllergyIntolerance"));
                }
            }
            else
            {
                section.Text = new Narrative
                {
                    Status = Narrative.NarrativeStatus.Generated,
                    Div = $"<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">{emptyReason.Text}</xhtml:div>"
                };
                section.EmptyReason = emptyReason;
            }
        }

        public static void CreateDispenseSection(
            this Composition composition,
            List<ResourceIdentity> medicationDispenseEntries,
            List<ResourceIdentity> generalDispenseEntries)
        {
            var section = new Composition.SectionComponent();
#pragma warning disable 612
            composition.Section.Add(section);
#pragma warning restore 612
            section.Title = "sectionDispense";
            section.Code = SfmSectionTypes.Dispense;
            // This section has no empty-reason branch. The narrative is always set, and when both
            // lists are empty the section simply has no entries.
            section.Text = new Narrative
            {
                Status = Narrative.NarrativeStatus.Generated,
                Div = "<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">List of dispense messages</xhtml:div>"
            };
            // Both lists are enumerated directly, so neither may be null. Medication dispenses
            // come first: with two medication references and one general reference, Entry holds
            // the two medication references and then the general one.
            foreach (var dispenseRef in medicationDispenseEntries)
            {
                section.Entry.Add(dispenseRef.ToResourceReference("sfm-MedicationDispense"));
            }

            foreach (var dispenseRef in generalDispenseEntries)
            {
                section.Entry.Add(dispenseRef.ToResourceReference("sfm-GeneralDispense"));
            }
        }
    }
}
