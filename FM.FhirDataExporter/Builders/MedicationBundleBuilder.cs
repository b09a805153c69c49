/*
 * Collects FHIR resources for one patient's medication record and assembles them into a document
 * Bundle, or wraps a given list of resources in a searchset Bundle. Callers set Patient (and
 * optionally Fastlege and MultidoseDoctor), feed resources through the Add methods, then call
 * GenerateBundle. That call builds PractitionerRoles for the doctors, a Basic resource pointing at
 * them, and a Composition whose sections reference the collected entries. Entry FullUrls and
 * Composition references come from the same URN helper applied to the resource Id, so they match
 * within the bundle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using FM.FhirDataExporter.ExportLogic.Cache;
using Hl7.Fhir.Model;
using Hl7.Fhir.Rest;
using SFM.Fhir.Model.Extensions;
using SFM.Fhir.Model.ValueSets;
using Bundle = Hl7.Fhir.Model.Bundle;
using Task = System.Threading.Tasks.Task;

namespace FM.FhirDataExporter.Builders
{
    /// <summary>
    /// Holds per-patient state between calls: each entry list stays null until its first Add call,
    /// and GenerateBundle reads whatever has been added so far.
    /// </summary>
    public class MedicationBundleBuilder : IMedicationBundleBuilder
    {
        private readonly IClock clock;
        /// <summary>
        /// Rebuilt by each GenerateBundle call and filled by CreatePllInfo with the
        /// PractitionerRole entries it creates.
        /// </summary>
        private IList<Bundle.EntryComponent> referencedResources;
        private IList<Bundle.EntryComponent> MedicationStatements;
        private IList<Bundle.EntryComponent> NIBPrescriptions;
        private IList<Bundle.EntryComponent> FIBPrescriptions;
        private IList<Bundle.EntryComponent> Practitioners;
        /// <summary>
        /// Shared by both AddPractitioner overloads, so a given Guid produces at most one
        /// Practitioner entry whichever overload sees it first.
        /// </summary>
        private HashSet<Guid> practionerIds;
        private IList<Bundle.EntryComponent> Medications;
        /// <summary>
        /// Keys are "Id#VersionId", so one Id with two versions gives two entries.
        /// </summary>
        private HashSet<string> medicationIds;
        private IList<Bundle.EntryComponent> Substances;
        private HashSet<string> substanceIds;
        private IList<Bundle.EntryComponent> AllergyIntolerances;

        /// <summary>
        /// Must be set before GenerateBundle, which reads Patient.Id through GetFullUrl and throws
        /// on null.
        /// </summary>
        public Patient Patient { get; set; }
        public Practitioner Fastlege { get; set; }
        public Practitioner MultidoseDoctor { get; set; }
        /// <summary>
        /// Guards the identifier-selection block in AddPractitioner; it is per instance, so it only
        /// serializes callers sharing this builder.
        /// </summary>
        private object healthCareProfessionalLock;

        public MedicationBundleBuilder(IClock clock)
        {
            healthCareProfessionalLock = new object();
            this.clock = clock;
        }

        /// <summary>
        /// Total is the count of the passed list, and each resource becomes one entry in input
        /// order with its URN FullUrl; a null list throws.
        /// </summary>
        public Bundle GenerateSearchBundle(List<Resource> entries)
        {
            var bundle = new Bundle()
            {
                Meta = new Meta()
                {
                    LastUpdated = FhirDateTime.Now().ToDateTimeOffset(TimeSpan.Zero),
                    Source = "https://base-fhir.forskrivning.no/v1/?version=1.21.90827"
                },
                Type = Bundle.BundleType.Searchset,
                Identifier = new Identifier() { System = "urn:ietf:rfc:3986", Value = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(Guid.NewGuid().ToString()) },
                Timestamp = FhirDateTime.Now().ToDateTimeOffset(TimeSpan.Zero),
                Total = entries.Count()
            };

            bundle.Entry.AddRange(entries.Select(x => new Bundle.EntryComponent()
            {
                FullUrl = GetFullUrl(x),
                Resource = x
            }));

            return bundle;
        }

        /// <summary>
        /// The Add methods must be called before this, because CreateComposition reads the entry
        /// lists to fill its sections.
        /// </summary>
        public Bundle GenerateBundle()
        {
            Bundle bundle = new Bundle
            {
                Meta = new Meta()
                {
                    Profile = new List<string>()
                    {
                        "http://ehelse.no/fhir/StructureDefinition/sfm-MedicationBundle"
                    },
                    LastUpdated = FhirDateTime.Now().ToDateTimeOffset(TimeSpan.Zero),
                    Source = "https://base-fhir.forskrivning.no/v1/?version=1.21.90827"
                },
                Type = Bundle.BundleType.Document,
                Identifier = new Identifier() { System = "urn:ietf:rfc:3986", Value = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(Guid.NewGuid().ToString()) },
                Timestamp = FhirDateTime.Now().ToDateTimeOffset(TimeSpan.Zero)            
            };
            // Reset before CreatePllInfo appends to it, so repeated calls do not accumulate
            // PractitionerRoles; the other lists are not cleared here.
            referencedResources = new List<Bundle.EntryComponent>();

            // Built before the Composition so its URN can be passed in as the PLL section
            // reference.
            var pllInfo = CreatePllInfo();
            var composition = CreateComposition(GetFullUrl(Patient), GetFullUrl(pllInfo));

            // The Composition goes first, as a FHIR document bundle requires, followed by the
            // resources it points at directly.
            bundle.Entry.Add(CreateBundleEntryComponent(composition));
            bundle.Entry.Add(CreateBundleEntryComponent(Patient));
            bundle.Entry.Add(CreateBundleEntryComponent(pllInfo));
            if (Fastlege != null)
                bundle.Entry.Add(CreateBundleEntryComponent(Fastlege));
            if (MultidoseDoctor != null)
                bundle.Entry.Add(CreateBundleEntryComponent(MultidoseDoctor));

            // PractitionerRoles created by CreatePllInfo, placed after the practitioners they
            // reference.
            bundle.Entry.AddRange(referencedResources);

            // Each optional list is appended only if at least one item was added; order here fixes
            // entry order in the bundle.
            if (MedicationStatements != null)
                bundle.Entry.AddRange(MedicationStatements);

            if (NIBPrescriptions != null)
                bundle.Entry.AddRange(NIBPrescriptions);

            if (FIBPrescriptions != null)
                bundle.Entry.AddRange(FIBPrescriptions);

            if (Practitioners != null)
                bundle.Entry.AddRange(Practitioners);

            if (Medications != null)
                bundle.Entry.AddRange(Medications);

            if (Substances != null)
                bundle.Entry.AddRange(Substances);

            if (AllergyIntolerances != null)
                bundle.Entry.AddRange(AllergyIntolerances);

            return bundle;
        }

        private Bundle.EntryComponent CreateBundleEntryComponent(Resource resource)
        {
            return new Bundle.EntryComponent()
            {
                FullUrl = GetFullUrl(resource),
                Resource = resource
            };
        }

        /// <summary>
        /// Throws if resource is null; the URN depends only on Id, so two resources sharing an Id
        /// get the same FullUrl.
        /// </summary>
        public string GetFullUrl(Resource resource)
        {
            return FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(resource.Id);
        }

        /// <summary>
        /// Gets a fresh sequential Guid Id and references the practitioner by its URN, which
        /// matches that practitioner's entry FullUrl.
        /// </summary>
        private PractitionerRole CreatePractitionerRole(CodeableConcept type, Resource practitioner)
        {
            var pr = new PractitionerRole();
            pr.Id = SequentialGuid.NewGuid().ToString();
            pr.Code = new List<CodeableConcept>() { type };
            pr.Practitioner = new ResourceReference(GetFullUrl(practitioner));

            return pr;
        }

        /// <summary>
        /// Side effect: each PractitionerRole built here is appended to referencedResources, which
        /// GenerateBundle adds to the bundle.
        /// </summary>
        private Basic CreatePllInfo()
        {
            var basic = new Basic();
            basic.Meta = new Meta
            {
                Profile = new List<string>
                {
                    "http://ehelse.no/fhir/StructureDefinition/sfm-pllInformation"
                },
            };

            basic.Id = SequentialGuid.NewGuid().ToString();
            var extension = new Extension()
            {
                Url = "http://ehelse.no/fhir/StructureDefinition/sfm-pllInformation"
            };
            basic.Extension.Add(extension);

            // With both doctors set, the extension gets two relatedparties references, Fastlege
            // first; with neither, it has no sub-extensions.
            if (this.Fastlege != null)
            {
                var fastlege = CreatePractitionerRole(new CodeableConcept("urn:oid:2.16.578.1.12.4.1.1.7490", "F", "Fastlege", null), Fastlege);
                extension.AddExtension("relatedparties", new ResourceReference(GetFullUrl(fastlege)));

                referencedResources.Add(CreateBundleEntryComponent(fastlege));
            }

            if (this.MultidoseDoctor != null)
            {
                var multidoseAnsv = CreatePractitionerRole(new CodeableConcept("urn:oid:2.16.578.1.12.4.1.1.7490", "M", "Multidoseansvarlig lege", null), MultidoseDoctor);
                extension.AddExtension("relatedparties", new ResourceReference(GetFullUrl(multidoseAnsv)));
                referencedResources.Add(CreateBundleEntryComponent(multidoseAnsv));
            }

            return basic;
        }

        /// <summary>
        /// Takes the already-computed URNs of the patient and the Basic PLL resource rather than
        /// the resources themselves.
        /// </summary>
        private Composition CreateComposition(string patienRef, string pllInfoRef)
        {
            var composition = new Composition

            {
                Id = SequentialGuid.NewGuid().ToString(),
                Meta = new Meta()
                {
                    Profile = new List<string>
                    {
                        "http://ehelse.no/fhir/StructureDefinition/sfm-MedicationComposition"
                    }
                },
                Status = CompositionStatus.Final,
                Type = new CodeableConcept("http://loinc.org", "11503-0", "Medical records"),
                Subject = new ResourceReference(patienRef, "sfm-Patient"),
                Date = new FhirDateTime(clock.Now).ToString(),
                Title = "Medication summary",
                Confidentiality = Composition.ConfidentialityCode.N
            };

            // The Medication section is always present; its Entry list is created only when there
            // are statements, otherwise it stays unset.
            var medSection = new Composition.SectionComponent();
            composition.Section.Add(medSection);
            medSection.Title = "Medication";
            medSection.Code = new CodeableConcept("http://ehelse.no/fhir/CodeSystem/sfm-section-types", "sectionMedication", "List of Medication statements");
            medSection.Text = new Narrative()
            {
                Status = Narrative.NarrativeStatus.Generated,
                Div = "<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">List of medications</xhtml:div>"
            };
            // References use the same URN form as the entries' FullUrl, so each resolves to an
            // entry GenerateBundle adds.
            if (MedicationStatements != null && MedicationStatements.Any())
            {
                medSection.Entry = new List<ResourceReference>();
                foreach (var ms in MedicationStatements)
                {
                    medSection.Entry.Add(new ResourceReference()
                    {
                        Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(ms.Resource.Id),
                        Type = "MedicationStatement"
                    });
                }
            }

            // One OtherPrescriptions section holds both NIB and FIB prescriptions, NIB references
            // first.
            var prescSection = new Composition.SectionComponent();
            composition.Section.Add(prescSection);
            prescSection.Title = "OtherPrescriptions";
            prescSection.Code = new CodeableConcept("http://ehelse.no/fhir/CodeSystem/sfm-section-types", "sectionOtherPrescriptions", "List of non-medicinal prescriptions");
            prescSection.Text = new Narrative()
            {
                Status = Narrative.NarrativeStatus.Generated,
                Div = "<xhtml:div xmlns:xhtml=\"http://www.w3.org/1999/xhtml\">This section contains the non-medicinal prescriptions for the patient</xhtml:div>"
            };
            if (NIBPrescriptions != null && NIBPrescriptions.Any())
            {
                prescSection.Entry = new List<ResourceReference>();
                foreach (var np in NIBPrescriptions)
                {
                    prescSection.Entry.Add(new ResourceReference()
                    {
                        Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(np.Resource.Id),
                        Type = "MedicationStatement"
                    });
                }
            }

            // Entry may already exist from the NIB loop, so it is created only if still null; FIB
            // references are typed Basic.
            if (FIBPrescriptions != null && FIBPrescriptions.Any())
            {
                if (prescSection.Entry == null)
                {
                    prescSection.Entry = new List<ResourceReference>();
                }
                foreach (var np in FIBPrescriptions)
                {
                    prescSection.Entry.Add(new ResourceReference()
                    {
                        Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(np.Resource.Id),
                        Type = "Basic"
                    });
                }
            }

            // Adds the section pointing at the Basic PLL resource; the null third argument is
            // passed through unchanged.
            MedicationCompositionExtensions.CreatePllInfoSection(composition, new List<ResourceIdentity>()
            {
                new ResourceIdentity(pllInfoRef)
            }, null);

            // The allergies section is added only when at least one allergy exists, and it reuses
            // the entries' stored FullUrl values instead of recomputing them.
            if (AllergyIntolerances != null && AllergyIntolerances.Count > 0)
            {
                List<ResourceIdentity> allergies = new List<ResourceIdentity>();
                AllergyIntolerances.Select(a => a.FullUrl).ToList().ForEach(x => allergies.Add(new ResourceIdentity(x)));

                MedicationCompositionExtensions.CreateAllergiesSection(composition, allergies, null);
            }

            // A dispense section is always added, with both reference lists empty.
            MedicationCompositionExtensions.CreateDispenseSection(composition,
                                                                  new List<ResourceIdentity>(), 
                                                                  new List<ResourceIdentity>());

            return composition;
        }

        /// <summary>
        /// Not de-duplicated: adding the same statement twice yields two entries and two section
        /// references.
        /// </summary>
        public void AddMedicationStatement(Resource medicationStatement)
        {
            if (MedicationStatements == null)
            {
                MedicationStatements = new List<Bundle.EntryComponent>();
            }
            MedicationStatements.Add(new Bundle.EntryComponent()
            {
                FullUrl = GetFullUrl(medicationStatement),
                Resource = medicationStatement
            });
        }

        /// <summary>
        /// A null user is ignored; the first call creates both the list and the shared Id set.
        /// </summary>
        public void AddPractitioner(UserEntity userEntity, FmDataContext db)
        {
            if (userEntity == null)
            {
                return;
            }

            if (Practitioners == null)
            {
                Practitioners = new List<Bundle.EntryComponent>();
                practionerIds = new HashSet<Guid>();
            }

            // HashSet.Add returns false for a seen Id, so repeat calls skip the cache lookup and
            // add nothing.
            if (this.practionerIds.Add(userEntity.Id))
            {
                // The Practitioner is still added when User is null, but with only Id, Active and
                // profile.
                UserInfo userInfo = UserCache.GetInfo(userEntity, db);

                var practitioner = new Practitioner()
                {
                    Meta = new Meta()
                    {
                        Profile = new List<string>
                        {
                            "http://ehelse.no/fhir/StructureDefinition/sfm-Practitioner"
                        }
                    },
                    Id = userEntity.Id.ToString(),
                    Active = userEntity.IsEnabled,
                };

                if (userInfo.User != null)
                {
                    var user = userInfo.User;

                    var name = new HumanName()
                        .WithGiven(user.GivenName)
                        .AndFamily(user.FamilyName);

                    // user.LastName, when non-empty, goes into an extension on the name alongside
                    // the given and family names.
                    if (!string.IsNullOrEmpty(user.LastName))
                    {
                        var extension = new Extension
                        {
                            Url = "http://hl7.no/fhir/StructureDefinition/no-basis-middlename",
                            Value = new FhirString
                            {
                                Value = user.LastName
                            }
                        };

                        name.Extension.Add(extension);
                    }

                    name.Use = HumanName.NameUse.Official;

                    practitioner.Name.Add(name);

                    // Identifier choice: a numeric HPR string such as "12345" sets Hpr(12345);
                    // only when HPR is blank does it fall back to Fnr, then Dnr.
                    lock (healthCareProfessionalLock)
                    {
                        // Check for HPR number
                        string hpr = userInfo.Hpr;
                        if (!string.IsNullOrWhiteSpace(hpr))
                        {
                            int hprNr = 0;
                            // A non-numeric HPR leaves no HPR identifier set.
                            if (int.TryParse(hpr, out hprNr))
                            {
                                practitioner.Hpr(hprNr);
                            }
                        }

                        // Fallback to Fnr and Dnr
                        if (string.IsNullOrWhiteSpace(hpr))
                        {
                            var healthCareProfessional = user.HealthcareProfessional;
                            if (healthCareProfessional != null)
                            {
                                string fnr = healthCareProfessional.Fnr;
                                if (!string.IsNullOrWhiteSpace(fnr))
                                {
                                    practitioner.Fnr(fnr);
                                }
                                else
                                {
                                    string dnr = healthCareProfessional.DNR;
                                    if (!string.IsNullOrWhiteSpace(dnr))
                                    {
                                        practitioner.Dnr(dnr);
                                    }
                                }
                            }
                        }
                    }

                    // One Coding per role, all gathered into a single qualification; Display is
                    // null when FromValue finds no match for the code.
                    var codings = new List<Coding>();
                    if (user.Role != null)
                    {
                        foreach (var role in user.Role)
                        {
                            var code = FM.Common.DataModel.CodingSystems.TypeHealthcareProfessional.GetTypeHealthcareProfessionalFromUserRole(role);
                            codings.Add(new Coding
                            {
                                Code = code,
                                System = "urn:oid:2.16.578.1.12.4.1.1.9060",
                                Display = FM.Common.DataModel.CodingSystems.TypeHealthcareProfessional.FromValue(code)?.DN
                            });
                        }

                        practitioner.Qualification.Add(new Practitioner.QualificationComponent()
                        {
                            Code = new CodeableConcept()
                            {
                                Coding = codings
                            }
                        });
                    }
                }
                // Added inside the de-duplication branch, so each user Id yields exactly one
                // entry.
                this.Practitioners.Add(new Bundle.EntryComponent()
                {
                    FullUrl = GetFullUrl(practitioner),
                    Resource = practitioner
                });
            }
        }

        /// <summary>
        /// Lighter overload for prescribers known only by Guid, HPR string and name; always marked
        /// active, and the whole name goes into the given-name part.
        /// </summary>
        public void AddPractitioner(Guid id, string prescriberHprId, string prescriberName)
        {
            if (this.Practitioners == null)
            {
                Practitioners = new List<Bundle.EntryComponent>();
                practionerIds = new HashSet<Guid>();
            }
            if (practionerIds.Add(id))
            {
                var practitioner = new Practitioner()
                {
                    Meta = new Meta()
                    {
                        Profile = new List<string>
                        {
                            "http://ehelse.no/fhir/StructureDefinition/sfm-Practitioner"
                        }
                    },
                    Id = id.ToString(),
                    Active = true,
                };

                var name = new HumanName().WithGiven(prescriberName);

                name.Use = HumanName.NameUse.Official;

                practitioner.Name.Add(name);

                int hprNr = 0;
                // An HPR such as "98765" is set; blank or non-numeric input adds no identifier.
                if (!string.IsNullOrWhiteSpace(prescriberHprId) && int.TryParse(prescriberHprId, out hprNr))
                {
                    practitioner.Hpr(hprNr);
                }
                Practitioners.Add(new Bundle.EntryComponent()
                {
                    FullUrl = GetFullUrl(practitioner),
                    Resource = practitioner
                });
            }
        }

        /// <summary>
        /// Null is ignored, and duplicates by Id and version are dropped.
        /// </summary>
        public void AddMedication(Medication medication)
        {
            if (medication == null)
            {
                return;
            }

            if (Medications == null)
            {
                Medications = new List<Bundle.EntryComponent>();
                medicationIds = new HashSet<String>();
            }
            // string + char + string, e.g. Id "abc" and VersionId "2" give "abc#2"; a null
            // VersionId gives "abc#".
            String key = medication.Id + '#' + medication.VersionId;
            if (this.medicationIds.Add(key))
            {
                this.Medications.Add(new Bundle.EntryComponent()
                {
                    FullUrl = GetFullUrl(medication),
                    Resource = medication
                });
            }
        }

        /// <summary>
        /// Same null handling and "Id#VersionId" de-duplication as AddMedication, kept in a
        /// separate key set.
        /// </summary>
        public void AddSubstance(Substance substance)
        {
            if (substance == null)
            {
                return;
            }

            if (Substances == null)
            {
                Substances = new List<Bundle.EntryComponent>();
                substanceIds = new HashSet<string>();
            }
            String key = substance.Id + '#' + substance.VersionId;
            if (this.substanceIds.Add(key))
            {
                this.Substances.Add(new Bundle.EntryComponent()
                {
                    FullUrl = GetFullUrl(substance),
                    Resource = substance
                });
            }
        }

        /// <summary>
        /// Not de-duplicated, and a null argument throws when its Id is read; FullUrl is built with
        /// the same helper GetFullUrl uses.
        /// </summary>
        public void AddAllergyIntolerance(AllergyIntolerance allergyIntolerance)
        {
            if (AllergyIntolerances == null)
            {
                AllergyIntolerances = new List<Bundle.EntryComponent>();
            }
            this.AllergyIntolerances.Add(new Bundle.EntryComponent()
            {
                FullUrl = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(allergyIntolerance.Id),
                Resource = allergyIntolerance
            });
        }

        /// <summary>
        /// Not de-duplicated; each call adds one entry that CreateComposition lists under
        /// OtherPrescriptions.
        /// </summary>
        public void AddNibPrescription(Resource medication)
        {
            if (NIBPrescriptions == null)
            {
                NIBPrescriptions = new List<Bundle.EntryComponent>();
            }

            this.NIBPrescriptions.Add(new Bundle.EntryComponent()
            {
                FullUrl = GetFullUrl(medication),
                Resource = medication
            });
        }

        /// <summary>
        /// Like AddNibPrescription, but these entries are referenced with type Basic in the
        /// Composition.
        /// </summary>
        public void AddFibPrescription(Resource medication)
        {
            if (FIBPrescriptions == null)
            {
                FIBPrescriptions = new List<Bundle.EntryComponent>();
            }

            this.FIBPrescriptions.Add(new Bundle.EntryComponent()
            {
                FullUrl = GetFullUrl(medication),
                Resource = medication
            });
        }
    }
}
