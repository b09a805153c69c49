using System;
using System.Collections.Generic;
using System.Linq;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.Import
{
    /// <summary>
    /// Imports the patients of the XML files under a folder (the export's ImportPasientInfo files): each patient
    /// that passes the validator is registered, or updated when known, by its identities as the EPJ API does it.
    /// The console log doubles as the progress text returned by GetProgress, and ends with the result.
    /// </summary>
    public class ImportTask : IImportTask
    {
        private readonly IXmlFileLoader fileLoader;
        private readonly IPatientValidator patientValidator;
        private readonly IEpjPatientPersister epjPatientPersister;

        private readonly IConsoleLogger logger = new ConsoleLogger();

        public ImportTask(IXmlFileLoader fileLoader, IPatientValidator patientValidator, IEpjPatientPersister epjPatientPersister)
        {
            this.fileLoader = fileLoader;
            this.patientValidator = patientValidator;
            this.epjPatientPersister = epjPatientPersister;
        }

        /// <summary>
        /// False when the folder is not given or the import stops on an error (logged); a patient that fails
        /// validation is only logged and skipped.
        /// </summary>
        public bool Start(string path)
        {
            try
            {
                DoImport(path);
                return true;
            }
            catch (Exception ex)
            {
                logger.WriteLine("\n\n" + (Transactions.IsTransactionTimeout(ex) ? Transactions.GetTransactionTimeoutMessage(ex) : "Import feilet av ukjent grunn.  Detaljer:\n" + ex));
                return false;
            }
        }

        private void DoImport(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("Filplassering må innehole gyldig mappe", nameof(path));
            }

            logger.WritePadded("Leser filer");
            var patients = fileLoader.LoadFiles(path);
            logger.WriteDone();
            foreach (var error in fileLoader.Errors)
            {
                logger.WriteLine(error);
            }

            logger.WritePadded($"Importerer {patients.Count} pasienter");
            var imported = 0;
            var rejections = new List<string>();
            for (var i = 0; i < patients.Count; i++)
            {
                var messages = patientValidator.ValidatePatient(patients[i].Pasient).ToList();
                if (messages.Any())
                {
                    rejections.AddRange(messages);
                }
                else if (epjPatientPersister.UpdatePatientFromEpj(patients[i].Pasient, true) != null)
                {
                    imported++;
                }

                logger.SetProgress(i + 1, patients.Count);
            }

            logger.WriteDone();
            rejections.ForEach(message => logger.WriteLine(message));
            logger.WriteLine("\nImporterte {0} av {1} pasienter fra mappen:\n{2}.", imported, patients.Count, path);
        }

        public string GetProgress()
        {
            return logger.ToString();
        }
    }
}
