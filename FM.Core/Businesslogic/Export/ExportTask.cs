/*
 * Exports every patient id returned by the patient repository into a single indented UTF-8 XML
 * file under the given folder, with each patient's prescriptions, CAVE data and prescription
 * history. Start wraps DoExport and turns any exception into a logged message and a false result.
 * DoExport opens the file through GetXmlTextWriter, which writes the declaration and leaves the
 * root element open. It then appends one serialized ImportPasient per patient via
 * WritePatientAndPrescriptions, and CloseWriter ends the root. The console logger is shared state:
 * DoExport writes progress to it and GetProgress returns its accumulated text.
 */
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.M1;
using FM.Common.Framework;
using FM.Core.Businesslogic.Epj;
using FM.Core.Framework;
using FM.Core.Framework.Logging;
using FM.Core.Repositories;
using StructureMap;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Xml.Schema.Linq;
using IVibItemToReseptConverter = FM.Core.Businesslogic.Epj.IVibItemToReseptConverter;

namespace FM.Core.Businesslogic.Export
{
    public class ExportTask : IExportTask
    {
        private readonly IPatientRepository patientRepository;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IUserRepository userRepository;
        private readonly IPatientUnstructuredHistoryRepository unstructuredHistoryRepository;
        private readonly ICaveInfoToCaveConverter caveInfoToCaveConverter;
        private readonly IWcfMedicationService medicationService;
        private readonly IClock clock;
        private readonly IVibItemToReseptConverter vibItemToReseptConverter;
        private readonly IWrapVibItemsIntoVibItemInfo vibItemsIntoVibItemInfoWrapper;
       
        /// <summary>
        /// Created here rather than injected; it collects all progress and error text, which is
        /// what GetProgress returns.
        /// </summary>
        private readonly IConsoleLogger logger = new ConsoleLogger();

        public ExportTask(IPatientRepository patientRepository, IVibItemRepository vibItemRepository, IUserRepository userRepository, IPatientUnstructuredHistoryRepository unstructuredHistoryRepository, ICaveInfoToCaveConverter caveInfoToCaveConverter, IWcfMedicationService medicationService, IClock clock, IVibItemToReseptConverter  vibItemToReseptConverter, IWrapVibItemsIntoVibItemInfo vibItemsIntoVibItemInfoWrapper)
        {
            this.patientRepository = patientRepository;
            this.vibItemToReseptConverter = vibItemToReseptConverter;
            this.clock = clock;
            this.medicationService = medicationService;
            this.caveInfoToCaveConverter = caveInfoToCaveConverter;
            this.unstructuredHistoryRepository = unstructuredHistoryRepository;
            this.userRepository = userRepository;
            this.vibItemRepository = vibItemRepository;
            this.vibItemsIntoVibItemInfoWrapper = vibItemsIntoVibItemInfoWrapper;
        }

        /// <summary>
        /// Returns true only when DoExport finished without throwing. A transaction timeout is
        /// reported with the message from Transactions, and any other exception is logged with its
        /// full text.
        /// </summary>
        public bool Start(string path)
        {
            string error = null;
            try
            {
                DoExport(path);
            }
            catch (Exception ex)
            {
                if (Transactions.IsTransactionTimeout(ex))
                {
                    error = Transactions.GetTransactionTimeoutMessage(ex);
                }
                else
                {
                    error = "Eksport feilet av ukjent grunn.  Detaljer:\n" + ex;
                }
            }

            if (error != null)
            {
                logger.WriteLine("\n\n" + error);
            }

            return error == null;
        }

        public void DoExport(string path)
        {
            // A null or empty folder is rejected before anything is loaded or written.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Filplassering må innehole gyldig mappe", nameof(path));
            }

            logger.WritePadded("Forbereder");
            userRepository.LoadAllUserNamesIntoCache();
            IList<Guid> patients = patientRepository.GetAllPatientIds();
            logger.WriteDone();

            logger.WritePadded($"Eksporterer {patients.Count} pasienter");
            // The yyyyMMdd-HHmmss timestamp gives each run its own file name, unless two exports
            // start within the same second.
            var fileName = Path.Combine(path, $"Forskrivningsmodul Pasient Export {clock.Now:yyyyMMdd-HHmmss}.xml");
            XmlTextWriter xmlTextWriter = GetXmlTextWriter(fileName);
            var numPatients = 0;
            var numPrescriptions = 0;

            foreach (Guid patientId in patients)
            {
                PatientItem patient = patientRepository.GetPatientById(patientId);
                IList<VibItem> prescriptions = vibItemRepository.LoadPrescriptionsToExportForPatient(patientId);
                IList<VibItem> history = vibItemRepository.LoadPrescriptionHistoryToExportForPatient(patientId);
                // The unstructured history is fetched only for patients flagged as having one;
                // otherwise it is null, which WritePatientAndPrescriptions treats as absent.
                string unstructuredHistory = patient.HasUnstructuredHistory ? unstructuredHistoryRepository.GetHistoryForPatient(patient.Id) : null;

                numPrescriptions += WritePatientAndPrescriptions(xmlTextWriter, patient, prescriptions, unstructuredHistory, history);
                // Post-increment passes the count before this patient, so with 10 patients the
                // calls report 0 through 9 of 10, while numPatients ends at 10.
                logger.SetProgress(numPatients++, patients.Count);
            }

            // Ends the root element opened in GetXmlTextWriter; it must follow the loop so that
            // every patient element lands inside the root.
            CloseWriter(xmlTextWriter);
            logger.WriteDone();
            logger.WriteLine("\nEksporterte {0} pasienter og {1} resepter til fil:\n{2}.", numPatients, numPrescriptions, fileName);
        }

        /// <summary>
        /// Builds one ImportPasient from the patient, its prescriptions and both kinds of history,
        /// then serializes it into the already open writer. Returns how many prescriptions were
        /// loaded for the patient.
        /// </summary>
        private int WritePatientAndPrescriptions(XmlWriter writer, PatientItem patient, IList<VibItem> prescriptions, string unstructuredHistory, IList<VibItem> history)
        {
            ImportPasient pasient = new ImportPasient
            {
                CAVE = caveInfoToCaveConverter.Convert(patient.CaveInfo, medicationService),
                Pasient = patient.ToPasient(clock),
            };

            foreach (VibItemInfoBase prescription in vibItemsIntoVibItemInfoWrapper.WrapVibWithChecks(prescriptions, patient.Id))
            {
                // The previous item's RfId is looked up only among this patient's exported
                // prescriptions. An empty PreviousVibItemId or a failed lookup gives null.
                var previousRfid = prescription.PreviousVibItemId != Guid.Empty 
                    ? prescriptions.FirstOrDefault(x => x.Id == prescription.PreviousVibItemId)?.RfId
                    : null;

                // The wrapped item points back to its source VibItem through VibItemId; the cast
                // yields null when the wrapped item is not a LibItemInfo.
                pasient.Resept.Add(vibItemToReseptConverter.Convert(prescriptions.First(x => x.Id == prescription.VibItemId),
                    previousRfid, prescription as LibItemInfo, false));
            }

            // Whitespace-only history counts as none, so ReseptHistorikk is then left unassigned.
            if (!string.IsNullOrWhiteSpace(unstructuredHistory))
            {
                pasient.ReseptHistorikk = new ReseptHistorikk { TypedValue = Encoding.UTF8.GetBytes(unstructuredHistory) };
            }

            // The structured history list is assigned only when there is at least one history
            // entry.
            if (history != null && history.Any())
            {
                pasient.StruktutertReseptHistorikk = new List<StruktutertReseptHistorikk>();

                foreach (VibItem prescription in history)
                {
                    pasient.StruktutertReseptHistorikk.Add(new StruktutertReseptHistorikk
                    {
                        LibId = prescription.HistoryGroupId.ToString(),
                        ReseptType = prescription.PrescriptionType.V,
                        Resept = GetReseptDok(prescription),
                    });
                }
            }

            // Set to true for every exported patient, independent of the patient's data.
            pasient.SamtykkeM96 = true;

            ((IXmlSerializable)pasient).WriteXml(writer);
            // Counts the loaded prescriptions, not the wrapped items actually added to Resept.
            return prescriptions.Count;
        }

        /// <summary>
        /// Finds the single Resept document in the item's M1ConvertedClone and strips empty and
        /// non-M1 elements. It then returns the ReseptDokLegemiddel part, or the
        /// ReseptDokHandelsvare part when that is null, as UTF-8 XML text.
        /// </summary>
        private static byte[] GetReseptDok(VibItem prescription)
        {
            FM.Common.DataModel.M1.V2013_10_08.Resept resept = prescription.M1ConvertedClone.FindSingleDocument<FM.Common.DataModel.M1.V2013_10_08.Resept>();

            resept.RemoveEmptyElementsAndElementsNotUsedInM1();

            var legemiddelEllerHandelsvare = resept.ReseptDokLegemiddel != null ? resept.ReseptDokLegemiddel.Untyped : resept.ReseptDokHandelsvare.Untyped;
            return System.Text.Encoding.UTF8.GetBytes(legemiddelEllerHandelsvare.ToString());
        }
        
        public string GetProgress()
        {
            return logger.ToString();
        }

        /// <summary>
        /// Opens the export file and writes the XML declaration plus a root element with the epjapi
        /// prefix, whose name and namespace come from ImportPasientInfo's schema metadata. The root
        /// stays open so per-patient elements can be appended.
        /// </summary>
        private static XmlTextWriter GetXmlTextWriter(string file)
        {
            var writer = new XmlTextWriter(file, System.Text.Encoding.UTF8)
            {
                Formatting = Formatting.Indented,
                Indentation = 3,
                IndentChar = ' ',
            };
            writer.WriteStartDocument();

            IXMetaData meta = new ImportPasientInfo();
            writer.WriteStartElement("epjapi", meta.SchemaName.LocalName, meta.SchemaName.NamespaceName);

            return writer;
        }

        private static void CloseWriter(XmlWriter writer)
        {
            writer.WriteEndElement();
            writer.Close();
        }
    }
}
