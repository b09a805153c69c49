using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Exceptions;
using FM.Core.Repositories;
using FM.Common.DataModel.ApiCodes;
using static FM.Common.DataModel.CodingSystems;
using M1ReseptDokLegemiddel = FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel;

namespace FM.Core.Businesslogic.Epj
{
    /// <summary>
    /// The prescriptions an EPJ hands in become local prescriptions: each is written as an M1 (IReseptGenerator) and
    /// built into an item of the patient (IVibItemBuilder) the way an imported prescription is; a prescription whose
    /// id is already stored is known and left as it is. An item is saved through its state machine with the EPJ as
    /// its source. The EPJ's discharge list (SkrivLibVedUtskrivning) gives one unsaved item per entry, carrying the
    /// entry's list id, start and stop, for the discharge handling to match.
    /// </summary>
    public class HandlePrescriptionsForEpj : IHandlePrescriptionsForEpj
    {
        private readonly IPatientRepository patientRepository;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IReseptGenerator reseptGenerator;
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly ITryToParseAndValidateXmlFromBase64 parser;
        private static readonly I18NProperties I18N = I18NProperties.Instance;

        public HandlePrescriptionsForEpj(IPatientRepository patientRepository, IVibItemRepository vibItemRepository, IReseptGenerator reseptGenerator,
            IVibItemBuilder vibItemBuilder, IStateMachineProvider stateMachineProvider, ITryToParseAndValidateXmlFromBase64 parser)
        {
            this.patientRepository = patientRepository;
            this.vibItemRepository = vibItemRepository;
            this.reseptGenerator = reseptGenerator;
            this.vibItemBuilder = vibItemBuilder;
            this.stateMachineProvider = stateMachineProvider;
            this.parser = parser;
        }

        /// <summary>
        /// Return code 0 when every unknown prescription was saved; a prescription that cannot be saved stops it with
        /// an exception naming it.
        /// </summary>
        public SkrivKorrespondanseInfoSvar SkrivKorresondanseInfo(Guid patientId, IList<EpjResept> prescriptions)
        {
            SaveUnknown(patientId, prescriptions);
            return new SkrivKorrespondanseInfoSvar { Returkode = ReturnCode.Ok };
        }

        /// <summary>
        /// The repositories work on the data context of the request, which the caller points at the database the
        /// prescriptions go to.
        /// </summary>
        public void SavePrescriptionsForPatients(IList<Tuple<PatientItem, IEnumerable<EpjResept>>> patientsAndPrescriptions)
        {
            foreach (var patientAndPrescriptions in patientsAndPrescriptions ?? new List<Tuple<PatientItem, IEnumerable<EpjResept>>>())
            {
                SaveUnknown(patientAndPrescriptions.Item1.Id, patientAndPrescriptions.Item2?.ToList());
            }
        }

        public IList<VibItem> GetUnknownPrescriptionsForPatientForSkrivPasient(Guid patientId, IList<EpjResept> prescriptions, bool writePrescriptionsToVib)
        {
            var patient = patientRepository.GetPatientById(patientId);
            var result = new List<VibItem>();
            foreach (var prescription in prescriptions ?? new List<EpjResept>())
            {
                if (PrescriptionExists(prescription.ReseptId))
                {
                    continue;
                }

                var vibItem = ToVibItem(patient, prescription);
                vibItem.InVib = writePrescriptionsToVib;
                result.Add(vibItem);
            }

            return result;
        }

        /// <summary>
        /// False when the item's state machine does not allow saving it. A new item gets its treatment when stored.
        /// </summary>
        public bool SaveSinglePrescriptionForPatient(VibItem vibItem)
        {
            var stateMachine = stateMachineProvider.GetStateMachineForItem(vibItem);
            if (!stateMachine.CanSave)
            {
                return false;
            }

            stateMachine.Save(false, RecallReasonCodes.OtherReason, vibItem.ItemSource ?? ItemSource.Epj);
            return true;
        }

        /// <summary>
        /// Deleted, discarded and removed prescriptions count too, as their id is taken.
        /// </summary>
        public bool PrescriptionExists(string rfId)
        {
            return !string.IsNullOrWhiteSpace(rfId) && vibItemRepository.LoadVibItemByMessageId(rfId, true, true, true) != null;
        }

        public IEnumerable<DischargeHandlingResult> GetVibItemsFromSkrivLibVedUtskrivning(PatientItem patientItem, IList<LibOppforing> libOppforings)
        {
            var result = new List<DischargeHandlingResult>();
            foreach (var entry in libOppforings ?? new List<LibOppforing>())
            {
                var document = entry.ReseptDokLegemiddel?.TypedValue;
                var vibItem = ToVibItem(patientItem, new EpjResept
                {
                    ReseptId = string.IsNullOrWhiteSpace(entry.ReseptId) ? null : entry.ReseptId,
                    PrescriptionDate = entry.SistEndret,
                    ReseptDokLegemiddel = document == null ? null : parser.TryParseAndValidateXml<M1ReseptDokLegemiddel>(document, true)
                });

                vibItem.ExternalId = Guid.TryParse(entry.LibId, out var libId) ? libId : (Guid?)null;
                if (entry.DatoOppstart.HasValue)
                {
                    vibItem.TreatmentStartDate = entry.DatoOppstart.Value;
                }

                var stop = entry.SeponeringsInfomasjon;
                if (stop != null && stop.Seponeringsdato != DateTime.MinValue)
                {
                    vibItem.TreatmentStop = new TreatmentStop
                    {
                        StopDate = stop.Seponeringsdato,
                        ActionTime = stop.Seponeringstidspunkt == DateTime.MinValue ? stop.Seponeringsdato : stop.Seponeringstidspunkt,
                        Comment = stop.Seponeringsgrunn,
                        Reason = SeponeringReasonM25.Other,
                        StoppedByExternalName = stop.SeponertAv
                    };
                }

                result.Add(new DischargeHandlingResult(entry, vibItem));
            }

            return result;
        }

        private void SaveUnknown(Guid patientId, IList<EpjResept> prescriptions)
        {
            foreach (var vibItem in GetUnknownPrescriptionsForPatientForSkrivPasient(patientId, prescriptions, true))
            {
                vibItem.ItemSource = ItemSource.Epj;
                if (!SaveSinglePrescriptionForPatient(vibItem))
                {
                    throw new BusinessLogicException(I18N.EpjApiSkrivPasientCouldNotSavePrescription(vibItem.RfId));
                }
            }
        }

        /// <summary>
        /// The item of an EPJ prescription is an imported prescription.
        /// </summary>
        private VibItem ToVibItem(PatientItem patient, EpjResept prescription)
        {
            var vibItem = vibItemBuilder.CreateNewVibItem(patient.Id, PrescriptionType.ImportedPrescription, null, null,
                reseptGenerator.NewReseptForEpjApiPrescriptions(prescription, patient));
            vibItem.PrescriptionCreateTime = prescription.PrescriptionDate;
            vibItemBuilder.CreateVirkestoffList(vibItem);
            return vibItem;
        }
    }
}
