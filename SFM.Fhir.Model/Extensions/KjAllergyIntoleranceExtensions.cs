/*
 * Extension methods that write the project's own allergy fields onto an AllergyIntolerance. Three
 * methods pass a fixed structure-definition URL to shared Add helpers. SetReaction and
 * InactiveIngredient write to the resource or its Code directly. Apart from SetReaction, the
 * methods are independent and can be called in any order, as long as Code is assigned before
 * InactiveIngredient.
 */
namespace SFM.Fhir.Model.Extensions
{
    using System;
    using System.Collections.Generic;

    using Hl7.Fhir.Model;

    using SFM.Fhir.Model.ValueSets;

    public static class KjAllergyIntoleranceExtensions
    {
        public static void UpdatedDateTime(this AllergyIntolerance allergy, DateTime updated)
        {
            allergy.AddDateExtension("http://nhn.no/kj/fhir/StructureDefinition/KjUpdatedDateTime", updated);
        }

        /// <summary>
        /// The code comes from a fixed project code system; kilde is passed through unchanged as
        /// the text paired with that code.
        /// </summary>
        public static void SourceOfInformation(this AllergyIntolerance allergy, string code, string kilde)
        {
            allergy.AddCodeableConceptExtension("http://nhn.no/kj/fhir/StructureDefinition/KjSourceOfInformation",
                "http://nhn.no/kj/fhir/CodeSystem/SourceOfInformation", code, kilde);
        }

        public static void UpdatedBy(this AllergyIntolerance allergy, string updatedBy)
        {
            allergy.AddResourceExtension("http://nhn.no/kj/fhir/StructureDefinition/KjUpdater", updatedBy, "KjPractitionerRole");
        }

        /// <summary>
        /// Replaces the whole Reaction list rather than appending. After any call there is exactly
        /// one reaction with one manifestation, and reactions set earlier are discarded.
        /// </summary>
        public static void SetReaction(this AllergyIntolerance allergy, string code, string display)
        {
            allergy.Reaction = new List<AllergyIntolerance.ReactionComponent>
            {
                new AllergyIntolerance.ReactionComponent
                {
                    Manifestation = new List<CodeableConcept>
                    {
                        new CodeableConcept("http://nhn.no/kj/fhir/CodeSystem/TypeOfReaction", code, display, null)
                    }
                }
            };
        }

        /// <summary>
        /// Writes onto allergy.Code, not onto the allergy itself, so Code must already be assigned;
        /// a null Code throws NullReferenceException.
        /// </summary>
        public static void InactiveIngredient(this AllergyIntolerance allergy, bool inactiveIngredient)
        {
            allergy.Code.SetExtension("http://nhn.no/kj/fhir/StructureDefinition/KjInactiveIngredient", new FhirBoolean(inactiveIngredient));
        }

    }
}
