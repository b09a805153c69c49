/*
 * Compares a prescription item whose IsLib flag is set against the current FEST medication
 * records. The differences become at most one OutdatedFestRecordWarning and at most one
 * InconsistentMedicationDataWarning. Check drives the work: it picks a FestId check by the runtime
 * type of the prescribed Legemiddel, runs the short-dose checks, and finally checks the
 * prescription's own data against the current record. Every check returns (Reason, bool) tuples,
 * where true marks an inconsistency and false an outdated record. The FestId checks and the
 * consistency check share currentFestMedication, so the FestId checks must run first, and several
 * checks also write the current ATC or NavnFormStyrke back onto the diff compiler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.ClientServerApi;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    /// <summary>
    /// Sjekker om Preparatomtalen som det presriptionItem er basert på har høyere versjonsnummer enn forskrivningsmeldingen
    /// Brukes for å informere brukeren om at et medikament har endret seg siden medikamentet ble forskreve,
    /// og at det kan være noe de må være oppmerksom på.
    /// </summary>
    public class OutdatedFestRecordForLegemiddelChecker : IOutdatedFestRecordForLegemiddelChecker
    {
        /// <summary>
        /// Looks up FEST records for merkevare, pakning and virkestoff, by their ids, by FestId, or
        /// by reference from a pakning's Pakningsinfo.
        /// </summary>
        private readonly ILegemiddelRepository legemiddelRepository;
        /// <summary>
        /// Supplies the valid short doses for a preparation, a free-text medication or a FEST
        /// medication id, against which the prescribed ShortDosing code is matched.
        /// </summary>
        private readonly IKortdoseRepository kortdoseRepository;
        /// <summary>
        /// Set by the FestId checks and read by the consistency checks. It is kept on the instance
        /// and cleared at the start of each Check call.
        /// </summary>
        private ILegemiddel currentFestMedication;

        public OutdatedFestRecordForLegemiddelChecker(ILegemiddelRepository legemiddelRepository, IKortdoseRepository kortdoseRepository)
        {
            this.legemiddelRepository = legemiddelRepository;
            this.kortdoseRepository = kortdoseRepository;
        }

        /// <summary>
        /// Returns an empty sequence when the item's IsLib flag is not set, because every check is
        /// skipped and no reasons are collected. Otherwise it gathers reasons from all applicable
        /// checks, then splits them into the two warning types.
        /// </summary>
        public IEnumerable<DataWarning> Check(IPrescriptionDiffCompiler preDiffCompiler)
        {
            VibItem vibItem = preDiffCompiler.VibItem;
            // The field would otherwise keep the record found for the previous item, and the
            // consistency check would then skip its own lookup and compare against the wrong
            // medication.
            currentFestMedication = null;
            // Item2 false means the FEST record has changed since prescribing, giving an outdated
            // reason. Item2 true means the prescription's data disagrees with the current record,
            // giving an inconsistency.
            List<Tuple<OutdatedFestRecordWarning.Reason, bool>> reasons = new List<Tuple<OutdatedFestRecordWarning.Reason, bool>>();

            List<DataWarning> dataWarnings = new List<DataWarning>();
            
            // Only one of these casts can succeed. If Legemiddel is none of the three types, no
            // FestId check runs, and the consistency check also adds nothing.
            if (vibItem.IsLib)
            {
                LegemiddelMerkevare merkevare = vibItem.Prescription.Legemiddel as LegemiddelMerkevare;
                Legemiddelpakning pakning = vibItem.Prescription.Legemiddel as Legemiddelpakning;
                LegemiddelVirkestoff virkestoff = vibItem.Prescription.Legemiddel as LegemiddelVirkestoff;

                // Without a FestId there is no original FEST record to compare with, so only the
                // short-dose and consistency checks run. currentFestMedication then stays null
                // until the consistency check sets it.
                if (!string.IsNullOrEmpty(vibItem.PrescriptionProperties.FestId))
                {
                    if (merkevare != null)
                    {
                        reasons.AddRange(CheckOutdatedFestRecordMerkevare(preDiffCompiler));
                    }
                    else if (pakning != null)
                    {
                        reasons.AddRange(CheckOutdatedFestRecordPakning(preDiffCompiler));
                    }
                    else if (virkestoff != null)
                    {
                        reasons.AddRange(CheckOutdatedFestRecordVirkestoff(preDiffCompiler));
                    }
                }

                // Preparation and free-text items look up their short doses by their own ids.
                // Short doses for a FEST medication are checked inside
                // CheckCommonOutdatedFestRecordProperties instead.
                if (vibItem.IsPreparationPrescription)
                {
                    reasons.AddRange(CheckOutdatedKortdosesForPreparation(vibItem));
                }
                else if (vibItem.IsFreeTextMedicationPrescription)
                {
                    reasons.AddRange(CheckOutdatedKortdosesForFreetextMedications(vibItem));
                }
                // Must come after the FestId checks, because it reads currentFestMedication and
                // only does its own record lookup, with the missing and inactive reasons, while
                // that field is still null.
                reasons.AddRange(CheckForInconsistentMedicationData(preDiffCompiler)); 
            }

            if (reasons.Any())
            {
                // Both lists keep the order in which the checks added their reasons.
                List<OutdatedFestRecordWarning.Reason> outdatedFestRecordReasons = reasons.Where(reason => reason.Item2 == false).Select(reason => reason.Item1).ToList();
                List<OutdatedFestRecordWarning.Reason> inconsistentReasons = reasons.Where(reason => reason.Item2 == true).Select(reason => reason.Item1).ToList(); 
                if (inconsistentReasons.Any())
                {
                    // Drops every outdated reason whose ReasonType also occurs as an
                    // inconsistency, so each change is reported once. Example: the FestId check
                    // adds AtcHasChanged with false, and the consistency check adds AtcHasChanged
                    // with true. The outdated list loses its entry, and ATC appears only in the
                    // inconsistency warning.
                    outdatedFestRecordReasons.RemoveAll(reason => inconsistentReasons.FindAll(x => x.ReasonType == reason.ReasonType).Any());
                    List<InconsistentMedicationDataWarning.ReasonType> reasonTypes = new List<InconsistentMedicationDataWarning.ReasonType>();
                    foreach (OutdatedFestRecordWarning.Reason inconsistentReason in inconsistentReasons)
                    {
                        // Each handled type maps to one InconsistentMedicationDataWarning type,
                        // with PakningsinfoHasChanged mapping to MerkevareIDNull. Any other type
                        // adds nothing to reasonTypes.
                        switch (inconsistentReason.ReasonType)
                        {
                            case OutdatedFestRecordWarning.ReasonType.NavnFormStyrkeHasChanged:
                                reasonTypes.Add(InconsistentMedicationDataWarning.ReasonType.NavnStyrkeFormChanged);
                                break;
                            case OutdatedFestRecordWarning.ReasonType.AtcHasChanged:
                                reasonTypes.Add(InconsistentMedicationDataWarning.ReasonType.AtcChanged);
                                break;
                            case OutdatedFestRecordWarning.ReasonType.PakningsinfoHasChanged:
                                reasonTypes.Add(InconsistentMedicationDataWarning.ReasonType.MerkevareIDNull);
                                break;
                            case OutdatedFestRecordWarning.ReasonType.LegemiddelIDHasChanged:
                                reasonTypes.Add(InconsistentMedicationDataWarning.ReasonType.LegemiddelIDChanged);
                                break;
                        }
                    }
                    // The warning is added even if reasonTypes ended up empty because no
                    // inconsistent reason had a mapped type.
                    dataWarnings.Add(new InconsistentMedicationDataWarning { Reasons = reasonTypes });
                }
                // Can be empty after the RemoveAll above, in which case only the inconsistency
                // warning is returned.
                if (outdatedFestRecordReasons.Any())
                    dataWarnings.Add(new OutdatedFestRecordWarning(outdatedFestRecordReasons));
            }

            return dataWarnings.Distinct();
        }

        /// <summary>
        /// Adds a KortDoseNoLongerValidReason when the prescribed short dose code is not among
        /// those the repository returns for the preparation. Adds nothing when there is no
        /// ShortDosing or no PreparationId.
        /// </summary>
        private IEnumerable<Tuple<OutdatedFestRecordWarning.Reason, bool>> CheckOutdatedKortdosesForPreparation(VibItem vibItem)
        {
            List<Tuple<OutdatedFestRecordWarning.Reason, bool>> reasons = new List<Tuple<OutdatedFestRecordWarning.Reason, bool>>();

            if (vibItem.PrescriptionProperties.ShortDosing != null)
            {
                if (vibItem.PrescriptionProperties.PreparationId.HasValue)
                {
                    // Only the code V is compared; DN is used only as the display text in the
                    // reason. All is true on an empty sequence, so a preparation with no short
                    // doses at all also produces the reason.
                    if (kortdoseRepository.GetForPreparation(vibItem.PrescriptionProperties.PreparationId.Value).All(x => x.ShortDose.V != vibItem.PrescriptionProperties.ShortDosing.V))
                    {
                        reasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.KortDoseNoLongerValidReason(vibItem.PrescriptionProperties.ShortDosing.DN), false));
                    }
                }
            }
            return reasons;
        }

        /// <summary>
        /// Same rule as for preparations, but looked up by FreeTextMedicationId.
        /// </summary>
        private IEnumerable<Tuple<OutdatedFestRecordWarning.Reason, bool>> CheckOutdatedKortdosesForFreetextMedications(VibItem vibItem)
        {
            List<Tuple<OutdatedFestRecordWarning.Reason, bool>> reasons = new List<Tuple<OutdatedFestRecordWarning.Reason, bool>>();

            if (vibItem.PrescriptionProperties.ShortDosing != null)
            {
                if (vibItem.PrescriptionProperties.FreeTextMedicationId.HasValue)
                {
                    // As with preparations, an empty result from the repository means the
                    // prescribed short dose is reported as no longer valid.
                    if (kortdoseRepository.GetForFreetextMedication(vibItem.PrescriptionProperties.FreeTextMedicationId.Value).All(x => x.ShortDose.V != vibItem.PrescriptionProperties.ShortDosing.V))
                    {
                        reasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.KortDoseNoLongerValidReason(vibItem.PrescriptionProperties.ShortDosing.DN), false));
                    }
                }
            }
            return reasons;
        }

        /// <summary>
        /// Checks the prescription's own Legemiddel against the current FEST record in three ways:
        /// whether the id resolves to a record with a different id, whether the record is missing
        /// or inactive, and whether the name and ATC still match. Inconsistent reasons are flagged
        /// true; missing and inactive reasons are flagged false.
        /// </summary>
        private IEnumerable<Tuple<OutdatedFestRecordWarning.Reason, bool>> CheckForInconsistentMedicationData(IPrescriptionDiffCompiler diffCompiler)
        {
            List<Tuple<OutdatedFestRecordWarning.Reason, bool>> warningReasons = new List<Tuple<OutdatedFestRecordWarning.Reason, bool>>();
            VibItem vibItem = diffCompiler.VibItem;
            ILegemiddel legemiddel = vibItem.Prescription.Legemiddel;
            //check ATC, NavnFormStyrke and MerkevareID changes
            if (legemiddel is LegemiddelMerkevare && legemiddel.Id != null)
            {
                LegemiddelMerkevare legemiddelMerkevare = legemiddel as LegemiddelMerkevare;
                // The record is looked up by the prescription's own id. The merkevare branch only
                // runs when that id is not null, but the virkestoff branch has no such check.
                OppfLegemiddelMerkevare oppfLegemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(legemiddel.Id);
                // A lookup by id that returns a record carrying another id means the id now points
                // to a different entry, which is reported as an inconsistency.
                if (oppfLegemiddelMerkevare != null && oppfLegemiddelMerkevare.LegemiddelMerkevare.Id != legemiddelMerkevare.Id)
                    //make sure that the MerkevareId has not changed
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.LegemiddelIDHasChanged), true));
                // Null here when no FestId check ran, when the FestId record was missing, or when
                // the FestId check found no current record. A FestId check that did set the field
                // means the missing and inactive reasons below are not added.
                if (currentFestMedication == null)
                {
                    // Set from this lookup so that the common consistency checks below, and later
                    // calls within this Check, compare against the same record.
                    currentFestMedication = oppfLegemiddelMerkevare?.Legemiddel;
                    if (oppfLegemiddelMerkevare == null)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.LegemiddelDoesNotExistInDbReason(vibItem.PrescriptionName), false));
                    }
                    else if (oppfLegemiddelMerkevare.FestStatus == Oppforingsstatus.Inactive)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.ReseptMedikamentNoLongerOnMarket),false));
                    }
                }

                // With no current record there is nothing to compare the name and ATC against, so
                // only the missing reason above is reported.
                if (currentFestMedication != null)
                {
                    
                    warningReasons.AddRange(CheckCommonChecksForInconsistentMedicationData(diffCompiler));
                }

            }
            else if (legemiddel is Legemiddelpakning)
            {
                Legemiddelpakning legemiddelpakning = legemiddel as Legemiddelpakning;
                // The pakning branch identifies the package by Varenr rather than Id, both for the
                // lookup and for the changed-id comparison below.
                OppfLegemiddelpakning oppfLegemiddelpakning = legemiddelRepository.GetLegemiddelpakning(legemiddelpakning.Varenr);
                if (oppfLegemiddelpakning != null && oppfLegemiddelpakning.Legemiddelpakning.Varenr != legemiddelpakning.Varenr)
                {
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.LegemiddelIDHasChanged),true));
                }
                // Same rule as the merkevare branch: the lookup and the missing or inactive
                // reasons only apply while no FestId check has set the field.
                if (currentFestMedication == null)
                {
                    currentFestMedication = oppfLegemiddelpakning?.Legemiddel;
                    if (oppfLegemiddelpakning == null)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.LegemiddelDoesNotExistInDbReason(vibItem.PrescriptionName),false));
                    }
                    else if (oppfLegemiddelpakning.FestStatus == Oppforingsstatus.Inactive)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.ReseptMedikamentNoLongerOnMarket),false));
                    }
                }
                if (currentFestMedication != null)
                {
                    warningReasons.AddRange(CheckCommonChecksForInconsistentMedicationData(diffCompiler));
                }
            }
            else if (legemiddel is LegemiddelVirkestoff)
            {
                LegemiddelVirkestoff legemiddelVirkestoff = legemiddel as LegemiddelVirkestoff;
                // Looked up by legemiddel.Id, as in the merkevare branch.
                OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff = legemiddelRepository.GetLegemiddelVirkestoff(legemiddel.Id);
                if (oppfLegemiddelVirkestoff != null && oppfLegemiddelVirkestoff.LegemiddelVirkestoff.Id != legemiddelVirkestoff.Id)
                {//make sure that the preparatid has not changed
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>( new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.LegemiddelIDHasChanged),true));
                }
                if (currentFestMedication == null)
                {
                    currentFestMedication = oppfLegemiddelVirkestoff?.Legemiddel;
                    if (oppfLegemiddelVirkestoff == null)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.LegemiddelDoesNotExistInDbReason(vibItem.PrescriptionName),false));
                    }
                    else if (oppfLegemiddelVirkestoff.FestStatus == Oppforingsstatus.Inactive)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.ReseptMedikamentNoLongerOnMarket),false));
                    }
                }
                if (currentFestMedication != null)
                {
                    warningReasons.AddRange(CheckCommonChecksForInconsistentMedicationData(diffCompiler));
                }
            }
            
            return warningReasons;
        }

        /// <summary>
        /// Precondition: currentFestMedication is not null; every caller checks this first. Reasons
        /// are flagged true, and the current FEST values are copied onto the diff compiler so the
        /// diff shows them.
        /// </summary>
        private IEnumerable<Tuple<OutdatedFestRecordWarning.Reason, bool>> CheckCommonChecksForInconsistentMedicationData(IPrescriptionDiffCompiler diffCompiler)
        {
           
            List<Tuple<OutdatedFestRecordWarning.Reason, bool>> warningReasons = new List<Tuple<OutdatedFestRecordWarning.Reason, bool>>();
            ILegemiddel legemiddel = diffCompiler.VibItem.Prescription.Legemiddel;
          

            // A plain string difference is not enough. The helper must also report a difference
            // after whitespace, case and the decimal comma are normalized, so "500,5 MG" against
            // "500.5 mg" raises nothing.
            if (legemiddel.NavnFormStyrke != currentFestMedication.NavnFormStyrke && DifferentNavnFormStyrkeWhenIgnoringDecimalSeparator(legemiddel.NavnFormStyrke, currentFestMedication.NavnFormStyrke))
            {
                warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.NavnFormStyrkeHasChanged), true));

                // Overwrites any NavnFormStyrke set earlier by
                // CheckCommonOutdatedFestRecordProperties; the value is the same current record's
                // name in both cases.
                diffCompiler.NavnFormStyrke = currentFestMedication.NavnFormStyrke;
            }

            // ATC is compared exactly, with no normalization.
            if (legemiddel.Atc != currentFestMedication.Atc)
            {
                warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.AtcHasChanged), true));
                diffCompiler.ATC = currentFestMedication.Atc;
            }
            return warningReasons;
        }

        /// <summary>
        /// The original record is the one the prescription's FestId refers to, and the current one
        /// is found by the prescribed Legemiddel's id. Sets currentFestMedication from the current
        /// record, or to null when none is found.
        /// </summary>
        private IEnumerable<Tuple<OutdatedFestRecordWarning.Reason, bool>> CheckOutdatedFestRecordVirkestoff(IPrescriptionDiffCompiler diffCompiler)
        {
            List<Tuple<OutdatedFestRecordWarning.Reason, bool>> warningReasons = new List<Tuple<OutdatedFestRecordWarning.Reason, bool>>();
            VibItem vibItem = diffCompiler.VibItem;

            OppfLegemiddelVirkestoff originalVirkestoff = legemiddelRepository.GetLegemiddelVirkestoffByFestId(vibItem.PrescriptionProperties.FestId);
            if (originalVirkestoff == null)
            {
                warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.LegemiddelDoesNotExistInDbReason(vibItem.PrescriptionName),false));
                // Returns before currentFestMedication is set, so it stays null. The consistency
                // check will then look the record up by id itself.
                return warningReasons;
            }
            OppfLegemiddelVirkestoff currentFestVirkestoff = legemiddelRepository.GetLegemiddelVirkestoff(vibItem.Prescription.Legemiddel.Id);
            // Must be set before the consistency check runs, which is why Check calls this method
            // first.
            currentFestMedication = currentFestVirkestoff?.Legemiddel;
            warningReasons.AddRange(CheckCommonOutdatedFestRecordProperties(diffCompiler, currentFestVirkestoff, originalVirkestoff));

            if (currentFestVirkestoff != null)
            {
                // Compares the active ingredients with strengths as a multiset, so a change in
                // order alone raises no reason.
                if (!UnorderedEqual(originalVirkestoff.LegemiddelVirkestoff.SortertVirkestoffMedStyrke, currentFestVirkestoff.LegemiddelVirkestoff.SortertVirkestoffMedStyrke, new SortertVirkestoffMedStyrkeComparer()))
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.SortertVirkestoffMedStyrkeHasChanged),false));
            }

            return warningReasons;
        }

        /// <summary>
        /// Same flow as the virkestoff check, but the type-specific comparison is of the package's
        /// Pakningsinfo entries.
        /// </summary>
        private IEnumerable<Tuple<OutdatedFestRecordWarning.Reason, bool>> CheckOutdatedFestRecordPakning(IPrescriptionDiffCompiler diffCompiler)
        {
            List<Tuple<OutdatedFestRecordWarning.Reason, bool>> warningReasons = new List<Tuple<OutdatedFestRecordWarning.Reason, bool>>();
            VibItem vibItem = diffCompiler.VibItem;

            // Finds the record for the FestId stored on the prescription, which is the FEST entry
            // the prescription was written against.
            OppfLegemiddelpakning originalPakning = legemiddelRepository.GetLegemiddelpakningByFestId(vibItem.PrescriptionProperties.FestId);

            if (originalPakning == null)
            {
                warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.LegemiddelDoesNotExistInDbReason(vibItem.PrescriptionName),false));
                return warningReasons;
            }
            // The current package is looked up by Legemiddel.Id here, while the consistency check
            // looks it up by Varenr.
            OppfLegemiddelpakning currentFestPakning = legemiddelRepository.GetLegemiddelpakning(vibItem.Prescription.Legemiddel.Id);
            currentFestMedication = currentFestPakning?.Legemiddel;
            warningReasons.AddRange(CheckCommonOutdatedFestRecordProperties(diffCompiler, currentFestPakning, originalPakning));

            if (currentFestPakning != null)
            {
                // Both records are cast to Legemiddelpakning; the comparison ignores the order of
                // the Pakningsinfo entries.
                if (!UnorderedEqual(((Legemiddelpakning)originalPakning.Legemiddel).Pakningsinfo, ((Legemiddelpakning)currentFestPakning.Legemiddel).Pakningsinfo, new PakningsinfoComparer()))
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.PakningsinfoHasChanged),false));
            }

            return warningReasons;
        }

        /// <summary>
        /// Besides the common checks, compares the brand name, the ingredients with strength, the
        /// reference ingredients and the prescription validity periods between the original and the
        /// current merkevare record.
        /// </summary>
        private IEnumerable<Tuple<OutdatedFestRecordWarning.Reason, bool>> CheckOutdatedFestRecordMerkevare(IPrescriptionDiffCompiler diffCompiler)
        {
            List<Tuple<OutdatedFestRecordWarning.Reason, bool>> warningReasons = new List<Tuple<OutdatedFestRecordWarning.Reason, bool>>();

            VibItem vibItem = diffCompiler.VibItem;

            // A missing original ends the method with only a LegemiddelDoesNotExistInDbReason,
            // leaving currentFestMedication null.
            OppfLegemiddelMerkevare originalMerkevare = legemiddelRepository.GetLegemiddelMerkevareByFestId(vibItem.PrescriptionProperties.FestId);
            if (originalMerkevare == null)
            {
                warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.LegemiddelDoesNotExistInDbReason(vibItem.PrescriptionName),false));

                return warningReasons;
            }
            // The current record is found by the prescribed id, which may point to an entry with a
            // different FestId from the original.
            OppfLegemiddelMerkevare currentFestMerkevare = legemiddelRepository.GetLegemiddelMerkevare(vibItem.Prescription.Legemiddel.Id);
            currentFestMedication = currentFestMerkevare?.Legemiddel;

            warningReasons.AddRange(CheckCommonOutdatedFestRecordProperties(diffCompiler, currentFestMerkevare, originalMerkevare));

            if (currentFestMerkevare != null)
            {
                // Both records' Legemiddel values are cast to LegemiddelMerkevare for the
                // brand-specific fields.
                LegemiddelMerkevare originalPresentasjon = originalMerkevare.Legemiddel as LegemiddelMerkevare;
                LegemiddelMerkevare currentPresentasjon = currentFestMerkevare.Legemiddel as LegemiddelMerkevare;

                // Reports the old and new Varenavn so both can be shown to the user.
                if (originalPresentasjon.Varenavn != currentPresentasjon.Varenavn)
                {
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.MerkevareVarenavnHasChangedReason(originalPresentasjon.Varenavn, currentPresentasjon.Varenavn),false));
                }

                if (!UnorderedEqual(originalPresentasjon.SortertVirkestoffMedStyrke, currentPresentasjon.SortertVirkestoffMedStyrke, new SortertVirkestoffMedStyrkeComparer()))
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.VirkestoffInMedicinIsChanged),false));

                if (!UnorderedEqual(originalPresentasjon.Refvirkestoff, currentPresentasjon.Refvirkestoff, new StringValueComparer()))
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.RefVirkestoffInMedicinIsChanged),false));

                // Validity periods are compared as an unordered collection through
                // ReseptGyldighetComparer.
                if (!UnorderedEqual(originalPresentasjon.Reseptgyldighet, currentPresentasjon.Reseptgyldighet, new ReseptGyldighetComparer()))
                {
                    // Each period is shown as its length in days. For example, periods of 30 and
                    // 365 days give "30, 365".
                    string originalGyldigheter = string.Join(", ", originalPresentasjon.Reseptgyldighet.Select(gyldighet => gyldighet.Varighet.TotalDays));
                    string currentGyldighet = string.Join(", ", currentPresentasjon.Reseptgyldighet.Select(gyldighet => gyldighet.Varighet.TotalDays));
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.MerkevareReseptGyldighetHasChangedReason(originalGyldigheter, currentGyldighet),false));
                }
            }

            return warningReasons;
        }

        /// <summary>
        /// Reports nothing unless the original FEST record is Inactive, so an original record that
        /// is still active raises no reason here. Reasons are flagged false and some current values
        /// are written to the diff compiler.
        /// </summary>
        private IEnumerable<Tuple<OutdatedFestRecordWarning.Reason, bool>> CheckCommonOutdatedFestRecordProperties(IPrescriptionDiffCompiler diffCompiler, IOppfLegemiddel currentFestRecord, IOppfLegemiddel originalFestRecord)
        {
            List<Tuple<OutdatedFestRecordWarning.Reason, bool>> warningReasons = new List<Tuple<OutdatedFestRecordWarning.Reason, bool>>();
            VibItem vibItem = diffCompiler.VibItem;
            // Guards everything below, so any changes between the original and current records are
            // only examined once the original entry has been made inactive.
            if (originalFestRecord.FestStatus == Oppforingsstatus.Inactive)
            {
                // With no current record, with the same entry, or with an inactive replacement,
                // there is nothing valid to compare against. Only MedicationOutdatedReason is
                // reported, using the original record's name.
                if (currentFestRecord == null
                    || originalFestRecord.FestId == currentFestRecord.FestId
                    || currentFestRecord.FestStatus == Oppforingsstatus.Inactive)
                {
                    warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.MedicationOutdatedReason(originalFestRecord.Legemiddel.NavnFormStyrke),false));
                    return warningReasons;
                }

                // Always true at this point, because equal FestIds returned above; the current
                // record is a different, active entry.
                if (originalFestRecord.FestId != currentFestRecord.FestId)
                {
                    //sjekk at atc ikke har endret seg
                    ILegemiddel orginalMedication = originalFestRecord.Legemiddel;
                    ILegemiddel currentMedication = currentFestRecord.Legemiddel;
                    // ATC and name changes here compare the original and current FEST records, not
                    // the prescription's own data. This is why they are flagged false, unlike the
                    // same types raised by the consistency check.
                    if (orginalMedication.Atc != currentMedication.Atc)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.AtcHasChanged),false));
                        diffCompiler.ATC = currentMedication.Atc;
                    }

                    // The same normalized comparison as in the consistency check, applied between
                    // the original and current records.
                    if (orginalMedication.NavnFormStyrke != currentMedication.NavnFormStyrke && DifferentNavnFormStyrkeWhenIgnoringDecimalSeparator(orginalMedication.NavnFormStyrke, currentMedication.NavnFormStyrke))
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.NavnFormStyrkeHasChanged),false));
                        diffCompiler.NavnFormStyrke = currentMedication.NavnFormStyrke;
                    }
                    if (orginalMedication.ReseptGruppe != currentMedication.ReseptGruppe)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.ReseptGruppeHasChangedReason(orginalMedication.ReseptGruppe, currentMedication.ReseptGruppe), false));
                    }

                    // A changed dosage form also updates the diff compiler's NavnFormStyrke, since
                    // the form is part of that combined text.
                    if (orginalMedication.LegemiddelformKort != currentMedication.LegemiddelformKort)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.Reason(OutdatedFestRecordWarning.ReasonType.LegemiddelformHasChanged),false));
                        diffCompiler.NavnFormStyrke = currentMedication.NavnFormStyrke;
                    }
                    if (orginalMedication.PreparatType != currentMedication.PreparatType)
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.PreparatTypeHasChangedReason(orginalMedication.PreparatType, currentMedication.PreparatType),false));
                    }
                    // Only a coded precaution is checked; a free-text precaution is never
                    // reported.
                    if (vibItem.PrescriptionProperties.ForholdsregelVedInntak != null && vibItem.PrescriptionProperties.ForholdsregelVedInntak.IsCodedValue)
                    {
                        // A merkevare or virkestoff carries its precautions directly. The reason
                        // is raised if there is no AdministreringLegemiddel, or if none of its
                        // precautions equals the prescribed one, which includes an empty list.
                        if (currentMedication is LegemiddelMerkevare || currentMedication is LegemiddelVirkestoff)
                        {                            
                            if (currentMedication.AdministreringLegemiddel == null ||
                                currentMedication.AdministreringLegemiddel.ForhandsregelInntak.All(x => x != vibItem.PrescriptionProperties.ForholdsregelVedInntak.Value))
                            {
                                warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.ForhandsregelInntakNoLongerValidReason(vibItem.PrescriptionProperties.ForholdsregelVedInntak.DN),false));
                            }
                        }

                        // A package carries no precautions of its own, so they are collected from
                        // every merkevare it references.
                        if (currentMedication is Legemiddelpakning)
                        {
                            // Each Pakningsinfo refers to a merkevare, which is looked up
                            // separately below.
                            List<string> pakningsinfos = ((Legemiddelpakning)currentMedication).Pakningsinfo.Select(pakningsinfo => pakningsinfo.RefLegemiddelMerkevare).ToList();
                            List<CV> listOfForhandsregelInntak = new List<CV>();
                            foreach (string pakningsinfo in pakningsinfos)
                            {
                                // Referenced merkevare records that are missing, or that have no
                                // administration data, add nothing to the collected list.
                                OppfLegemiddelMerkevare oppfLegemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(pakningsinfo);
                                if (oppfLegemiddelMerkevare != null && oppfLegemiddelMerkevare.LegemiddelMerkevare != null &&
                                    oppfLegemiddelMerkevare.LegemiddelMerkevare.AdministreringLegemiddel != null)
                                {
                                    listOfForhandsregelInntak.AddRange(oppfLegemiddelMerkevare.LegemiddelMerkevare
                                        .AdministreringLegemiddel.ForhandsregelInntak);
                                }
                            }
                            // Unlike the merkevare and virkestoff branch, this one also requires a
                            // non-blank code before reporting.
                            if (!String.IsNullOrWhiteSpace(vibItem.PrescriptionProperties.ForholdsregelVedInntak.V) && !listOfForhandsregelInntak.Any(x => x == vibItem.PrescriptionProperties.ForholdsregelVedInntak.Value))
                            {
                                warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.ForhandsregelInntakNoLongerValidReason(vibItem.PrescriptionProperties.ForholdsregelVedInntak.DN),false));
                            }

                        }
                    }
                    // Short doses are checked against the current record's id. An empty result
                    // from the repository raises the reason because All is true on an empty
                    // sequence.
                    if (vibItem.PrescriptionProperties.ShortDosing != null && kortdoseRepository.GetForMedication(currentMedication.Id).All(x => x.ShortDose.V != vibItem.PrescriptionProperties.ShortDosing.V))
                    {
                        warningReasons.Add(new Tuple<OutdatedFestRecordWarning.Reason, bool>(new OutdatedFestRecordWarning.KortDoseNoLongerValidReason(vibItem.PrescriptionProperties.ShortDosing.DN),false));
                    }
                }
            }

            return warningReasons;
        }


        /// <summary>
        /// Returns false when the two names match after trimming, collapsing runs of spaces,
        /// upper-casing and turning digit commas in current into dots. Both strings must be
        /// non-null, as Trim is called on each.
        /// </summary>
        internal bool DifferentNavnFormStyrkeWhenIgnoringDecimalSeparator(string original, string current)
        {
            // Only runs of two or more ordinary spaces are collapsed; tabs and other whitespace
            // are left as they are.
            Regex removeExtraWhiteSpaceRegex = new Regex("[ ]{2,}");
            // Example: "  Paracet  tab 500,5 mg " becomes "PARACET TAB 500,5 MG".
            string originalWithoutTrailingWhiteSpace = removeExtraWhiteSpaceRegex.Replace(original.Trim(), " ").ToUpper();
            string currentWithoutTrailingWhiteSpace = removeExtraWhiteSpaceRegex.Replace(current.Trim(), " ").ToUpper();

            if (originalWithoutTrailingWhiteSpace == currentWithoutTrailingWhiteSpace)
            { return false; }

           // Matches a comma only when it sits between two digits, so "500,5" matches but "A, B"
           // does not.
           Regex hasngetSeporatorRegex = new Regex(@"(?<=\d)\,(?=\d)");

           // Only the current side is converted. Example: original "X 1.5 MG" and current "X 1,5
           // MG" give "X 1.5 MG" and return false. With original "X 1,5 MG" and current "X 1.5 MG"
           // there is no match, so the method returns true.
           if (hasngetSeporatorRegex.IsMatch(currentWithoutTrailingWhiteSpace))
            {
                string replacedCurrentMatch = hasngetSeporatorRegex.Replace(currentWithoutTrailingWhiteSpace, ".");
                return originalWithoutTrailingWhiteSpace != replacedCurrentMatch;                
            }
           // Reached when the normalized strings differ and current has no digit comma to convert.
           return true;
        }

        /// <summary>
        /// Multiset equality under the comparer: both collections must hold the same items the same
        /// number of times, in any order. Two nulls count as equal; one null does not.
        /// </summary>
        private static bool UnorderedEqual<T>(ICollection<T> a, ICollection<T> b, IComparer<T> comparer)
        {
            if (a == null && b == null)
            {
                return true;
            }

            if (a == null && b != null)
            {
                return false;
            }

            if (a != null && b == null)
            {
                return false;
            }

            // Differing counts can never match, so the counting below is skipped.
            if (a.Count != b.Count)
            {
                return false;
            }

            // Counts occurrences in a, keyed by the first item of each group the comparer treats
            // as equal. Finding a key is a linear scan of d, so the method is quadratic in the
            // collection size.
            Dictionary<T, int> d = new Dictionary<T, int>();

            foreach (T item in a)
            {
                bool error = false;
                T key = default(T);
                int val = 0;
                // If several keys compare equal to the item, the last one found is used.
                foreach (KeyValuePair<T, int> pair in d)
                {
                    if (comparer.Compare(pair.Key, item) == 0)
                    {
                        error = true;
                        key = pair.Key;
                        val = pair.Value;
                    }
                }

                if (error)
                {
                    d[key] = val + 1;
                    continue;
                }
                // The first item of a new group becomes its key, with a count of one.
                d.Add(item, 1);
            }

            // Every item of b uses up one occurrence of its group. Example: a = [X, Y, X] gives
            // {X: 2, Y: 1}, and b = [Y, X, X] counts these down to zero.
            foreach (T item in b)
            {
                bool error = false;
                T key = default(T);
                int val = 0;
                foreach (KeyValuePair<T, int> pair in d)
                {
                    if (comparer.Compare(pair.Key, item) == 0)
                    {
                        error = true;
                        key = pair.Key;
                        val = pair.Value;
                    }
                }

                if (error)
                {
                    // A group already used up means b holds that item more times than a. With b =
                    // [Y, Y, X], the second Y finds a count of 0 and the method returns false.
                    if (val == 0)
                    {
                        return false;
                    }
                    d[key] = val - 1;
                    continue;
                }
                // An item of b that matches no group in a makes the collections unequal.
                return false;
            }

            // Equal lengths with every item of b matched leave all counts at zero, so this
            // confirms that every occurrence in a was used.
            return d.Values.All(v => v == 0);
        }
    }

}
