/*
 * Checks newly given reference numbers against items held locally (VibItemsFromFm) and items
 * returned by Rf (VibItemsFromRf), adding warnings to the response. Numbers already used by a
 * local item are dropped, with a clash warning when that item is marked InVib. The remaining
 * numbers are matched to Rf items, whose patient Fnr, Dnr, or date of birth and names are compared
 * with the current patient. Rf items judged to belong to another identity are removed from the Rf
 * list. The LookupResponse overload runs the same checks, and the other public methods flag single
 * items or decide whether a message patient may be persisted.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Collections.Generic;
using System.Linq;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public class RfReseptRefNumbersValidator : IRfReseptRefNumbersValidator
    {
        /// <summary>
        /// Returns at once for a null or empty list; otherwise rfResponse and patient are used
        /// without null checks.
        /// </summary>
        public void Validate(RfResponse rfResponse, IList<string> newReferenceNumbers, PatientLimitedInfo patient)
        {
            if(newReferenceNumbers == null || !newReferenceNumbers.Any())
            {
                return;
            }
            var refNumbers = new List<string>(newReferenceNumbers);
            // The join keeps each local item whose RefNr equals a new number, once per matching
            // number. For example, new numbers [A, B] and local items A and C give just item A.
            var foundVibsToRemove = rfResponse.VibItemsFromFm.Join(newReferenceNumbers, vibItem => vibItem.RefNr,
                refNr => refNr, (vibItem, refNr) => vibItem).ToList();

            if (foundVibsToRemove.Any())
            {
                foreach (var vibItemInfoBase in foundVibsToRemove)
                {
                    // Only items marked InVib raise a clash warning, but every matched number is
                    // dropped from the working list. With [A, B] and local item A, only B goes on
                    // to the identity checks.
                    if (vibItemInfoBase.InVib && refNumbers.Contains(vibItemInfoBase.RefNr))
                    {
                        rfResponse.AddReferenceNumberWarning(vibItemInfoBase.RefNr,
                            RfReferenceNumberWarning.RefNrWarningType.HFMRefNumberClash);
                    }

                    refNumbers.Remove(vibItemInfoBase.RefNr);
                }
            }
            if(refNumbers.Count > 0)
            {
                ValidateFnrAndDnr(rfResponse, refNumbers, patient);
            }        
        }
        /// <summary>
        /// Converts lookup lib items that have local item info into an RfResponse, with the M96
        /// items as the Rf list. It then runs the checks and copies the warnings back onto the
        /// lookup response. Nothing happens when there are no numbers or no lib items.
        /// </summary>
        public void Validate(LookupResponse rfLookupResponse, IList<string> newReferenceNumbers, PatientLimitedInfo patient)
        {
            if (newReferenceNumbers == null || !newReferenceNumbers.Any())
            {
                return;
            }

            if (rfLookupResponse?.Samstemming?.LibItems == null)
            {
                return;
            }
            var rfResponse = new RfResponse
            {
                VibItemsFromFm = (from libItem in rfLookupResponse.Samstemming.LibItems
                    where libItem.Local?.LocalLibItemInfo != null
                    select libItem.Local.LocalLibItemInfo).ToList<VibItemInfoBase>(),
                VibItemsFromRf = rfLookupResponse.Samstemming.VibItemsFromM96,
                ReferenceNumbers = newReferenceNumbers
            };
            Validate(rfResponse, newReferenceNumbers, patient);

            rfLookupResponse.ReferenceNumberWarnings = rfResponse.ReferenceNumberWarnings;
        }

        public void ValidateFnrAndDnr(RfResponse rfResponse,
            IEnumerable<string> refNumbers,
            PatientLimitedInfo patient)
        {
            // This is a left outer join: each number yields one entry per Rf item with that RefNr,
            // or one entry with a null Vib when Rf has none. For example, numbers [B, D] with only
            // Rf item B give (B, item) and (D, null).
            var vibItems = refNumbers.GroupJoin(rfResponse.VibItemsFromRf, refNumber => refNumber,
                    vibItemBase => vibItemBase.RefNr, (refNumber, vibGroup) => new {refNumber, vibGroup})
                .SelectMany(a => a.vibGroup.DefaultIfEmpty(),
                    (a, item) => new {RefNr = a.refNumber, Vib = item}).ToList();

            // Collects Rf items that belong to another identity, plus one entry for each unmatched
            // number. These are removed from VibItemsFromRf after the summary warning is chosen.
            var vibItemsFromOtherPatients = new List<VibItemInfoBase>();

            // identMatch and identMismatchExists record whether any item matched or failed to
            // match by Fnr or Dnr. identMatchExists records whether any such comparison happened,
            // and dateandNameMatchExists records whether any item fell back to date of birth and
            // names.
            var identMatch = false;
            var identMatchExists = false;
            var identMismatchExists = false;
            var dateandNameMatchExists = false;

            // A patient with no date of birth, Dnr or Fnr can't be compared. Every found Rf item
            // is therefore flagged as imported, no not-found warnings are added, and the summary
            // below becomes DateNameMatchAndIdentMismatch.
            if (patient.DateOfBirthExtended == null && string.IsNullOrEmpty(patient.Dnr)
                                                    && string.IsNullOrEmpty(patient.Fnr))
            {
                dateandNameMatchExists = true;
                vibItems.ToList().ForEach(item =>
                {
                    if (item.Vib != null)
                    {
                        item.Vib.IsImportedFromAnotherPatient = true;
                    }
                });
            }
            else
            {
                foreach (var item in vibItems)
                {
                    var vib = item.Vib;

                    if (vib != null)
                    {
                        // Fnr is compared only when both sides have one, and Dnr the same way
                        // after that; a match can also come through the patient's KnownIdents.
                        // Otherwise the item is judged by date of birth and names.
                        if (!string.IsNullOrEmpty(vib.PatientFnr) && !string.IsNullOrEmpty(patient.Fnr))
                        {
                            identMatchExists = true;
                            if(vib.PatientFnr == patient.Fnr || patient.KnownIdents.Contains(vib.PatientFnr))
                                identMatch = true;
                            else
                            {
                                identMismatchExists = true;
                                vibItemsFromOtherPatients.Add(vib);
                            }
                        }
                        else if (!string.IsNullOrEmpty(vib.PatientDnr) && !string.IsNullOrEmpty(patient.Dnr))
                        {
                            identMatchExists = true;
                            if(vib.PatientDnr == patient.Dnr || patient.KnownIdents.Contains(vib.PatientDnr))
                                identMatch = true;
                            else
                            {
                                identMismatchExists = true;
                                vibItemsFromOtherPatients.Add(vib);
                            }
                        }
                        else 
                        {
                            ValidateSingleVibItem(vib, patient);
                            dateandNameMatchExists = true;
                        }
                    }
                    else
                    {
                        // Each number without an Rf item gets its own RefNotFoundInHfm warning.
                        rfResponse.AddReferenceNumberWarning(item.RefNr,
                            RfReferenceNumberWarning.RefNrWarningType.RefNotFoundInHfm);
                        vibItemsFromOtherPatients.Add(item.Vib);
                    }
                }
            }

            // At most one summary warning, with an empty reference number, is added, and the first
            // true branch wins. One identity match and one mismatch with no date/name fallback
            // gives MatchSomeButNotAll. A fallback together with any identity comparison gives
            // IdentityMatchAndDateIdentityMatch. Only mismatches gives Mismatch, only fallbacks
            // gives DateNameMatchAndIdentMismatch, and all identities matching gives no warning.
            if (identMatchExists && identMatch && identMismatchExists &&!dateandNameMatchExists)
            {
                rfResponse.AddReferenceNumberWarning(string.Empty,
                    RfReferenceNumberWarning.RefNrWarningType.IdentitiesInVibAndLocalDbMatchSomeButNotAll);

            }
            else if (dateandNameMatchExists  && ((identMatch) || identMatchExists))
            {
                rfResponse.AddReferenceNumberWarning(string.Empty,
                    RfReferenceNumberWarning.RefNrWarningType.IdentityMatchAndDateIdentityMatch);
            }
            else if (identMatchExists && !identMatch)
            {
                rfResponse.AddReferenceNumberWarning(string.Empty,
                    RfReferenceNumberWarning.RefNrWarningType.IdentitiesInVibAndLocalDbMismatch);
            }
            else if (dateandNameMatchExists)
            {
                rfResponse.AddReferenceNumberWarning(string.Empty,
                    RfReferenceNumberWarning.RefNrWarningType.DateNameMatchAndIdentMismatch);
            }
            
            // After this, VibItemsFromRf keeps only items that matched by identity, were judged by
            // date and names, or were flagged in the no-identity case.
            foreach (var vibItem in vibItemsFromOtherPatients)
            {
                rfResponse.VibItemsFromRf.Remove(vibItem);
            }
        }

        /// <summary>
        /// Flags one item as imported from another patient and skips items without a RefNr. Unlike
        /// ValidateFnrAndDnr, the Fnr or Dnr is checked only against KnownIdents, not against
        /// patient.Fnr or patient.Dnr directly. A flag is set here but never cleared.
        /// </summary>
        public void ValidateVibItemInfo(VibItemInfoBase vibItemInfo, PatientLimitedInfo patient)
        {
            if (!string.IsNullOrEmpty(vibItemInfo.RefNr))
            {
                if (!string.IsNullOrEmpty(vibItemInfo.PatientFnr) && !string.IsNullOrEmpty(patient.Fnr))
                {
                    if (!patient.KnownIdents.Contains(vibItemInfo.PatientFnr))
                    {
                        vibItemInfo.IsImportedFromAnotherPatient = true;
                    }
                }
                else if (!string.IsNullOrEmpty(vibItemInfo.PatientDnr) && !string.IsNullOrEmpty(patient.Dnr))
                {
                    if (!patient.KnownIdents.Contains(vibItemInfo.PatientDnr))
                    {
                        vibItemInfo.IsImportedFromAnotherPatient = true;
                    }
                }
                else
                {
                    ValidateSingleVibItem(vibItemInfo, patient);
                }
            }
        }

        public void ValidateSingleVibItem(VibItemInfoBase vib, PatientLimitedInfo patient)
        {
            if (vib != null)
            {
                // A missing patient date becomes DateTime.MinValue, while the item's date is null
                // whenever it would be MinValue. So a patient without a date never matches, and
                // the item is flagged as imported.
                var dob = patient.DateOfBirthExtended ?? DateTime.MinValue;
                var vibDob = GetDateOfBirthInVibItem(vib);

                // Names are compared with exact, case-sensitive equality, so a null middle name
                // and an empty one differ. A full match of date and all three names sets
                // CannotBeUniquelyLinkedToPatient; anything else sets
                // IsImportedFromAnotherPatient.
                if (vibDob != null && dob == vibDob && patient.GivenName == vib.GivenName && patient.MiddleName == vib.MiddleName && patient.FamilyName == vib.FamilyName)
                {
                    vib.CannotBeUniquelyLinkedToPatient = true;
                }
                else
                {
                    vib.IsImportedFromAnotherPatient = true;
                }
            }
        }

        /// <summary>
        /// Allows persisting when either side has neither Fnr nor Dnr, or when the message's Fnr or
        /// Dnr is among the patient's KnownIdents. A null argument gives false. For example, a
        /// message Fnr absent from KnownIdents with a null message Dnr gives false.
        /// </summary>
        public bool ValidateForPersisting(Patient msgInfoPatient, PatientLimitedInfo patient)
        {
            if (msgInfoPatient == null || patient == null)
            {
                return false;
            }
            if ((msgInfoPatient.HasNoFnrAndDnr || patient.HasNoFnrAndDnr) 
                ||
                (msgInfoPatient.Fnr != null && patient.KnownIdents.Contains(msgInfoPatient.Fnr)) 
                || 
                (msgInfoPatient.Dnr != null && patient.KnownIdents.Contains(msgInfoPatient.Dnr)))
            {
                return true;
            }
            
            return false;
        }

        public static DateTime? GetDateOfBirthInVibItem(VibItemInfoBase vib)
        {
            if (vib == null) return null;

            // A temporary Patient built from the item's date and identity numbers lets the item's
            // date come from Patient.DateOfBirthExtended, the same property ValidateSingleVibItem
            // reads for the real patient.
            var refPat = new Patient
            {
                DateOfBirth = vib.PatientDateOfBirth == DateTime.MinValue ? (DateTime?)null : vib.PatientDateOfBirth,
                Ident = new List<Ident>()
            };

            if (vib.PatientFnr != null)
            {
                refPat.Ident.Add(new Ident(vib.PatientFnr, CodingSystems.Identity.Fnr));
            }
            if (vib.PatientDnr != null)
            {
                refPat.Ident.Add(new Ident(vib.PatientDnr, CodingSystems.Identity.Dnr));
            }

            var dob = refPat.DateOfBirthExtended;

            // A MinValue result is returned as null, so callers need to test only for null.
            return dob == DateTime.MinValue ? (DateTime?)null : dob;
        }

    }
}
