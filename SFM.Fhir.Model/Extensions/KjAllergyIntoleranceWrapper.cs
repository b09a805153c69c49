/*
 * Wraps an AllergyIntolerance and exposes typed properties that read and write its extensions,
 * first reaction, notes and status, so callers work with plain values instead of extension URLs.
 * Every setter changes the wrapped resource directly. Several properties go through Reaction,
 * which adds an empty first reaction when none exists, so even reading Severity, Substance or
 * Manifestation can change the resource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EnsureThat;
using Hl7.Fhir.Model;
using Hl7.Fhir.Support;

namespace SFM.Fhir.Model.Extensions
{
    public class KjAllergyIntoleranceWrapper
    {
        public AllergyIntolerance AllergyIntolerance { get; }

        public KjAllergyIntoleranceWrapper(AllergyIntolerance allergyIntolerance)
        {
            // Null is rejected here because every property dereferences the wrapped resource.
            EnsureArg.IsNotNull(allergyIntolerance);
            AllergyIntolerance = allergyIntolerance;
        }


        public DateTime UpdatedDateTime
        {
            // A missing extension yields default(DateTime), which is DateTime.MinValue. A stored
            // value is converted with a zero offset, so the result is the UTC clock time.
            get => AllergyIntolerance.GetExtensionValue<FhirDateTime>("http://health-network.example/kj/fhir/StructureDefinition/KjUpdatedDateTime")?.ToDateTimeOffset(new TimeSpan(0)).DateTime ?? default(DateTime);
            set => AllergyIntolerance.SetDateTimeExtension("http://health-network.example/kj/fhir/StructureDefinition/KjUpdatedDateTime", value);
        }


        public Coding SourceOfInformation
        {
            get => AllergyIntolerance.GetExtensionValue<Coding>("http://health-network.example/kj/fhir/StructureDefinition/KjSourceOfInformation");
            // Only Code and Display are copied from the given coding. The system is always
            // replaced with the SourceOfInformation code system.
            set => AllergyIntolerance.SetCodingExtension("http://health-network.example/kj/fhir/StructureDefinition/KjSourceOfInformation", "http://health-network.example/kj/fhir/CodeSystem/SourceOfInformation", value.Code, value.Display);
        }

        public string UpdatedBy
        {
            set => AllergyIntolerance.AddResourceExtension(
                    url: "http://health-network.example/kj/fhir/StructureDefinition/KjUpdater",
                    reference: value,
                    display: "KjPractitionerRole");
        }

        public AllergyIntolerance.ReactionComponent Reaction
        {
            get
            {
                // A null list and an empty list are both replaced by a list holding one blank
                // component. Reactions after the first are never reached through this wrapper.
                if (AllergyIntolerance.Reaction == null || !AllergyIntolerance.Reaction.Any())
                {
                    AllergyIntolerance.Reaction = new List<AllergyIntolerance.ReactionComponent>
                    {
                        new AllergyIntolerance.ReactionComponent()
                    };
                }

                return AllergyIntolerance.Reaction.First();
            }
        }

        public Coding Manifestation
        {
            // Returns null when there is no manifestation or when its first concept has no coding.
            get => Reaction.Manifestation.FirstOrDefault()?.Coding.FirstOrDefault();
            // Replaces all existing manifestations with one concept in the TypeOfReaction system,
            // keeping only code and display.
            set => Reaction.Manifestation = new List<CodeableConcept>
            {
                new CodeableConcept(
                    system: "http://health-network.example/kj/fhir/CodeSystem/TypeOfReaction",
                    code: value.Code,
                    display: value.Display, text: null)
            };
        }

        public AllergyIntolerance.AllergyIntoleranceSeverity? Severity
        {
            get => Reaction.Severity;
            set => Reaction.Severity = value;
        }

        public CodeableConcept Substance
        {
            get => Reaction.Substance;
            set => Reaction.Substance = value;
        }

        public bool? InactiveIngredient
        {
            get => AllergyIntolerance.Code.GetBoolExtension("http://health-network.example/kj/fhir/StructureDefinition/KjInactiveIngredient");
            set
            {
                // Only true is written. False or null leave any existing extension as it is, so
                // this setter cannot clear the flag.
                if (value.GetValueOrDefault(false))
                {
                    AllergyIntolerance.Code.SetBooleanExtension("http://health-network.example/kj/fhir/StructureDefinition/KjInactiveIngredient", value);
                }
            }
        }

        public string Category
        {
            set
            {
                AllergyIntolerance.Category = new List<AllergyIntolerance.AllergyIntoleranceCategory?>
                {
                    AllergyIntolerance.AllergyIntoleranceCategory.Medication
                };
            }
        }

        public string Note
        {
            // Returns the text of the first note only, even after several notes have been added.
            get => AllergyIntolerance.Note.FirstOrDefault()?.TextElement.Value;
            set
            {
                // Null or empty text is ignored, so no blank annotation is added.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                if (AllergyIntolerance.Note == null)
                {
                    AllergyIntolerance.Note = new List<Annotation>();
                }

                // Each assignment appends a note and keeps the earlier ones, so assigning twice
                // gives two notes.
                AllergyIntolerance.Note.Add(new Annotation
                {
                    TextElement = new Markdown(value)
                });
            }
        }

        public DateTime? RecordedDate
        {
            // Null clears RecordedDate. Any other value is converted with ToFhirDate.
            set => AllergyIntolerance.RecordedDate = value?.ToFhirDate();
        }

        public CodeableConcept ClinicalStatus
        {
            get => AllergyIntolerance.ClinicalStatus;
            set => AllergyIntolerance.ClinicalStatus = value;
        }
    }
}
