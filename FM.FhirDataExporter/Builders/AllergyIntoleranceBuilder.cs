/*
 * Maps one CaveEntity record to a FHIR AllergyIntolerance resource for a given patient reference.
 * BuildAllergyIntolerance copies identity and dates, then wraps the signer in a contained
 * PractitionerRole that both Recorder and the updater extension point to. It then derives source,
 * notes, statuses, reaction, criticality and code from the record's fields. Lookups against the
 * CodingSystems tables decide which codes are written, and a non-empty Kilde that matches no entry
 * leaves its extension out rather than failing. The category is fixed to medication for every
 * record.
 */
using FM.Common;
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using Hl7.Fhir.Model;
using Hl7.Fhir.Support;
using SFM.Fhir.Model.Extensions;
using SFM.Fhir.Model.ValueSets;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.FhirDataExporter.Builders
{
    public static class AllergyIntoleranceBuilder
    {
        /// <summary>
        /// patientRef goes unchanged into the Patient reference, so the caller must pass an already
        /// formatted reference string. A new contained id is generated on every call, so building
        /// the same record twice yields different contained ids.
        /// </summary>
        public static AllergyIntolerance BuildAllergyIntolerance(CaveEntity caveItem, string patientRef)
        {
            var allergyIntolerance = new AllergyIntolerance
            {
                Id = caveItem.Id.ToString(),
                Patient = new ResourceReference(patientRef),
                RecordedDate = ((DateTimeOffset)caveItem.RegistrationDate).ToFhirDateTime(),

            };
            allergyIntolerance.UpdatedDateTime(caveItem.UpdatedTimestamp);
            var recorder = new ResourceReference
            {
                Display = caveItem.Signature
            };
            // Without an HPR id, the recorder carries only the signature as display text and has
            // no identifier.
            if (!string.IsNullOrEmpty(caveItem.SignerHprId))
            {
                recorder.Identifier = new Identifier
                {
                    Use = Identifier.IdentifierUse.Official,
                    Type = NamingSystemsCodes.Hpr,
                    System = "urn:oid:2.16.578.1.12.4.1.4.4", //HPR-nummeret
                    Value = caveItem.SignerHprId
                };
            }
            // A null, empty or whitespace organization falls back to a fixed display text, so the
            // reference always has a display.
            var organization = new ResourceReference
            {
                Display = (!string.IsNullOrWhiteSpace(caveItem.SignerOrganization) ? caveItem.SignerOrganization : "ikke spesifisert")
            };

            // This Id must match the '#' references set below, because Recorder and the updater
            // extension both resolve to this contained role inside the same resource.
            var contained1 = new PractitionerRole()
            {
                Meta = new Meta()
                {
                    Profile = new List<string>()
                    {
                        "http://nhn.no/kj/fhir/StructureDefinition/KjPractitionerRole"
                    }
                },
                Id = SequentialGuid.NewGuid().ToString(),
                Practitioner = recorder,
                Organization = organization
            };

            var code = new CodeableConcept
            {
                Text = null
            };
            code.Coding.Add(new Coding(
                "http://nhn.no/kj/fhir/CodeSystem/CategoriesOfHealthProfessionals",
                CodingSystems.RoleToPatientM25.Prescriber.V,
                CodingSystems.RoleToPatientM25.Prescriber.DN));
            contained1.Code.Add(code);
            allergyIntolerance.Contained.Add(contained1);
            allergyIntolerance.Recorder = new ResourceReference($"#{contained1.Id}");

            allergyIntolerance.AddExtension("http://nhn.no/kj/fhir/StructureDefinition/KjUpdater",
                new ResourceReference($"#{contained1.Id}"));

            //SourceOfInformation from Kilde
            var informationSource = string.IsNullOrEmpty(caveItem.Kilde) ?
                CodingSystems.CaveKilde.C6 :
                CodingSystems.CaveKilde.AllValues.FirstOrDefault(c => c.V == caveItem.Kilde);

            // An unknown non-empty Kilde finds no match, which leaves informationSource null and
            // the extension omitted; only an empty Kilde falls back to C6.
            if (informationSource != null)
            {
                var sourceOfInformation = new Coding("http://nhn.no/kj/fhir/CodeSystem/SourceOfInformation", informationSource.V, informationSource.DN);
                allergyIntolerance.AddExtension("http://nhn.no/kj/fhir/StructureDefinition/KjSourceOfInformation", sourceOfInformation);
            }

            if (!string.IsNullOrEmpty(caveItem.Description))
            {
                allergyIntolerance.Note.Add(new Annotation { TextElement = new Markdown(caveItem.Description) });
            }

            // Clinical status (cave active)
            if (caveItem.IsDeleted != true)
            {
                // Clinical status is set only when IsDeleted is not true, so a null IsDeleted
                // counts as not deleted, and a deleted record gets no clinical status at all.
                allergyIntolerance.ClinicalStatus = caveItem.IsActive ? AllergyIntoleranceClinical.Active : AllergyIntoleranceClinical.Inactive;
            }
            // Deletion takes precedence over Disproved or IsDiscarded. A record that is none of
            // these is reported as unconfirmed, never as confirmed.
            if (caveItem.IsDeleted == true)
            {
                allergyIntolerance.VerificationStatus = AllergyIntoleranceVerificationStatus.EnteredinError;
            }
            else if (caveItem.Disproved == true || caveItem.IsDiscarded == true)
            {
                allergyIntolerance.VerificationStatus = AllergyIntoleranceVerificationStatus.Refuted;
            }
            else
            {
                allergyIntolerance.VerificationStatus = AllergyIntoleranceVerificationStatus.Unconfirmed;
            }


            //Reaction Type = KjAllergyIndolenceExtensions Reaction
            var reactionType =
                CodingSystems.CaveReactionTypes.GetByValueOrNull(caveItem.Reaksjon, CodingSystems.CaveReactionTypes.C20);

            // When the lookup yields null, no reaction is written.
            if (reactionType != null)
            {
                allergyIntolerance.SetReaction(reactionType.V, reactionType.DN);
            }
            //FHIR verdi for allergi, fast verdi pga. denne lister vi kun opp allergier ,category, fast.
            allergyIntolerance.Category = new List<AllergyIntolerance.AllergyIntoleranceCategory?> { AllergyIntolerance.AllergyIntoleranceCategory.Medication };

            // Seriousness is compared with the first character of each CaveSeriousness value. Only
            // a match equal to LessSerious gives Low; a null Seriousness, a character found in no
            // entry, or any other matching entry all give High.
            var criticality = (caveItem.Seriousness == null)
            ? AllergyIntolerance.AllergyIntoleranceCriticality.High
            : CodingSystems.CaveSeriousness.All.FirstOrDefault(
                    x => x.V[0] == caveItem.Seriousness.Value) ==
                CodingSystems.CaveSeriousness.LessSerious
            ? AllergyIntolerance.AllergyIntoleranceCriticality.Low
            : AllergyIntolerance.AllergyIntoleranceCriticality.High;

            allergyIntolerance.Criticality = criticality;

            // Code precedence is brand name id, then active substance id, then ATC. In the ATC
            // case an empty Name makes the ATC code serve as the display as well.
            if (!string.IsNullOrEmpty(caveItem.BrandNameId))
            {
                allergyIntolerance.Code = new CodeableConcept("http://nhn.no/kj/fhir/CodeSystem/DrugTradeName",
                    caveItem.BrandNameId, caveItem.Name);
            }
            else if (!string.IsNullOrEmpty(caveItem.ActiveSubstanceId))
            {
                allergyIntolerance.Code = new CodeableConcept("http://nhn.no/kj/fhir/CodeSystem/ActiveSubstance",
                    caveItem.ActiveSubstanceId, caveItem.Name);
            }
            else
            {
                allergyIntolerance.Code = new CodeableConcept("http://nhn.no/kj/fhir/CodeSystem/ATC", caveItem.ATC,
                    (!string.IsNullOrWhiteSpace(caveItem.Name) ? caveItem.Name : caveItem.ATC));
            }

            allergyIntolerance.InactiveIngredient(caveItem.InactiveSubstanceReaction);

            return allergyIntolerance;
        }
    }
}
