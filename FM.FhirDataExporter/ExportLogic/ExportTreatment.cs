/*
 * Converts one stored treatment and its prescriptions into FHIR resources and hands them to an
 * IMedicationBundleBuilder. ExportSingleTreatment picks one of three paths from the first
 * prescription's flags. ExportNIB builds nutrition MedicationStatements, ExportFIB builds Basic
 * resources, and ExportLIB builds full MedicationStatements with medication, substance,
 * practitioner and extension data. Each path reads the earliest active version of every
 * prescription and finds its stored message through GetPatientMessageByDocumentId. GetResept then
 * parses that message into a Resept, and each path throws when the version or the document is
 * missing. Resources build up in the builder passed in, and the class itself keeps no state
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.FhirDataExporter.Builders;
using Hl7.Fhir.Model;
using Hl7.Fhir.Support;
using SFM.Fhir.Model.Extensions;
using SFM.Fhir.Model.Extensions.MedicationStatement;
using SFM.Fhir.Model.Extensions.ReseptAmendment;
using SFM.Fhir.Model.ValueSets;

namespace FM.FhirDataExporter.ExportLogic
{
    using Core.Repositories.Impl;

    /// <summary>
    /// Holds no fields; all state lives in the arguments and in the builder that receives the
    /// generated resources.
    /// </summary>
    public static class ExportTreatment
    {
        /// <summary>
        /// Entry point for one treatment. It only dispatches to ExportNIB, ExportFIB or ExportLIB
        /// and passes the same message list, context, converter and builder through unchanged. Only
        /// ExportLIB receives codingSystems and logText.
        /// </summary>
        public static void ExportSingleTreatment(
            TreatmentEntity treatment, 
            TwoIdList<ExportPatientMessage> patientMessages,
            FmDataContext db,
            IRootDocumentConverter rootDocumentConverter,
            IMedicationBundleBuilder medicationBundleBuilder,
            ICodingSystems codingSystems,
            string logText)
        {
            // A null or empty prescription collection exports nothing and writes nothing to
            // logText; the method simply falls through.
            if (treatment.PrescriptionEntities != null && treatment.PrescriptionEntities.Count > 0)
            {
                // Only the first prescription's flags decide the path for the whole treatment, so
                // every prescription in it is exported in the same way. NIB is checked before FIB,
                // so a first prescription with both flags set goes to ExportNIB.
                if (treatment.PrescriptionEntities?.FirstOrDefault()?.IsNib == true)
                {
                    // The return keeps a NIB treatment from also running through ExportLIB below.
                    ExportNIB(treatment, patientMessages, db, rootDocumentConverter, medicationBundleBuilder);
                    return;
                }
                else if (treatment.PrescriptionEntities?.FirstOrDefault()?.IsFib == true)
                {
                    // As with NIB, the return stops the FIB treatment from falling through to the
                    // LIB export.
                    ExportFIB(treatment, patientMessages, db, rootDocumentConverter, medicationBundleBuilder);
                    return;
                }
                else if (treatment.PrescriptionEntities?.FirstOrDefault()?.IsLib == false)
                {
                    // The warning is only appended when IsLib compares equal to false. A first
                    // prescription whose IsLib is true, or anything other than false, reaches
                    // ExportLIB without a message.
                    logText += $"##### WARNING: Unknown treatment type Trying to handle it as LIB. Id: {treatment.Id}";
                }

                // Every treatment that is neither NIB nor FIB ends up here, including those
                // flagged as unknown above.
                ExportLIB(treatment, patientMessages, db, rootDocumentConverter, medicationBundleBuilder, codingSystems, logText);

            }
        }

        /// <summary>
        /// Builds one MedicationStatement per entry in the prescription list. It also builds the
        /// Medication, Substance and Practitioner resources the statement points to and attaches
        /// the sfm extensions through MedicationStatementWrapper. The M1 Resept parsed from the
        /// stored message is the source of most coded data, while the version and prescription
        /// entities supply ids, status, diagnosis and registration information. Every resource is
        /// pushed to medicationBundleBuilder, and the statement itself is added last.
        /// </summary>
        private static void ExportLIB(
            TreatmentEntity treatment, 
            TwoIdList<ExportPatientMessage> patientMessages, 
            FmDataContext db, 
            IRootDocumentConverter rootDocumentConverter, 
            IMedicationBundleBuilder medicationBundleBuilder,
            ICodingSystems codingSystems,
            string logText)
        {
            // Produces one entry per active version, not one per prescription, ordered by that
            // version's creation time. A prescription with two active versions therefore appears
            // twice. Example: A active at t1 and t3 and B at t2 gives A, B, A, and the loop
            // exports A twice under the same Id.
            var prescriptions = treatment.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p, v })
                .Where(a => a.v.IsActive)
                .OrderBy(a => a.v.Created)
                .Select(a => a.p).ToList();

            // Carries the previous loop entry's id so that each statement after the first can
            // point back to the one exported before it.
            Guid? previusPrescrtionId = null;
            foreach (var prescription in prescriptions)
            {
                var fhirMedicationStatement = new MedicationStatement();
                fhirMedicationStatement.Meta = new Meta
                {
                    Profile = new List<string>
                    {
                        "http://ehelse.no/fhir/StructureDefinition/sfm-MedicationStatement"
                    }
                };

                fhirMedicationStatement.Id = prescription.Id.ToString();

                // The first statement gets no PartOf. With the list A, B, C, B points to A and C
                // points to B, which links them in version-creation order.
                if (previusPrescrtionId != null)
                {
                    fhirMedicationStatement.PartOf = new List<ResourceReference>
                    {
                        new ResourceReference
                        {
                            Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(previusPrescrtionId.Value.ToString()),
                            Type = ResourceType.MedicationStatement.ToString()
                        }
                    };
                }
                // Updated after PartOf is set, so the link always names the entry before this one,
                // never the current one.
                previusPrescrtionId = prescription.Id;

                // Picks the earliest active version, the same ordering key the list above uses.
                // Later steps read status dates, diagnosis, comment and M1DocumentId from this
                // version.
                var version = prescription.PrescriptionVersionEntities.Where(x => x.IsActive).OrderBy(x => x.Created).FirstOrDefault();

                if (version == null)
                {
                    // An exception here aborts the rest of the treatment. Resources already handed
                    // to the builder for earlier entries stay there.
                    throw new InvalidOperationException($"No active version found for prescription with id: {prescription.Id}");
                }

                Resept m1 = null;
                // Returns null unless a message with this document id exists and has the expected
                // message type; the null-conditional checks below rely on that.
                var prescripionPatientMessage = GetPatientMessageByDocumentId(patientMessages, version.M1DocumentId);
                if (!string.IsNullOrEmpty(prescripionPatientMessage?.RawMessage))
                {
                    m1 = GetResept(prescripionPatientMessage?.RawMessage, rootDocumentConverter);
                }

                // Covers both a missing message and a message whose XML yields no Resept document.
                // Either way the export of this treatment stops.
                if (m1 == null)
                {
                    throw new InvalidOperationException($"M1 document not found: {version.M1DocumentId}");
                }

                // A fresh list replaces anything on the new statement, and the identifiers are
                // added in a fixed order: PLL only when ExternalId is set, then ReseptId, then
                // TreatmentId.
                fhirMedicationStatement.Identifier = new List<Identifier>();

                if (treatment.ExternalId != null)
                {
                    fhirMedicationStatement.Identifier.Add(new Identifier
                    {
                        Use = Identifier.IdentifierUse.Usual,
                        Type = new CodeableConcept(null, null, "PLL"),
                        Value = treatment.ExternalId.Value.ToString()
                    });
                }
                // ReseptRfId is preferred. When it is null, the M1 document id is used instead, so
                // the ReseptId identifier is always present.
                fhirMedicationStatement.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Usual,
                    Type = new CodeableConcept(null, null, "ReseptId"),
                    Value = prescription.ReseptRfId ?? version.M1DocumentId.ToString()
                });
                fhirMedicationStatement.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Usual,
                    Type = new CodeableConcept(null, null, "TreatmentId"),
                    Value = treatment.Id.ToString()
                });

                // The checks run in order and the first match wins. Deleted or discarded gives
                // EnteredInError; not head of its history chain gives Completed; a stop date or
                // stop action time before today gives Stopped; otherwise the status stays Active.
                // A null date makes the lifted < comparison false, so a head-of-chain prescription
                // with no stop dates stays Active.
                var medicationStatementStatus = MedicationStatement.MedicationStatementStatusCodes.Active;
                if (prescription.IsDeleted == true || prescription.IsDiscarded == true)
                    medicationStatementStatus = MedicationStatement.MedicationStatementStatusCodes.EnteredInError;
                else if (!prescription.IsHeadOfHistoryChain)
                    medicationStatementStatus = MedicationStatement.MedicationStatementStatusCodes.Completed;
                else if (version.TreatmentStopDate < DateTime.Today || version.TreatmentStopActionTime < DateTime.Today)
                    medicationStatementStatus = MedicationStatement.MedicationStatementStatusCodes.Stopped;

                fhirMedicationStatement.Status = medicationStatementStatus;

                // A null MedicationType is passed on as a space, so the converter decides what a
                // missing type maps to.
                var medicationType = MedicationTypeConverter.FromChar(prescription.MedicationType ?? ' ');

                // A mixture is exported as its own composed Medication listing ingredients. Every
                // other type references a single medication id in the else branch.
                if (medicationType == MedicationType.Blanding)
                {
                    var composition = m1.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding;
                    // When the M1 has no mixture element, no Medication is created and the
                    // statement's Medication stays unset.
                    if (composition != null)
                    {
                        // A new random GUID is made on every export, so the composed Medication's
                        // id and the statement's reference to it change from run to run.
                        var medicationResourceId = Guid.NewGuid().ToString();
                        fhirMedicationStatement.Medication = new ResourceReference
                        {
                            Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(medicationResourceId),
                            Type = ResourceType.Medication.ToString()
                        };

                        // VersionId uses the "s" format of the M1 FEST update time, a sortable
                        // local date and time without an offset. The same value is stamped on
                        // every Medication and Substance built from this M1.
                        var compositionMedication = new Medication
                        {
                            Meta = new Meta
                            {
                                Profile = new List<string>{ "http://hl7.no/fhir/StructureDefinition/no-basis-Medication" }
                            },
                            Id = medicationResourceId,
                            VersionId = m1.OppdatertFest.ToString("s")
                        };

                        // Ingredient is created here only. The substance and other-ingredient
                        // loops below add to compositionMedication.Ingredient without creating it
                        // first.
                        if (composition.BestanddelLegemiddel != null && composition.BestanddelLegemiddel.Any())
                        {
                            compositionMedication.Ingredient = new List<Medication.IngredientComponent>();
                            foreach (var single in composition.BestanddelLegemiddel)
                            {
                                // A blank medicine id on the component gets a random GUID, so the
                                // ingredient Medication still has an id to be referenced by.
                                var legemiddelId = string.IsNullOrWhiteSpace(single.Legemiddel.Id) ? Guid.NewGuid().ToString() : single.Legemiddel.Id;
                                // The id is passed in so the FEST coding falls back to it when the
                                // component's own id is blank.
                                var legemiddel = CreateMedicationFromLegemiddel(single.Legemiddel, legemiddelId);
                                // CreateMedicationFromLegemiddel does not set Id, so it is
                                // assigned here before the reference below is derived from the
                                // resource.
                                legemiddel.Id = legemiddelId;
                                legemiddel.VersionId = m1.OppdatertFest.ToString("s");

                                // The ingredient points to the component Medication through its
                                // resolve identity, so the reference matches the resource added to
                                // the builder a few lines down. Strength has only a numerator,
                                // taken from MengdeBestanddel.Mengde when its value is present;
                                // otherwise the numerator is left null.
                                var ingredientComponent = new Medication.IngredientComponent
                                {
                                    Item = new ResourceReference
                                    {
                                        Reference = legemiddel.ToResolveIdentity().ToResourceReference().Reference
                                    },
                                    IsActive = true,
                                    Strength = new Ratio
                                    {
                                        Numerator = single.MengdeBestanddel?.Mengde?.V != null
                                            ? new Quantity((decimal) single.MengdeBestanddel.Mengde.V.Value,
                                                single.MengdeBestanddel.Mengde.U, "http://unitsofmeasure.org")
                                            : null

                                    }
                                };

                                // Adds an sfm-adqs extension with a nested boolean flag. The flag
                                // is "ad" or "qs" depending on Utblanding.Adqs.V, and any other
                                // value leaves the extension empty. Adqs.V is read without a null
                                // check, so an Utblanding without Adqs would throw.
                                if (single.Utblanding != null)
                                {
                                    var adqs = new Extension
                                    {
                                        Url = "http://ehelse.no/fhir/StructureDefinition/sfm-adqs"
                                    };

                                    if (single.Utblanding.Adqs.V == "ad")
                                    {
                                        adqs.Extension.Add(new Extension
                                        {
                                            Url = "ad",
                                            Value = new FhirBoolean(true)
                                        });
                                    }

                                    if (single.Utblanding.Adqs.V == "qs")
                                    {
                                        adqs.Extension.Add(new Extension
                                        {
                                            Url = "qs",
                                            Value = new FhirBoolean(true)
                                        });
                                    }

                                    ingredientComponent.Extension.Add(adqs);
                                }

                                compositionMedication.Ingredient.Add(ingredientComponent);

                                // Each component medicine goes into the bundle as its own
                                // Medication next to the composed one.
                                medicationBundleBuilder.AddMedication(legemiddel);
                            }
                        }

                        // Active substances become Substance resources coded in the FEST system
                        // with their own id and name.
                        if (composition.BestanddelVirkestoff != null && composition.BestanddelVirkestoff.Any())
                        {
                            foreach (var single in composition.BestanddelVirkestoff)
                            {
                                // The substance id comes straight from the M1 element, with no
                                // GUID fallback as the medicine components have.
                                var substance = new Substance
                                {
                                    Id = single.Virkestoff.Id,
                                    VersionId = m1.OppdatertFest.ToString("s"),
                                    Identifier = new List<Identifier>
                                    {
                                        new Identifier
                                        {
                                            Use = Identifier.IdentifierUse.Official,
                                            Value = single.Virkestoff.Id,
                                            Type = new CodeableConcept()
                                        }
                                    },
                                    Code = new CodeableConcept
                                    {
                                        Coding = new List<Coding>
                                        {
                                            new Coding("http://ehelse.no/fhir/CodeSystem/FEST", single.Virkestoff.Id, single.Virkestoff.Navn)
                                        }
                                    },
                                    Status = Substance.FHIRSubstanceStatus.Active
                                };

                                // The numerator prefers MengdeBestanddel.Mengde: if Mengde exists
                                // but has no value, the numerator is null and Styrke is not used
                                // for it. Only without Mengde is Styrke.Teller used. The
                                // denominator comes from Styrke whenever Styrke exists. Example:
                                // Mengde absent, Styrke 10 mg over 1 ml gives the ratio 10 mg / 1
                                // ml.
                                compositionMedication.Ingredient.Add(new Medication.IngredientComponent
                                {
                                    Item = new ResourceReference
                                    {
                                        Reference = substance.ToResolveIdentity().ToResourceReference().Reference
                                    },
                                    IsActive = true,
                                    Strength = new Ratio
                                    {
                                        Numerator = single.MengdeBestanddel?.Mengde != null
                                            ? (single.MengdeBestanddel?.Mengde?.V != null
                                                ? new Quantity((decimal) single.MengdeBestanddel.Mengde.V.Value,
                                                    single.MengdeBestanddel.Mengde.U, "http://unitsofmeasure.org")
                                                : null)
                                            : single.Styrke != null
                                                ? new Quantity((decimal) single.Styrke.Teller.V.Value, single.Styrke.Teller.U, "http://unitsofmeasure.org")
                                                : null,

                                        Denominator = single.Styrke != null
                                            ? new Quantity((decimal) single.Styrke.Nevner.V.Value,
                                                single.Styrke.Nevner.U, "http://unitsofmeasure.org")
                                            : null
                                    }
                                });

                                medicationBundleBuilder.AddSubstance(substance);
                            }
                        }

                        // Other ingredients have no FEST id, so nothing is added to the bundle for
                        // them.
                        if (composition.BestanddelAnnet != null && composition.BestanddelAnnet.Any())
                        {
                            foreach (var single in composition.BestanddelAnnet)
                            {

                                compositionMedication.Ingredient.Add(new Medication.IngredientComponent
                                {
                                    Item = new ResourceReference
                                    {
                                        Display = single.NavnFormStyrke
                                    },
                                    IsActive = false,
                                    Strength = new Ratio
                                    {
                                        Numerator = single.MengdeBestanddel?.Mengde?.V != null
                                            ? new Quantity((decimal)single.MengdeBestanddel.Mengde.V.Value, single.MengdeBestanddel.Mengde.U, "http://unitsofmeasure.org")
                                            : null
                                    }
                                });
                            }
                        }

                        // The composed Medication is added only after all ingredients are
                        // attached, and only when the M1 has a mixture element.
                        medicationBundleBuilder.AddMedication(compositionMedication);
                    }
                }
                else
                {
                    string medicationId;

                    // Free-text medicines take their id from the version, while every other type
                    // uses the id of the M1 medicine.
                    if (medicationType == MedicationType.FreeText)
                    {
                        medicationId = version.FreetextMedicationId?.ToString();
                    }
                    else
                    {
                        medicationId = m1.Legemiddel?.Id;
                    }

                    // A blank id from either source falls back to the prescription's stored
                    // MedicationId.
                    if (string.IsNullOrWhiteSpace(medicationId))
                    {
                        medicationId = prescription.MedicationId;
                    }

                    // Reached when all three sources are blank or whitespace.
                    if (string.IsNullOrWhiteSpace(medicationId))
                    {
                        // logText is a by-value parameter, so this text is only visible inside
                        // this call.
                        logText +=
                            $"Skipping prescription - Unknown medication: Type- {medicationType}, PrescriptionId- {prescription.Id}, M1DocumentId- {version.M1DocumentId}";
                        
                        // A prescription with InVib set must have a known medication, so this case
                        // throws instead of skipping.
                        if (version.InVib)
                        {
                            throw new ArgumentException("Unknown medication for InVib prescription.");
                        }
                        // This returns from ExportLIB itself. The current statement is not added
                        // to the builder, and no later entry in the prescription list is exported
                        // either.
                        return;
                    }

                    // The reference and the Medication built below share medicationId, so the
                    // statement points to the resource added to the bundle.
                    fhirMedicationStatement.Medication = new ResourceReference
                    {
                        Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(medicationId),
                        Type = ResourceType.Medication.ToString()
                    };

                    // M1 medicine data is used even for free-text medicines; without it the
                    // Medication is coded by medicationId alone.
                    var medication = CreateMedicationFromLegemiddel(m1.Legemiddel, medicationId);
                    // Set explicitly because CreateMedicationFromLegemiddel does not assign Id.
                    medication.Id = medicationId;
                    medication.VersionId = m1.OppdatertFest.ToString("s");

                    medicationBundleBuilder.AddMedication(medication);
                }

                // Patient references use the same id helper as the other references, so the
                // patient resource elsewhere in the bundle must carry treatment.PatientId as its
                // id.
                fhirMedicationStatement.Subject = new ResourceReference
                {
                    Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(treatment.PatientId.ToString()),
                    Type = ResourceType.Patient.ToString()
                };

                // Both the diagnosis code and its code system must be present; otherwise
                // ReasonCode stays unset.
                if (!string.IsNullOrWhiteSpace(version.DiagnosisV) && !string.IsNullOrWhiteSpace(version.DiagnosisS))
                {
                    // The lookup supplies the display name. When it finds nothing, the code itself
                    // is used as the display, and the system is written as an OID urn.
                    var codedValue = codingSystems.FindDiagnosis(version.DiagnosisV, version.DiagnosisS);

                    fhirMedicationStatement.ReasonCode = new List<CodeableConcept>
                    {
                        new CodeableConcept($"urn:oid:{version.DiagnosisS}", version.DiagnosisV, (codedValue?.DN ?? version.DiagnosisV), null)
                    };
                }

                // Uses the treatment start when it is known, otherwise the version creation time,
                // written as a FHIR dateTime (as the composition's date is).
                fhirMedicationStatement.DateAsserted =
                    new FhirDateTime(version.TreatmentStartDate ?? version.Created).ToString();

                // A Note is always added, even when the version comment is null.
                fhirMedicationStatement.Note = new List<Annotation>
                {
                    new Annotation
                    {
                        TextElement = new Markdown(version.Comment)
                    }
                };

                // A prescriber with both an HPR number and a name gets a new Practitioner with a
                // random GUID id on every statement. Otherwise the linked User account is used,
                // and when neither exists InformationSource stays unset.
                if (!string.IsNullOrWhiteSpace(prescription.PrescriberHpr) &&
                    !string.IsNullOrWhiteSpace(prescription.PrescriberName))
                {
                    var practitionerGuid = Guid.NewGuid();
                    fhirMedicationStatement.InformationSource = new ResourceReference
                    {
                        Reference =
                            FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(practitionerGuid.ToString()),
                        Type = ResourceType.Practitioner.ToString()
                    };

                    // Builds the Practitioner from the HPR number and name under the GUID just
                    // referenced, so the reference and the resource share an id.
                    medicationBundleBuilder.AddPractitioner(practitionerGuid, prescription.PrescriberHpr,
                        prescription.PrescriberName);
                }
                else if (prescription.User != null)
                {
                    fhirMedicationStatement.InformationSource = new ResourceReference
                    {
                        Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(prescription.User.Id.ToString()),
                        Type = ResourceType.Practitioner.ToString()
                    };

                    // The builder receives the user entity and the data context, so it can load
                    // whatever it needs to build the Practitioner under the user's id.
                    medicationBundleBuilder.AddPractitioner(prescription.User, db);
                }

                // Sequence is fixed at 1 because one dosage is exported per statement, and its
                // text is the version's Dssn. The wrapper adds application area, short dose and
                // type of use as coded extras when the M1 has them.
                var dosage = new DosageWrapper(new Dosage
                {
                    Sequence = 1,
                    Text = version.Dssn
                });

                // Set only when Bruksomrade has non-whitespace text.
                if (!string.IsNullOrWhiteSpace(m1.ReseptDokLegemiddel?.Forskrivning?.Bruksomrade))
                {
                    var applicationArea = new ApplicationArea(
                        new Extension {Url = "sfm-application-area"})
                    {
                        Text = m1.ReseptDokLegemiddel.Forskrivning.Bruksomrade
                    };

                    dosage.ApplicationArea = applicationArea;
                }

                if (m1.ReseptDokLegemiddel?.Forskrivning?.Kortdose != null)
                {
                    var shortDose = m1.ReseptDokLegemiddel.Forskrivning.Kortdose;
                    // Kortdose is written as a coding in its OID system, with its own value and
                    // display name.
                    dosage.ShortDose = new Coding("urn:oid:2.16.578.1.12.4.1.1.7478", shortDose.V, shortDose.DN);
                }

                if (m1.ReseptDokLegemiddel?.Forskrivning?.Bruk != null)
                {
                    // The local name shortDose is reused here, but it holds Bruk and feeds
                    // TypeOfUse.
                    var shortDose = m1.ReseptDokLegemiddel.Forskrivning.Bruk;
                    dosage.TypeOfUse = new Coding("urn:oid:2.16.578.1.12.4.1.1.9101", shortDose.V, shortDose.DN);
                }

                // Only the inner Dosage is stored; the wrapper's extras are expected to live on
                // that object.
                fhirMedicationStatement.Dosage = new List<Dosage>
                {
                    dosage.Dosage
                };

                // The wrapper writes the sfm extensions onto fhirMedicationStatement. The
                // statement added at the end is read back through msw.
                var msw = new MedicationStatementWrapper(fhirMedicationStatement);

                // Find the current version
                var currentVersion = prescription.PrescriptionVersionEntities.Where(x => x.M1DocumentId == version.M1DocumentId && x.CurrentState == VibItemStates.InRf.V).OrderBy(x => x.Created).FirstOrDefault();
                // The registration information prefers the earliest version for the same M1
                // document in state InRf. Failing that it takes the earliest one in RecalledRf,
                // and failing both it falls back to the active version chosen above.
                if (currentVersion == null)
                {
                    currentVersion = prescription.PrescriptionVersionEntities.Where(x => x.M1DocumentId == version.M1DocumentId && x.CurrentState == VibItemStates.RecalledRf.V).OrderBy(x => x.Created).FirstOrDefault() ?? version;
                }

                var performer = currentVersion; 

                // Both codings take code and display from the first coding of the
                // SfmPerformerRoles.SignertAv and SfmRegistrationStatus.Godkjent value sets.
                var roleCoding = new Coding("http://ehelse.no/fhir/CodeSystem/sfm-performer-roles", SfmPerformerRoles.SignertAv.Coding.FirstOrDefault().Code, SfmPerformerRoles.SignertAv.Coding.FirstOrDefault().Display);
                var regCoding = new Coding("http://ehelse.no/fhir/CodeSystem/sfm-medicationstatement-registration-status", SfmRegistrationStatus.Godkjent.Coding.FirstOrDefault().Code, SfmRegistrationStatus.Godkjent.Coding.FirstOrDefault().Display);

                // The practitioner comes from UserEntityCreatedBy, while the reference below uses
                // CreatedBy. The two must name the same user for the reference to resolve in the
                // bundle.
                medicationBundleBuilder.AddPractitioner(performer.UserEntityCreatedBy, db);
                // Registration info records the SignertAv role, the creator reference and the
                // creation time of the chosen version.
                msw.AddRegInfo(roleCoding, new ResourceReference(FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(performer.CreatedBy.ToString())), performer.Created);
                // The Godkjent status is set on the first registration entry held by the wrapper.
                msw.RegInfo.FirstOrDefault().Status = regCoding;

                // A question may be written to the pharmacy, the doctor (to the same prescription), or to a different doctor.
                // We don't know which, so we must include all questions here.
                foreach (var prescriptionQuestionEntity in treatment.PrescriptionQuestionEntities)
                {
                    // A new comment extension is built for each question. Questions are read from
                    // the treatment, so every statement in the loop gets the same set.
                    var comment = new Comment(new Extension {Url = "http://ehelse.no/fhir/StructureDefinition/sfm-libitemcomment"});
                    var questionType = CodingSystems.PrescriptionQuestionTypes.FromValue(prescriptionQuestionEntity.Type);
                    
                    // A question is exported only when its type maps to a known value that is also
                    // in PrescriptionQuestionTypesKodeverk.All; others are dropped without a log.
                    if (questionType != null && CodingSystems.PrescriptionQuestionTypesKodeverk.All.Any(x => x.V == questionType.V))
                    {
                        if (questionType != null)
                        {
                            comment.Type = new Coding(CodingSystems.PrescriptionQuestionTypes.Oid, questionType?.V, questionType?.DN);
                        }
                        comment.Merknad = prescriptionQuestionEntity.Comment;
                        comment.Id = prescriptionQuestionEntity.Id.ToString();
                        // The pharmacy name is used when one is set. Otherwise the display name of
                        // the multidose doctor role marks the doctor as the author.
                        comment.RegisteredBy =
                            !string.IsNullOrWhiteSpace(prescriptionQuestionEntity.Pharmacy)
                                ? prescriptionQuestionEntity.Pharmacy
                                : CodingSystems.RoleToPatientM25.MultidoseDoctor.DN;
                        
                        comment.Receiver = prescriptionQuestionEntity.Institution;
                        if (prescriptionQuestionEntity.PrescriptionAnswerEntities != null)
                        {
                            // Only the first answer is exported; any further answers to the same
                            // question are left out.
                            var firstEntity = prescriptionQuestionEntity.PrescriptionAnswerEntities?.FirstOrDefault();
                            if (firstEntity != null)
                            {
                                var answer = new Response(new Extension {Url = "response"}) { Id = firstEntity.Id.ToString() };
                            
                                answer.Answer = firstEntity.Comment;

                                // An unknown answer type leaves Type unset but still exports the
                                // answer text and id.
                                var answerType = CodingSystems.PrescriptionAnswerTypes.FromValue(firstEntity.Type);
                                if (answerType != null)
                                {
                                    answer.Type = new Coding(answerType?.S, answerType?.V, answerType?.DN);
                                }

                                comment.Response = answer;
                            }
                        }

                        msw.AddComment(comment);
                    }
                }

                // Each delivery summary entity becomes one sfm-deliverysummary extension on the
                // statement.
                if (prescription.PrescriptionDeliverySummaryEntities != null)
                {
                    foreach (var deliverySummaryEntity in prescription.PrescriptionDeliverySummaryEntities)
                    {
                        var deliverySummary = new DeliverySummary(new Extension { Url = "http://ehelse.no/fhir/StructureDefinition/sfm-deliverysummary" })
                        {
                            ProductNumber = deliverySummaryEntity.Varenr,
                            ProductName = deliverySummaryEntity.Name,
                        };
                        // Package size is written only when both unit and value are present. A
                        // value without a unit, or a unit without a value, leaves PackageString
                        // unset.
                        if (!string.IsNullOrWhiteSpace(deliverySummaryEntity.PackageSizeUnit) && deliverySummaryEntity.PackageSizeValue != null)
                        {
                            deliverySummary.PackageString = new Quantity(deliverySummaryEntity.PackageSizeValue.Value, deliverySummaryEntity.PackageSizeUnit, "http://unitsofmeasure.org");
                        }
                        deliverySummary.TotalAmount = deliverySummaryEntity.DeliveredPackagesTotal;
                        deliverySummary.LastTotalAmount = deliverySummaryEntity.DeliveredPackagesLast;
                        deliverySummary.LastDeliveryDate = deliverySummaryEntity.TimeOfLastDelivery;

                        msw.AddDeliverySummary(deliverySummary);
                    }
                }

                var genericSubstitution = new GenericSubstitution(new Extension { Url = "http://ehelse.no/fhir/StructureDefinition/sfm-generic-substitution" });

                // Substitution counts as accepted unless the prescriber's BytteresRekvirent value
                // equals the coded true value, so a missing value also gives Accepted true.
                // Example: V equal to CodingSystems.Boolean.True.V gives false; null gives true.
                genericSubstitution.Accepted = m1.ReseptDokLegemiddel?.BytteresRekvirent?.V != CodingSystems.Boolean.True.V;
                // The reason is exported only when substitution is not accepted.
                genericSubstitution.Reason = genericSubstitution.Accepted == true ? null : version.BegrunnelseGeneriskBytte;

                msw.GenericSubstitution = genericSubstitution;

                // A discontinuation extension is added when either stop field is set, even if the
                // status above stayed Active because the date is not before today.
                if ((version.TreatmentStopDate != null) || (version.TreatmentStopActionTime != null))
                {
                    Discontinuation discontinuation = new Discontinuation(new Extension { Url = "http://ehelse.no/fhir/StructureDefinition/sfm-discontinuation" });

                    // The stop date wins over the stop action time when both are set.
                    discontinuation.TimeDate = version.TreatmentStopDate != null ? version.TreatmentStopDate : version.TreatmentStopActionTime;
                    // An unknown or null stop reason falls back to the Other value, so a reason
                    // coding is written whenever a discontinuation is.
                    var reason = CodingSystems.SeponeringReasonM25.FromValue(version.TreatmentStopReason) ?? CodingSystems.SeponeringReasonM25.Other;
                    if (reason != null)
                        discontinuation.Reason = new Coding("urn:oid:2.16.578.1.12.4.1.1.7494", reason.V, reason.DN);
                    discontinuation.Note = version.TreatmentStopComment;
                    msw.Discontinuation = discontinuation;
                }

                // Administration details are added only when the M1 prescription has an
                // AdministreringForskrivning element.
                if (m1.ReseptDokLegemiddel?.Forskrivning?.AdministreringForskrivning != null)
                {
                    var administrationDetails = new AdministrationDetails(new Extension { Url = "http://ehelse.no/fhir/StructureDefinition/sfm-administration" });
                    var administrationInfo = new AdministrationInfo(new Extension { Url = "administrationofmedication" });

                    administrationInfo.AdmSchema = m1.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning.AdmSkjema;
                    // Written as the text of a boolean, so a null AdmEtterSkjema becomes "False".
                    administrationInfo.AdmBySchema = (m1.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning.AdmEtterSkjema == true).ToString();

                    if (m1.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning.AdmVed != null)
                    {
                        // AdmVed and AdmMate use the plain strings "admByWhom" and "admWay" as
                        // their coding system, not an OID.
                        administrationInfo.AdmByWhom = new Coding("admByWhom", m1.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning.AdmVed.V, m1.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning.AdmVed.DN);
                    }
                    if (m1.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning.AdmMate != null)
                    {
                        administrationInfo.AdmWay = new Coding("admWay", m1.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning.AdmMate.V, m1.ReseptDokLegemiddel.Forskrivning.AdministreringForskrivning.AdmMate.DN);
                    }

                    administrationDetails.AdministrationInfo = administrationInfo;
                    msw.AdministrationDetails = administrationDetails;
                }

                // Collects the M1 prescription fields into the sfm-reseptamendment extension.
                // ExportFIB builds the same extension, except that it reads from
                // ReseptDokHandelsvare.
                var reseptAmendment = new ReseptAmendment(new Extension {Url = "http://ehelse.no/fhir/StructureDefinition/sfm-reseptamendment" });

                // The dates, flags and names are copied from the M1 root as they are, with no
                // conversion.
                reseptAmendment.ReseptDate = m1.Forskrivningsdato;
                reseptAmendment.ExpirationDate = m1.Utloper;
                reseptAmendment.FestUpdate = m1.OppdatertFest;
                reseptAmendment.Conscription = m1.Vernepliktig;
                reseptAmendment.HelfoApplication = m1.SoktIndividRefusjon;
                reseptAmendment.FreeCard = m1.Frikort;
                reseptAmendment.GuardianTransparencyReservation = m1.Vergeinnsynsreservasjon;
                reseptAmendment.OwnPractice = m1.TilEgenPraksis;
                reseptAmendment.InDoctorsName = m1.RekvLegensNavn;
                reseptAmendment.ReferenceNumber = m1.RefNr;
                if (m1.Spesialitet != null)
                {
                    reseptAmendment.Speciality = new Coding("urn:oid:2.16.578.1.12.4.1.1.7426", m1.Spesialitet.V, m1.Spesialitet.DN);
                }
                // Dispatch details are added only when the M1 has EkspAnm. The method and the
                // address inside it are each optional.
                if (m1.EkspAnm != null)
                {
                    var dispatchRequest = new DispatchRequest(new Extension { Url = "dispatchrequest" });

                    dispatchRequest.Condition = m1.EkspAnm.Vilkar;
                    dispatchRequest.Organization = m1.EkspAnm.Utleverer;
                    dispatchRequest.ContactPerson = m1.EkspAnm.Kontaktperson;
                    dispatchRequest.OrgNumber = m1.EkspAnm.OrgNrUtleverer;
                    dispatchRequest.OrgName = m1.EkspAnm.UtlevererNavn;
                    dispatchRequest.Note = m1.EkspAnm.Merknad;

                    // A dispatch method is added only when its value has non-whitespace text.
                    if (m1.EkspAnm.MetodeEkspedering != null && !string.IsNullOrWhiteSpace(m1.EkspAnm.MetodeEkspedering.V))
                    {
                        dispatchRequest.AddRequestMethod(m1.EkspAnm.MetodeEkspedering.V,
                            m1.EkspAnm.MetodeEkspedering.DN);
                    }

                    // Only city, country code value, postal code and street text are mapped; the
                    // street goes into Address.Text.
                    if (m1.EkspAnm.Adresse != null)
                    {
                        Address address = new Address();
                        address.City = m1.EkspAnm.Adresse.City;
                        address.Country = m1.EkspAnm.Adresse.Country?.V;
                        address.PostalCode = m1.EkspAnm.Adresse.PostalCode;
                        address.Text = m1.EkspAnm.Adresse.StreetAdr;

                        dispatchRequest.Address = address;
                    }

                    reseptAmendment.DispatchRequest = dispatchRequest;
                }

                reseptAmendment.EarliestDispense = m1.TidligsteUtlevering;
                reseptAmendment.DischargedHospital = m1.UtskrevetSykehus;
                reseptAmendment.LockedResept = m1.LastResept;

                // The item group, reimbursement paragraph and reimbursement code are each written
                // only when present in ReseptDokLegemiddel.
                if (m1.ReseptDokLegemiddel?.Varegruppekode != null)
                {
                    var cs = m1.ReseptDokLegemiddel.Varegruppekode;
                    reseptAmendment.ItemGroup = new Coding("urn:oid:2.16.578.1.12.4.1.1.7402", cs.V, cs.DN);
                }

                reseptAmendment.NumberOfPackages = m1.ReseptDokLegemiddel?.Antall;

                if (m1.ReseptDokLegemiddel?.RefHjemmel != null)
                {
                    var cv = m1.ReseptDokLegemiddel?.RefHjemmel;
                    reseptAmendment.ReimbursementParagraph = new Coding(
                        "urn:oid:2.16.578.1.12.4.1.1.7427",
                        cv.V, cv.DN);
                }

                if (m1.ReseptDokLegemiddel?.RefKode != null)
                {
                    var cv = m1.ReseptDokLegemiddel.RefKode;
                    // The reimbursement code carries its own code system, and it is written only
                    // when that system is not blank, because the system becomes the OID urn.
                    if (!string.IsNullOrWhiteSpace(cv?.S))
                    {
                        reseptAmendment.ReimbursementCode = new Coding(
                            $"urn:oid:{cv.S}",
                            cv.V, cv.DN);
                    }
                }

                reseptAmendment.MedicationManagement = m1.ReseptDokLegemiddel?.KomLegemdlAdm;
                reseptAmendment.Reit = m1.ReseptDokLegemiddel?.Reiterasjon;

                // The amount needs both Mengde and its value. The unit comes from the same
                // element, and the system is UCUM.
                if (m1.ReseptDokLegemiddel?.Mengde != null && m1.ReseptDokLegemiddel.Mengde.V != null)
                {
                    reseptAmendment.Amount = new Quantity(
                        (decimal) m1.ReseptDokLegemiddel.Mengde.V.Value,
                        m1.ReseptDokLegemiddel.Mengde.U,
                        "http://unitsofmeasure.org");
                }

                reseptAmendment.Dssn = m1.ReseptDokLegemiddel?.Forskrivning?.DosVeiledEnkel;

                // RfStatus combines the version's prescription status, the latest SLV application
                // state and the recall details.
                var rfStatus = new RfStatus(new Extension { Url = "rfstatus" });

                // An unknown status value leaves Status unset. The recall check below then also
                // finds no match.
                var reseptStatus = CodingSystems.ReseptStatus.FromValue(version.ReseptStatus);
                if (reseptStatus != null)
                {
                    rfStatus.Status = new Coding("urn:oid:2.16.578.1.12.4.1.1.7408", reseptStatus.V, reseptStatus.DN);
                }

                // Only the most recent SLV status entry by Created is exported; a null collection
                // skips the SLV fields.
                var slvApplication = prescription.PrescriptionSlvStatusEntities?.OrderByDescending(x => x.Created).FirstOrDefault();
                if (slvApplication != null)
                {
                    rfStatus.SentSlvDate = slvApplication.SlvApplicationStatusDate;

                    var statusSlv = CodingSystems.StatusSoknadSlv.FromValue(slvApplication.SlvApplicationStatus);
                    if (statusSlv != null)
                    {
                        rfStatus.StatusSlvApplication = new Coding("urn:oid:2.16.578.1.12.4.1.1.7436", statusSlv.V, statusSlv.DN);
                    }
                }

                // RecallStatus is written only while the prescription is UnderEkspedering, and a
                // null NotRecalledInRf becomes false.
                if (reseptStatus?.V == CodingSystems.ReseptStatus.UnderEkspedering.V)
                {
                    rfStatus.RecallStatus = version.NotRecalledInRf ?? false;
                }

                if (version.RecallReason != null)
                {
                    // The stored recall reason is first mapped to a code value and then looked up
                    // in Arsak. A reason without a match leaves RecallReason unset.
                    var recallReason = CodingSystems.Arsak.FromValue(
                        RecallReasonConverter.KodeverkValue(
                            version.RecallReason));
                    if (recallReason != null)
                    {
                        rfStatus.RecallReason = new Coding("urn:oid:2.16.578.1.12.4.1.1.7500", recallReason.V, recallReason.DN);
                    }
                }

                reseptAmendment.RfStatus = rfStatus;

                reseptAmendment.Note = m1.ReseptDokLegemiddel?.Merknad;

                // SLV application fields are exported only for a medicine flagged
                // LegemiddelUtenMt.
                if (m1.ReseptDokLegemiddel?.LegemiddelUtenMt != null)
                {
                    var slvApplication1 = new SlvApplication(new Extension {Url = "slvApplication"});
                    slvApplication1.Reason = m1.ReseptDokLegemiddel.LegemiddelUtenMt.Begrunnelse;
                    slvApplication1.Manufacturer = m1.ReseptDokLegemiddel?.LegemiddelUtenMt.Produsent;
                    slvApplication1.DirectApplication = m1.ReseptDokLegemiddel.LegemiddelUtenMt.DirektesoknadSlv;

                    reseptAmendment.SlvApplication = slvApplication1;
                }

                // ReseptInfo is assigned before EreseptDosings is filled in below, on the same
                // reseptAmendment object.
                msw.ReseptInfo = reseptAmendment;

                // Structured dosing is built only when the M1 has at least one Dosering entry.
                if (m1.ReseptDokLegemiddel?.Forskrivning?.Dosering != null && m1.ReseptDokLegemiddel.Forskrivning.Dosering.Any())
                {
                    reseptAmendment.EreseptDosings = CreateDosing(m1.ReseptDokLegemiddel.Forskrivning.Dosering);
                }

                // The statement goes to the builder only after all wrapper changes, which is the
                // last step for this entry.
                medicationBundleBuilder.AddMedicationStatement(msw.MedicationStatement);
            }
        }

        /// <summary>
        /// Builds a Medication coded in the FEST system with an optional ATC coding and form, plus
        /// package-size extensions for packaged medicines. It leaves Id and VersionId for the
        /// caller to set. A null legemiddel still gives a Medication coded with medicationId and no
        /// display.
        /// </summary>
        private static Medication CreateMedicationFromLegemiddel(ILegemiddel legemiddel, string medicationId)
        {
            var medication = new Medication
            {
                Meta = new Meta
                {
                    Profile = new List<string>
                    {
                        "http://hl7.no/fhir/StructureDefinition/no-basis-Medication"
                    }
                }
            };

            // The element's own id wins. Example: a blank or null Id with medicationId "X" gives
            // the FEST code "X".
            var legemiddelId = !string.IsNullOrWhiteSpace(legemiddel?.Id) ? legemiddel.Id : medicationId;
            
            // Package information exists only on the Legemiddelpakning subtype. Other medicine
            // types get no pakningsinfoResept extensions.
            if (legemiddel is Legemiddelpakning legemiddelpakning)
            {
                if (legemiddelpakning.PakningsinfoResept != null && legemiddelpakning.PakningsinfoResept.Count > 0)
                {
                    foreach (var single in legemiddelpakning.PakningsinfoResept)
                    {
                        // Each package entry becomes one nested extension with the package size
                        // and, when present, the package unit.
                        var extension = new Extension();
                        extension.AddStringExtension("pakningsstr",
                            single.Pakningsstr);
                        if (single.EnhetPakning?.V != null)
                        {
                            extension.AddStringExtension("enhetPakning",
                                single.EnhetPakning.V);
                        }

                        medication.AddExtension("pakningsinfoResept", extension);
                    }
                }
            }

            // The FEST coding always comes first, and the ATC coding is appended after it when
            // present.
            medication.Code = new CodeableConcept
            {
                Coding = new List<Coding>
                {
                    new Coding("http://ehelse.no/fhir/CodeSystem/FEST", legemiddelId, legemiddel?.NavnFormStyrke)
                }
            };

            if (!string.IsNullOrWhiteSpace(legemiddel?.Atc))
            {
                medication.Code.Coding.Add(new Coding("http://www.whocc.no/atc", legemiddel.Atc));
            }

            if (legemiddel?.LegemiddelformKort != null)
            {
                // The form is written with the M1 value, display name and original text under its
                // OID system.
                medication.Form = new CodeableConcept(
                    "urn:oid:2.16.578.1.12.4.1.1.7448",
                    legemiddel.LegemiddelformKort.V,
                    legemiddel.LegemiddelformKort.DN, 
                    legemiddel.LegemiddelformKort.OT);
            }

            return medication;
        }

        /// <summary>
        /// Maps each M1 Dosering to one EreseptDosing in input order. An empty list gives an empty
        /// result.
        /// </summary>
        private static List<EreseptDosing> CreateDosing(IList<Dosering> dosings)
        {
            var ret = new List<EreseptDosing>();

            foreach (var item in dosings)
            {
                var erDosing = new EreseptDosing(new Extension{Url = "ereseptdosing"});
                // Start and end are converted only when present; otherwise they stay null.
                erDosing.StartTime = item.Starttidspunkt?.ToDateTime();
                erDosing.EndTime = item.Sluttidspunkt?.ToDateTime();

                if (item.Doseringsregel != null)
                {
                    // The dosing rule's DoseBasedOn coding uses an empty system string and is null
                    // when DoseresEtter is absent.
                    var cv = item.Doseringsregel?.DoseresEtter;
                    erDosing.DosingRule = new DosingRule(new Extension { Url = "dosingrule" })
                    {
                        DoseText = item.Doseringsregel.Merknad,
                        DoseBasedOn = cv == null ? null : new Coding("", cv.V, cv.DN)
                    };
                }

                // Each fixed-time dose becomes one repeating-dosage entry added to this dosing.
                if (item.DoseFastTidspunkt != null)
                {
                    foreach (var fastTime in item.DoseFastTidspunkt)
                    {
                        var doseRepeatingElement = Create(fastTime);

                        erDosing.AddDosageRepeating(doseRepeatingElement);
                    }
                }

                ret.Add(erDosing);
            }

            return ret;
        }

        /// <summary>
        /// Maps one fixed-time dose to a DosageRepeating extension. Each part is set only when its
        /// M1 element is present: amount, interval, infusion speed, time range and dosing sequence.
        /// </summary>
        private static DosageRepeating Create(DoseFastTidspunkt value)
        {
            DosageRepeating ret = new DosageRepeating(new Extension { Url = "repeatingdosage" });

            if (value != null)
            {
                // An amount is written only when Mengde has a value, in UCUM with the M1 unit.
                if (value.Mengde != null && value.Mengde.V.HasValue)
                {
                    ret.Amount = new Quantity((decimal)value.Mengde.V.Value, value.Mengde.U, "http://unitsofmeasure.org");
                }
            }

            if (value.Intervall != null)
            {
                // The interval is written as a coding with an empty system, the numeric value as
                // text for the code and the unit as display. Example: V 8 with U "h" gives code
                // "8" and display "h".
                ret.Interval = new Coding(String.Empty, value.Intervall.V.ToString(), value.Intervall.U);
            }

            if (value.Infusjonshastighet != null)
            {
                var infusionSpeedextension = new InfusionSpeed(new Extension { Url = "infusionspeed" });
                var infusjon = value.Infusjonshastighet;
                // The volume value goes through Convert.ToDecimal, and the time unit is stored as
                // a coding with an empty system.
                infusionSpeedextension.Volume = new Quantity(Convert.ToDecimal(infusjon.Volum.V), infusjon.Volum.U, "http://unitsofmeasure.org");
                infusionSpeedextension.TimeUnit = new Coding(String.Empty, infusjon.Tidsenhet.V, infusjon.Tidsenhet.DN);
                ret.InfusionSpeed = infusionSpeedextension;
            }

            // The clock time and the exactness flag are copied whether or not they are set.
            ret.Time = value.Klokkeslett;

            if (value.Tidsomrade != null)
            {
                ret.TimeRange = new Coding(String.Empty, value.Tidsomrade.V, value.Tidsomrade.DN);
            }

            ret.Accurate = value.GisEksakt;

            if (value.FastDose != null)
            {
                // Days on and days off are copied as they are. Fixed weekdays are added one coding
                // each, with an empty system.
                var dosingSequenceExtension = new DosingSequence(new Extension { Url = "dosingsequence" })
                                                  {
                                                      DaysOn = value.FastDose.DagerPa,
                                                      DaysOff = value.FastDose.DagerAv
                                                  };

                if (value.FastDose.FasteUkedager != null)
                {
                    foreach (var item in value.FastDose.FasteUkedager)
                    {
                        dosingSequenceExtension.AddWeekDays(new Coding(String.Empty, item.V, item.DN));
                    }
                }

                ret.DosingSequence = dosingSequenceExtension;
            }


            return ret;
        }

        /// <summary>
        /// Builds one nutrition MedicationStatement per entry of the same version-ordered list that
        /// ExportLIB uses. Each statement references a nutrition Medication identified by the
        /// product group value. It does not add questions, delivery summaries or the resept
        /// amendment extension, and it sends the result through AddNibPrescription.
        /// </summary>
        private static void ExportNIB(TreatmentEntity treatment, TwoIdList<ExportPatientMessage> patientMessages, FmDataContext db, IRootDocumentConverter rootDocumentConverter, IMedicationBundleBuilder medicationBundleBuilder)
        {
            // As in ExportLIB, a prescription with several active versions appears once per
            // version.
            var prescriptions = treatment.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p, v })
                .Where(a => a.v.IsActive)
                .OrderBy(a => a.v.Created)
                .Select(a => a.p).ToList();

            Guid? previusPrescrtionId = null;
            foreach (var prescription in prescriptions)
            {
                // Still a MedicationStatement, and it is marked as a nutrition statement only
                // through its Meta profile.
                MedicationStatement fhirNutritionStatement = new MedicationStatement();
                fhirNutritionStatement.Meta = new Meta
                {
                    Profile = new List<string>
                    {
                        "http://ehelse.no/fhir/StructureDefinition/sfm-NutritionStatement"
                    }
                };

                fhirNutritionStatement.Id = prescription.Id.ToString();

                // PartOf chains each statement to the previous list entry, as in ExportLIB.
                if (previusPrescrtionId != null)
                {
                    fhirNutritionStatement.PartOf = new List<ResourceReference>
                    {
                        new ResourceReference
                        {
                            Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(previusPrescrtionId.Value.ToString()),
                            Type = ResourceType.MedicationStatement.ToString()
                        }
                    };
                }
                previusPrescrtionId = prescription.Id;

                var version = prescription.PrescriptionVersionEntities.Where(x => x.IsActive).OrderBy(x => x.Created).FirstOrDefault();

                if (version == null)
                {
                    throw new InvalidOperationException($"No active version found for prescription with id: {prescription.Id}");
                }

                Resept m1 = null;
                var prescripionPatientMessage = GetPatientMessageByDocumentId(patientMessages, version.M1DocumentId);
                if (!string.IsNullOrEmpty(prescripionPatientMessage?.RawMessage))
                {
                    m1 = GetResept(prescripionPatientMessage?.RawMessage, rootDocumentConverter);
                }

                if (m1 == null)
                {
                    throw new InvalidOperationException($"M1 document not found: {version.M1DocumentId}");
                }

                fhirNutritionStatement.Subject = new ResourceReference
                {
                    Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(treatment.PatientId.ToString()),
                    Type = ResourceType.Patient.ToString()
                };

                // Same status rules as ExportLIB: EnteredInError first, then Completed for
                // non-head prescriptions, then Stopped for past stop dates, else Active.
                var medicationStatementStatus = MedicationStatement.MedicationStatementStatusCodes.Active;
                if (prescription.IsDeleted == true || prescription.IsDiscarded == true)
                    medicationStatementStatus = MedicationStatement.MedicationStatementStatusCodes.EnteredInError;
                else if (!prescription.IsHeadOfHistoryChain)
                    medicationStatementStatus = MedicationStatement.MedicationStatementStatusCodes.Completed;
                else if (version.TreatmentStopDate < DateTime.Today || version.TreatmentStopActionTime < DateTime.Today)
                    medicationStatementStatus = MedicationStatement.MedicationStatementStatusCodes.Stopped;

                fhirNutritionStatement.Status = medicationStatementStatus;

                // The statement's VersionId is the FEST update time of the M1 in "s" format.
                fhirNutritionStatement.VersionId = m1.OppdatertFest.ToString("s");

                if (treatment.ExternalId != null)
                {
                    fhirNutritionStatement.Identifier.Add(new Identifier
                    {
                        Use = Identifier.IdentifierUse.Usual,
                        Type = new CodeableConcept(null, null, "PLL"),
                        Value = treatment.ExternalId.Value.ToString()
                    });

                }

                fhirNutritionStatement.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Usual,
                    Type = new CodeableConcept(null, null, "ReseptId"),
                    Value = prescription.ReseptRfId ?? version.M1DocumentId.ToString()
                });

                fhirNutritionStatement.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Usual,
                    Type = new CodeableConcept(null, null, "TreatmentId"),
                    Value = treatment.Id.ToString()
                });

                // Starts as a random GUID and is replaced by the product group value when that
                // value is not blank. Without a product group, the reference changes from run to
                // run.
                var medicationId = Guid.NewGuid().ToString();

                if (!string.IsNullOrWhiteSpace(m1.ReseptDokHandelsvare?.ProdGruppe?.V))
                {
                    medicationId = m1.ReseptDokHandelsvare.ProdGruppe.V;
                }

                fhirNutritionStatement.Medication = new ResourceReference
                {
                    Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(medicationId),
                    Type = ResourceType.Medication.ToString()
                };

                // The nutrition Medication uses the same id as the reference above, so the two
                // match in the bundle.
                var nutrition = new Medication
                {
                    Meta = new Meta()
                    {
                        Profile = new List<string>() { "http://ehelse.no/fhir/StructureDefinition/sfm-Nutrition" }
                    },
                    Id = medicationId,
                    VersionId = m1.OppdatertFest.ToString("s")
                };

                // The nutrition Medication is added to the builder only when the M1 has
                // ReseptDokHandelsvare. Without it, the statement still references medicationId.
                if (m1.ReseptDokHandelsvare != null)
                {
                    if (m1.ReseptDokHandelsvare?.ProdGruppe != null)
                    {
                        nutrition.Code = new CodeableConcept
                        {
                            Coding = new List<Coding>
                            {
                                new Coding("http://ehelse.no/varenummer", m1.ReseptDokHandelsvare.ProdGruppe.V, m1.ReseptDokHandelsvare.ProdGruppe.DN)
                            }
                        };
                    }
                    // The form is always set to this fixed coded value, whatever the product.
                    nutrition.Form = new CodeableConcept("urn:oid:2.16.578.1.12.4.1.1.7448", "173", "(ikke angitt)");

                    medicationBundleBuilder.AddMedication(nutrition);
                }

                fhirNutritionStatement.Subject = new ResourceReference
                {
                    Reference = FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(treatment.PatientId.ToString()),
                    Type = ResourceType.Patient.ToString()
                };

                // Unlike ExportLIB, no diagnosis lookup is done, so the coding has no display
                // text.
                if (!string.IsNullOrWhiteSpace(version.DiagnosisV) && !string.IsNullOrWhiteSpace(version.DiagnosisS))
                {
                    fhirNutritionStatement.ReasonCode = new List<CodeableConcept>
                    {
                        new CodeableConcept($"urn:oid:" + version.DiagnosisS, version.DiagnosisV, null)
                    };
                }

                fhirNutritionStatement.DateAsserted =
                    new FhirDateTime(version.TreatmentStartDate ?? version.Created).ToString();

                // Only the linked User account is used as information source; HPR number and name
                // are not read here.
                if (prescription.User != null)
                {
                    fhirNutritionStatement.InformationSource = new ResourceReference
                    {
                        Reference =
                            FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(prescription.User.Id.ToString()),
                        Type = ResourceType.Practitioner.ToString()
                    };

                    medicationBundleBuilder.AddPractitioner(prescription.User, db);
                }

                // The dosage text is the version comment, not Dssn, and the usage guidance from
                // ReseptDokHandelsvare becomes the patient instruction.
                var dosage = new Dosage
                {
                    Sequence = 1,
                    Text = version.Comment,
                    PatientInstruction = m1.ReseptDokHandelsvare?.Bruksveiledning
                };

                fhirNutritionStatement.Dosage = new List<Dosage>
                {
                    dosage
                };

                var wrapper = new MedicationStatementWrapper(fhirNutritionStatement);

                // The wrapper adds no extensions here, so the statement goes to the builder as
                // built above.
                medicationBundleBuilder.AddNibPrescription(wrapper.MedicationStatement);
            }
        }

        /// <summary>
        /// Builds one Basic resource per entry of the version-ordered prescription list. It carries
        /// the resept amendment extension, the product group, the identifiers, the patient, the
        /// creation date and the author, and it is sent through AddFibPrescription.
        /// </summary>
        private static void ExportFIB(TreatmentEntity treatment, TwoIdList<ExportPatientMessage> patientMessages, FmDataContext db, IRootDocumentConverter rootDocumentConverter, IMedicationBundleBuilder medicationBundleBuilder)
        {
            // Duplicates per active version arise here as in the other paths, each with the same
            // Basic Id.
            var prescriptions = treatment.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p, v })
                .Where(a => a.v.IsActive)
                .OrderBy(a => a.v.Created)
                .Select(a => a.p).ToList();

            // No PartOf chain is built on this path, so the entries are not linked to each other.
            foreach (var prescription in prescriptions)
            {
                var fhirBandagePrescription = new Basic();
                fhirBandagePrescription.Meta = new Meta
                {
                    Profile = new List<string>
                    {
                        "http://ehelse.no/fhir/StructureDefinition/sfm-BandaPrescription"
                    }
                };

                fhirBandagePrescription.Id = prescription.Id.ToString();

                var version = prescription.PrescriptionVersionEntities.Where(x => x.IsActive).OrderBy(x => x.Created).FirstOrDefault();

                if (version == null)
                {
                    throw new InvalidOperationException($"No active version found for prescription with id: {prescription.Id}");
                }

                Resept m1 = null;
                var prescripionPatientMessage = GetPatientMessageByDocumentId(patientMessages, version.M1DocumentId);
                if (!string.IsNullOrEmpty(prescripionPatientMessage?.RawMessage))
                {
                    m1 = GetResept(prescripionPatientMessage?.RawMessage, rootDocumentConverter);
                }

                if (m1 == null)
                {
                    throw new InvalidOperationException($"M1 document not found: {version.M1DocumentId}");
                }

                // Same field mapping as in ExportLIB, but the item group, package count,
                // reimbursement paragraph, Dssn and note come from ReseptDokHandelsvare. It has no
                // reimbursement code, SLV application or dosing part.
                var reseptAmendment = new ReseptAmendment(new Extension { Url = "http://ehelse.no/fhir/StructureDefinition/sfm-reseptamendment" });

                reseptAmendment.ReseptDate = m1.Forskrivningsdato;
                reseptAmendment.ExpirationDate = m1.Utloper;
                reseptAmendment.FestUpdate = m1.OppdatertFest;
                reseptAmendment.Conscription = m1.Vernepliktig;
                reseptAmendment.HelfoApplication = m1.SoktIndividRefusjon;
                reseptAmendment.FreeCard = m1.Frikort;
                reseptAmendment.GuardianTransparencyReservation = m1.Vergeinnsynsreservasjon;
                reseptAmendment.OwnPractice = m1.TilEgenPraksis;
                reseptAmendment.InDoctorsName = m1.RekvLegensNavn;
                reseptAmendment.ReferenceNumber = m1.RefNr;
                if (m1.Spesialitet != null)
                {
                    reseptAmendment.Speciality = new Coding("urn:oid:2.16.578.1.12.4.1.1.7426", m1.Spesialitet.V, m1.Spesialitet.DN);
                }
                if (m1.EkspAnm != null)
                {
                    var dispatchRequest = new DispatchRequest(new Extension { Url = "dispatchrequest"});

                    dispatchRequest.Condition = m1.EkspAnm.Vilkar;
                    dispatchRequest.Organization = m1.EkspAnm.Utleverer;
                    dispatchRequest.ContactPerson = m1.EkspAnm.Kontaktperson;
                    dispatchRequest.OrgNumber = m1.EkspAnm.OrgNrUtleverer;
                    dispatchRequest.OrgName = m1.EkspAnm.UtlevererNavn;
                    dispatchRequest.Note = m1.EkspAnm.Merknad;

                    if (m1.EkspAnm.MetodeEkspedering != null && !string.IsNullOrWhiteSpace(m1.EkspAnm.MetodeEkspedering.V))
                    {
                        dispatchRequest.AddRequestMethod(m1.EkspAnm.MetodeEkspedering.V,
                            m1.EkspAnm.MetodeEkspedering.DN);
                    }

                    if (m1.EkspAnm.Adresse != null)
                    {
                        Address address = new Address();
                        address.City = m1.EkspAnm.Adresse.City;
                        address.Country = m1.EkspAnm.Adresse.Country?.V;
                        address.PostalCode = m1.EkspAnm.Adresse.PostalCode;
                        address.Text = m1.EkspAnm.Adresse.StreetAdr;

                        dispatchRequest.Address = address;
                    }
                    reseptAmendment.DispatchRequest = dispatchRequest;
                }

                reseptAmendment.EarliestDispense = m1.TidligsteUtlevering;
                reseptAmendment.DischargedHospital = m1.UtskrevetSykehus;
                reseptAmendment.LockedResept = m1.LastResept;

                if (m1.ReseptDokHandelsvare?.Varegruppekode != null)
                {
                    var cs = m1.ReseptDokHandelsvare.Varegruppekode;
                    reseptAmendment.ItemGroup = new Coding("urn:oid:2.16.578.1.12.4.1.1.7402", cs.V, cs.DN);
                }

                reseptAmendment.NumberOfPackages = m1.ReseptDokHandelsvare?.Antall;

                if (m1.ReseptDokHandelsvare?.RefHjemmel != null)
                {
                    var cv = m1.ReseptDokHandelsvare?.RefHjemmel;
                    reseptAmendment.ReimbursementParagraph = new Coding(
                        "urn:oid:2.16.578.1.12.4.1.1.7427",
                        cv.V, cv.DN);
                }

                // Dssn is taken from the usage guidance text here, not from a dosing instruction.
                reseptAmendment.Dssn = m1.ReseptDokHandelsvare?.Bruksveiledning;

                var rfStatus = new RfStatus(new Extension { Url = "rfstatus" });

                var reseptStatus = CodingSystems.ReseptStatus.FromValue(version.ReseptStatus);
                if (reseptStatus != null)
                {
                    rfStatus.Status = new Coding("urn:oid:2.16.578.1.12.4.1.1.7408", reseptStatus.V, reseptStatus.DN);
                }

                var slvApplication = prescription.PrescriptionSlvStatusEntities?.OrderByDescending(x => x.Created).FirstOrDefault();
                if (slvApplication != null)
                {
                    rfStatus.SentSlvDate = slvApplication.SlvApplicationStatusDate;

                    var statusSlv = CodingSystems.StatusSoknadSlv.FromValue(slvApplication.SlvApplicationStatus);
                    if (statusSlv != null)
                    {
                        rfStatus.StatusSlvApplication = new Coding("urn:oid:2.16.578.1.12.4.1.1.7436", statusSlv.V, statusSlv.DN);
                    }
                }

                if (reseptStatus?.V == CodingSystems.ReseptStatus.UnderEkspedering.V)
                {
                    rfStatus.RecallStatus = version.NotRecalledInRf ?? false;
                }

                if (version.RecallReason != null)
                {
                    var recallReason = CodingSystems.Arsak.FromValue(RecallReasonConverter.KodeverkValue(version.RecallReason));
                    if (recallReason != null)
                    {
                        rfStatus.RecallReason = new Coding("urn:oid:2.16.578.1.12.4.1.1.7500", recallReason.V, recallReason.DN);
                    }
                }

                reseptAmendment.RfStatus = rfStatus;

                reseptAmendment.Note = m1.ReseptDokHandelsvare?.Merknad;

                // Basic has no wrapper, so the amendment's Extension is added to the resource
                // directly.
                fhirBandagePrescription.Extension.Add(reseptAmendment.Extension);

                if (m1.ReseptDokHandelsvare != null)
                {
                    var cv = m1.ReseptDokHandelsvare.ProdGruppe;
                    // Product group value and display are passed on when ReseptDokHandelsvare
                    // exists, and each may be null.
                    fhirBandagePrescription.ConsumableReseptInfo(cv?.V, cv?.DN, null);
                }

                // Identifiers follow the same order and sources as the other paths: PLL when
                // ExternalId is set, then ReseptId, then TreatmentId.
                if (treatment.ExternalId != null)
                {
                    fhirBandagePrescription.Identifier.Add(new Identifier
                    {
                        Use = Identifier.IdentifierUse.Usual,
                        Type = new CodeableConcept(null, null, "PLL"),
                        Value = treatment.ExternalId.Value.ToString()
                    });
                }

                fhirBandagePrescription.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Usual,
                    Type = new CodeableConcept(null, null, "ReseptId"),
                    Value = prescription.ReseptRfId ?? version.M1DocumentId.ToString()
                });

                fhirBandagePrescription.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Usual,
                    Type = new CodeableConcept(null, null, "TreatmentId"),
                    Value = treatment.Id.ToString()
                });

                // The resource code is always the Other item group, not the prescription's own
                // item group.
                fhirBandagePrescription.Code = new CodeableConcept("urn:oid:2.16.578.1.12.4.1.1.7402", CodingSystems.Varegruppe.Other.V, CodingSystems.Varegruppe.Other.DN);

                fhirBandagePrescription.Subject = new ResourceReference
                {
                    Reference =
                        FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(treatment.PatientId.ToString()),
                    Type = ResourceType.Patient.ToString()
                };

                // Uses the treatment start date when set, else the version creation time,
                // converted with ToFhirDate.
                fhirBandagePrescription.Created = (version.TreatmentStartDate ?? version.Created).ToFhirDate();

                // Author is set only from the linked User; without one the Basic has no author and
                // no practitioner is added.
                if (prescription.User != null)
                {
                    fhirBandagePrescription.Author = new ResourceReference
                    {
                        Reference =
                            FhirCodeSystemsIds.UniformResourceNameUniqueIdentifierWihtId(prescription.User.Id.ToString()),
                        Type = ResourceType.Practitioner.ToString()
                    };
                    medicationBundleBuilder.AddPractitioner(prescription.User, db);
                }

                medicationBundleBuilder.AddFibPrescription(fhirBandagePrescription);
            }
        }

        /// <summary>
        /// Looks up the stored message for a version's document id. A null id, an id not in the
        /// list, or a message whose type is not "ERM1" all give null.
        /// </summary>
        private static ExportPatientMessage GetPatientMessageByDocumentId(TwoIdList<ExportPatientMessage> patientMessages, Guid? currentM1DocId)
        {
            ExportPatientMessage foundByVersionDocId = null;
            // ContainsDocId is checked first, so LookupDocId is only called for ids the list
            // holds.
            if (currentM1DocId != null && patientMessages.ContainsDocId(currentM1DocId.Value))
            {
                var patientMessage = patientMessages.LookupDocId(currentM1DocId.Value);
                if (patientMessage.MessageType == "ERM1")
                {
                    foundByVersionDocId = patientMessage;
                }
            }

            return foundByVersionDocId;
        }

        /// <summary>
        /// Parses a raw message into the Resept it contains, or returns null for an empty string or
        /// a message without one. Malformed XML makes XElement.Parse throw, which the export
        /// callers do not catch.
        /// </summary>
        private static Resept GetResept(
            string rawMessage,
            IRootDocumentConverter rootDocumentConverter)
        {
            if (!string.IsNullOrEmpty(rawMessage))
            {
                var msgHead = System.Xml.Linq.XElement.Parse(rawMessage);

                // Casts the parsed element to the message header type so that its untyped content
                // can be passed to the converter.
                var msgHead1 = (FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead)msgHead;

                // The converter's result is cast back to the header type, and a null result leads
                // to a null Resept.
                var message = (FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead)rootDocumentConverter
                    .ConvertDocument(msgHead1?.Untyped);

                // Searches the converted header for a single Resept document, which the export
                // paths then use as their M1.
                var ret = message?.FindSingleDocument<Resept>();

                return ret;
            }

            return null;
        }
    }
}
