/*
 * Builds anticoagulant journal views from stored vib items and implements IWcfAkJournalService.
 * GetVibItemWithAkHistory loads one item and, if it is an anticoagulant, attaches a flat list for
 * its history group from LoadAkJournal, which mixes group header entries with one entry per item.
 * GetAllAkVibWithJournalForPatient instead builds one AntiCoagulantJournal per history group of a
 * patient. Both paths turn each item into a structured entry via CreateAkJournalEntry when the
 * dosing validator accepts its prescription, and into an unstructured entry via
 * CreateUnstructuredAkJournalEntry otherwise. The remaining methods pass patient queries straight
 * to the repository.
 */
namespace FM.Core.AppServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common;
    using FM.Common.DataModel;
    using static FM.Common.DataModel.CodingSystems;
    using FM.Common.DataModel.Viewer;
    using FM.Common.ClientServerApi;
    using FM.Common.Utilities;
    using FM.Core.Repositories;
    using AntiCoagulantJournalEntry = VALMEBEX.Common.DataModel.AntiCoagulantJournalEntry;
    using AntiCoagulantJournalEntryBase = VALMEBEX.Common.DataModel.AntiCoagulantJournalEntryBase;
    using UnstructuredAntiCoagulantJournalEntry = VALMEBEX.Common.DataModel.UnstructuredAntiCoagulantJournalEntry;
    using LibViewer = VALMEBEX.Common.DataModel.Viewer.LibViewer;
    using AntiCoagulantJournal = VALMEBEX.Common.DataModel.AntiCoagulantJournal;
    using AntiCoagulantJournalEntryGroup = VALMEBEX.Common.DataModel.AntiCoagulantJournalEntryGroup;

    public class WcfAkJournalService : IWcfAkJournalService
    {
        /// <summary>
        /// Dependencies are injected once and only read afterwards; the repository supplies every
        /// item, the validator picks structured or unstructured entries, the configuration sets
        /// name order, and the user repository resolves approvers.
        /// </summary>
        private readonly IVibItemRepository vibItemRepository;
        private readonly IValidateAnticoagulantDosing anticoagulantDosingValidator;
        private readonly IServerConfiguration configuration;
        private readonly IUserRepository usersRepository;

        /// <summary>
        /// Stores the four dependencies as given, with no null checks, so a null argument only
        /// fails later when the matching member is used.
        /// </summary>
        public WcfAkJournalService(
            IVibItemRepository vibItemRepository, 
            IValidateAnticoagulantDosing anticoagulantDosingValidator, 
            IServerConfiguration configuration, 
            IUserRepository usersRepository)
        {
            this.vibItemRepository = vibItemRepository;
            this.anticoagulantDosingValidator = anticoagulantDosingValidator;
            this.configuration = configuration;
            this.usersRepository = usersRepository;
        }

        public VibItem GetVibItemWithAkHistory(Guid vibItemId, Guid? patientId, bool includeRemoved)
        {
            // A missing item comes back as null and is returned unchanged.
            var vibItem = this.vibItemRepository.LoadVibItemById(vibItemId, false, false, includeRemoved);
            // Only anticoagulant items get a journal; any other item is returned without touching
            // AntiCoagulantJournal.
            if (vibItem != null && vibItem.IsAnticoagulant)
            {
                // The journal covers the whole history group of the item, not just this item,
                // filtered by the optional patient id.
                vibItem.AntiCoagulantJournal = this.LoadAkJournal(vibItem.HistoryGroupId, patientId);
            }

            return vibItem;
        }

        /// <summary>
        /// Loaded AK journal for a specific vib thread
        /// </summary>
        /// <param name="historyGroupId">
        /// The history group of the vib thread to load the journal for.
        /// </param>
        /// <param name="patientId">
        /// The patient the vib thread belongs to.
        /// </param>
        private List<AntiCoagulantJournalEntryBase> LoadAkJournal (Guid historyGroupId, Guid? patientId)
        {
            // Returns an empty list when the repository finds no items, because the loop below
            // never runs.
            var journalEntries = new List<AntiCoagulantJournalEntryBase>();
            var vibItems = this.vibItemRepository.LoadVibItemAkJournalEntries(historyGroupId, patientId);
            // Materialises the sequence once so the grouping check and the loop do not enumerate
            // the repository result twice.
            var vibItemsArray = vibItems as VibItem[] ?? vibItems.ToArray();
            if (vibItemsArray.Any())
            {
                // Grouping is on only when the items show more than one distinct NavnFormStyrke;
                // for names X, X, Y the count is 2, so headers naming the medication are added,
                // while a single name gives no medication headers.
                var grouping = vibItemsArray.Select(vib => new LibViewer(vib).NavnFormStyrke).Distinct().ToList().Count() > 1;
                // These trackers hold the values last written to a header, so a header is only
                // added when something changes from the prior entry.
                var currentNameFormStrength = string.Empty;
                var currentIndication = string.Empty;
                var currentIsImported = false;
                var currentGroupIndication = string.Empty;

                foreach (var vibEntry in vibItemsArray)
                {
                    var viewer = new LibViewer(vibEntry);
                    Prescriber prescriber;
                    // Prescriber priority: the stored prescriber if not empty, then the user who
                    // approved the item, then name and HPR read from the item itself with name
                    // order from configuration.
                    if (!vibEntry.Prescriber.IsEmpty)
                        prescriber = vibEntry.Prescriber;
                    else if (vibEntry.AuthoringInfo?.ApprovedBy != null)
                        prescriber = new Prescriber(this.usersRepository.GetUserByUserId(vibEntry.AuthoringInfo.ApprovedBy.Value));
                    else
                        prescriber = new Prescriber(vibEntry.PrescriberName(this.configuration.ShowLastNameFirstInFullName), vibEntry.PrescriberHpr());
                    var prescribedBy = prescriber.Name;
                    var prescribedByInitials = prescriber.Initials;

                    // When a diagnosis code exists it is shown as code then display name; with V
                    // "A" and DN "B" this yields "A B", otherwise an empty string.
                    var diagnosis = vibEntry.PrescriptionProperties.Diagnosis != null && vibEntry.PrescriptionProperties.Diagnosis.V != null ? string.Format("{0} {1}", vibEntry.PrescriptionProperties.Diagnosis.V, vibEntry.PrescriptionProperties.Diagnosis.DN) : string.Empty;
                    // Joins diagnosis and indication with ". " only when a diagnosis exists, so "A
                    // B" with indication "C" gives "A B. C" and no diagnosis gives just "C".
                    currentGroupIndication = string.Format("{0}{1}{2}", diagnosis, !string.IsNullOrWhiteSpace(diagnosis) ? ". " : string.Empty, vibEntry.PrescriptionProperties.Indikasjon); 
                    // A change of medication name starts a header that shows the name, its
                    // indication and whether it is imported.
                    if (grouping && viewer.NavnFormStyrke != currentNameFormStrength)
                    {
                        currentNameFormStrength = viewer.NavnFormStyrke;
                        journalEntries.Add(
                            new AntiCoagulantJournalEntryGroup
                            {
                                Indication = currentGroupIndication,
                                NameFormStrength = currentNameFormStrength,
                                IsImported = vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription,
                                ShowMedicationName = true
                            });
                        // After a medication header the indication tracker holds the bare
                        // indication text, not the combined diagnosis text built above.
                        currentIndication = vibEntry.PrescriptionProperties.Indikasjon;
                        currentIsImported = vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription;
                    }
                    else if ((currentGroupIndication != currentIndication && !string.IsNullOrEmpty(currentGroupIndication)) || (vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription) != currentIsImported && vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription)
                    {
                        // Only printing indication/imported if changed from prior journal entry
                        journalEntries.Add(
                            new AntiCoagulantJournalEntryGroup { Indication = currentGroupIndication, IsImported = vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription});
                        // Updates the trackers so the next entry with the same indication and
                        // import state adds no further header.
                        currentIndication = currentGroupIndication;
                        currentIsImported = vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription;
                    }
                    
                    // Create proper journal entry
                    if (vibEntry.IsLib && vibEntry.AntiCoagulantDosingProperties != null && vibEntry.Prescription != null && this.anticoagulantDosingValidator.IsValidAkDosering(vibEntry.Prescription))
                    {
                        // Only the first Dosering of the prescription is read, so First throws if
                        // that list is empty.
                        journalEntries.Add(CreateAkJournalEntry(vibEntry.AntiCoagulantDosingProperties, vibEntry.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.First(), prescribedBy, prescribedByInitials, vibEntry.PrescriptionProperties.Diagnosis, vibEntry.PrescriptionProperties.Indikasjon, viewer.NavnFormStyrke, vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription, vibEntry.PrescriptionCreateTime));
                    }
                    else
                    {
                        // The unstructured entry uses the Dssn text as dosing and the prescription
                        // create time both as dosing date and as created date.
                        journalEntries.Add(
                            CreateUnstructuredAkJournalEntry(
                                vibEntry.PrescriptionProperties.Dssn,
                                vibEntry.PrescriptionCreateTime,
                                prescribedBy,
                                prescribedByInitials,
                                vibEntry.PrescriptionProperties.Diagnosis,
                                vibEntry.PrescriptionProperties.Indikasjon,
                                viewer.NavnFormStyrke, 
                                vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription,
                                vibEntry.PrescriptionCreateTime));
                    }
                }
            }

            return journalEntries;
        }

        /// <summary>
        /// Loaded AK journal for all legemiddelinnslag for patient.
        /// </summary>
        public List<AntiCoagulantJournal> GetAllAkVibWithJournalForPatient(System.Guid patientId)
        {
            // Sorting by history group, then head of chain first, then newest state change first,
            // puts each group's head item first so it is the one that creates and names that
            // group's journal.
            var vibEntries = this.vibItemRepository.LoadAllAKVibItemsWithJournalForPatient(patientId).OrderBy(x => x.HistoryGroupId).ThenByDescending(x => x.IsHeadOfHistoryChain).ThenByDescending(x => x.StateChangeDate).ToList();

            var akJournals = new List<AntiCoagulantJournal>();
            if (vibEntries.Any())
            {
                foreach (var vibEntry in vibEntries)
                {
                    // Unlike LoadAkJournal, the name and HPR read from the item come first here,
                    // and the approving user is used only when these give an empty prescriber.
                    var prescriber = new Prescriber(vibEntry.PrescriberName(this.configuration.ShowLastNameFirstInFullName), vibEntry.PrescriberHpr());
                    if (prescriber.IsEmpty && vibEntry.AuthoringInfo?.ApprovedBy != null)
                        prescriber = new Prescriber(this.usersRepository.GetUserByUserId(vibEntry.AuthoringInfo.ApprovedBy.Value));

                    // get journal for vibentry
                    var akJournal = akJournals.FirstOrDefault(x => x.Id == vibEntry.HistoryGroupId);
                    var prescribedBy = prescriber.Name;
                    var prescribedByInitials = prescriber.Initials;
                                        
                    // create a new 'journal' for this vibentry
                    if (akJournal == null)
                    {
                        // Name, dates and draft flag come only from the first item of the group,
                        // which the sort above makes the head of its chain; StartDate and
                        // TreatmentStartDate both take the treatment start, and EndDate stays null
                        // without a treatment stop.
                        akJournal = new AntiCoagulantJournal {
                            Id = vibEntry.HistoryGroupId,
                            Name = vibEntry.PrescriptionName,
                            TreatmentStartDate = vibEntry.TreatmentStartDate,
                            StartDate = vibEntry.TreatmentStartDate,
                            EndDate = vibEntry.TreatmentStop?.StopDate,
                            JournalEntries = new List<AntiCoagulantJournalEntryBase>(),
                            IsDraft = vibEntry.IsDraft };
                        akJournals.Add(akJournal);
                    }

                    // add entry to journal
                    var nameFormStrength = new LibViewer(vibEntry).NavnFormStyrke;
                    AntiCoagulantJournalEntryBase akJournalEntry;
                    // Unlike LoadAkJournal, this check does not require a LIB item, so any item
                    // with dosing properties and a valid dosing gets a structured entry.
                    if (vibEntry.AntiCoagulantDosingProperties != null && this.anticoagulantDosingValidator.IsValidAkDosering(vibEntry.Prescription))
                    {
                        akJournalEntry = CreateAkJournalEntry(
                        vibEntry.AntiCoagulantDosingProperties,
                        vibEntry.Prescription.ReseptDokLegemiddel.Forskrivning.Dosering.First(),
                        prescribedBy, 
                        prescribedByInitials,
                        vibEntry.PrescriptionProperties.Diagnosis, 
                        vibEntry.PrescriptionProperties.Indikasjon,
                        nameFormStrength,
                        vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription, 
                        vibEntry.PrescriptionCreateTime);
                        }
                    else
                    {
                        akJournalEntry = CreateUnstructuredAkJournalEntry(
                            vibEntry.PrescriptionProperties.Dssn,
                            vibEntry.PrescriptionCreateTime,
                            prescribedBy,
                            prescribedByInitials,
                            vibEntry.PrescriptionProperties.Diagnosis,
                            vibEntry.PrescriptionProperties.Indikasjon,
                            nameFormStrength,
                            vibEntry.PrescriptionType == PrescriptionType.ImportedPrescription,
                            vibEntry.PrescriptionCreateTime);
                    }

                    akJournal.JournalEntries.Add(akJournalEntry);
                }
            }

            // false sorts before true, so journals with no end date come first, and each part is
            // ordered by newest start date first.
            return akJournals.OrderBy(x => x.EndDate.HasValue).ThenByDescending(x => x.StartDate).ToList();
        }

        /// <summary>
        /// Create journal entry based on unstructured dosing
        /// </summary>
        private static UnstructuredAntiCoagulantJournalEntry CreateUnstructuredAkJournalEntry(string dosing, DateTime dosingDate, string prescribedBy, string prescribedByInitials, CodedValue diagnosis, string indication, string nameFormStrength, bool isImported, DateTime prescriptionCreateDate)
        {
            // Dosing text, prescriber and indication are copied as given, so nulls stay null here,
            // unlike the structured entry.
            var entry = new UnstructuredAntiCoagulantJournalEntry
            {
                Dosing = dosing, 
                DosingDate = dosingDate, 
                PrescribedBy = prescribedBy, 
                PrescriptionCreatedDate = prescriptionCreateDate,
                PrescribedByInitials = prescribedByInitials, 
                Indication = indication, 
                NameFormStrength = nameFormStrength, 
                IsImported = isImported
            };
            // Diagnosis stays unset when no coded value is given, and is otherwise "V DN", for
            // example "A B".
            if (diagnosis != null)
            {
                entry.Diagnosis = string.Format("{0} {1}", diagnosis.V, diagnosis.DN);
            }

            return entry;
        }

        /// <summary>
        /// Maps dosing properties and the first weekday dosing of a prescription onto a structured
        /// journal entry with one value per weekday.
        /// </summary>
        private static AntiCoagulantJournalEntry CreateAkJournalEntry(AntiCoagulantDosingProperties properties, FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering dosing, string prescribedBy, string prescribedByInitials, CodedValue diagnosis, string indication, string nameFormStrength, bool isImported, DateTime prescriptionCreateDate)
        {
            AntiCoagulantJournalEntry entry = new AntiCoagulantJournalEntry();
            
            // With no fixed time dosing, all seven weekday values keep their default.
            if (dosing.DoseFastTidspunkt != null)
            {
                // Each weekday takes the amount of the first fixed time dose whose weekday list
                // contains that day's code; with one dose of 2.5 listing Monday and Wednesday,
                // Monday and Wednesday get 2.5 and the other days keep the default of
                // FirstOrDefault.
                entry.AKManValue =
                    dosing.DoseFastTidspunkt
                        .Where(x => x.FastDose?.FasteUkedager != null && x.FastDose.FasteUkedager.Any(y => y.V == WeekDays.Monday.V))
                        .Select(x => x.Mengde.V).FirstOrDefault();

                entry.AKTirsValue =
                    dosing.DoseFastTidspunkt
                        .Where(x => x.FastDose?.FasteUkedager != null && x.FastDose.FasteUkedager.Any(y => y.V == WeekDays.Tuesday.V))
                        .Select(x => x.Mengde.V).FirstOrDefault();

                entry.AKOnsValue =
                    dosing.DoseFastTidspunkt
                        .Where(x => x.FastDose?.FasteUkedager != null && x.FastDose.FasteUkedager.Any(y => y.V == WeekDays.Wednesday.V))
                        .Select(x => x.Mengde.V).FirstOrDefault();

                entry.AKTorsValue =
                    dosing.DoseFastTidspunkt
                        .Where(x => x.FastDose?.FasteUkedager != null && x.FastDose.FasteUkedager.Any(y => y.V == WeekDays.Thursday.V))
                        .Select(x => x.Mengde.V).FirstOrDefault();

                entry.AKFreValue =
                    dosing.DoseFastTidspunkt
                        .Where(x => x.FastDose?.FasteUkedager != null && x.FastDose.FasteUkedager.Any(y => y.V == WeekDays.Friday.V))
                        .Select(x => x.Mengde.V).FirstOrDefault();

                entry.AKLorValue =
                    dosing.DoseFastTidspunkt
                        .Where(x => x.FastDose?.FasteUkedager != null && x.FastDose.FasteUkedager.Any(y => y.V == WeekDays.Saturday.V))
                        .Select(x => x.Mengde.V).FirstOrDefault();

                entry.AKSonValue =
                    dosing.DoseFastTidspunkt
                        .Where(x => x.FastDose?.FasteUkedager != null && x.FastDose.FasteUkedager.Any(y => y.V == WeekDays.Sunday.V))
                        .Select(x => x.Mengde.V).FirstOrDefault();
            }

            // INR values, target levels, comment and control dates are copied from the dosing
            // properties with no change.
            entry.DosingDate = properties.DosingDate;
            entry.AKInr = properties.Inr;
            entry.AnbInrNivaInitial = properties.AnbInrNivaInitial;
            entry.AnbInrNivaFinal = properties.AnbInrNivaFinal;
            entry.Commentary = properties.Commentary;
            entry.ControlDate = properties.ControlDate;
            // Null or empty prescriber name and initials become an empty string, so the entry
            // never carries null for them.
            entry.PrescribedBy = !string.IsNullOrEmpty(prescribedBy) ? prescribedBy : string.Empty;
            entry.PrescriptionCreatedDate = prescriptionCreateDate;
            entry.PrescribedByInitials = !string.IsNullOrEmpty(prescribedByInitials) ? prescribedByInitials : string.Empty;
            entry.Indication = indication;
            entry.NameFormStrength = nameFormStrength;
            entry.IsImported = isImported;
            entry.DateCurrentInrControl = properties.DateCurrentInrControl;
            entry.DateNextInrControl = properties.DateNextInrControl;
            // Same "V DN" diagnosis format as the unstructured entry, left unset when no coded
            // value is given.
            if (diagnosis != null)
            {
                entry.Diagnosis = string.Format("{0} {1}", diagnosis.V, diagnosis.DN);
            }

            return entry;
        }

        #region Helper methods for getting indexer

        /// <summary>
        /// Passes the flag that limits the check to active journals straight to the repository.
        /// </summary>
        public bool HasAnticoagulantJournals(Guid patientId, bool onlyActiveJournals)
        {
            return
                this.vibItemRepository.HasAnticoagulantJournals(patientId, onlyActiveJournals);
        }

        /// <summary>
        /// Materialises the repository result into a new list before returning it.
        /// </summary>
        public List<VibItem> GetAllAnticoagulantVibItems(Guid patientId, bool onlyActiveItems)
        {
            return
                this.vibItemRepository.GetAllAnticoagulantVibItems(patientId, onlyActiveItems).ToList();
        }

        /// <summary>
        /// Checks for any anticoagulant item, optionally only active ones, with no further
        /// filtering here.
        /// </summary>
        public bool HasAnticoagulantVibItems(Guid patientId, bool onlyActiveItems)
        {
            return
                this.vibItemRepository.HasAnticoagulantVibItems(patientId, onlyActiveItems);
        }

        #endregion
    }
}
