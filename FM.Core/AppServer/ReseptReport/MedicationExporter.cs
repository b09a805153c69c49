/*
 * Exports the stored prescriptions of a list of patients as one XML correspondence file per
 * patient, then zips the folder. For each id pair, the patient is found by the old identifier and
 * its prescriptions are loaded through the VIB service. The patient's identifier is then replaced
 * by the new one, and the document is written under the old id's file name. A failure for one
 * patient is logged and the loop moves on, and progress messages go to the shared tracker
 * throughout.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Utilities.Compression;
using FM.Core.Repositories;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FM.Common.DataModel.ApiCodes;

namespace FM.Core.AppServer.ReseptReport
{
    public class MedicationExporter : IMedicationExporter
    {
        private readonly IPatientRepository patientRepository;
        private readonly IWcfVibService wcfVibService;
        private readonly IFileCompressor fileCompressor;
        private readonly ITrackProgress trackProgress;
        private readonly IClock clock;

        public MedicationExporter(IPatientRepository patientRepository, IWcfVibService wcfVibService, IFileCompressor fileCompressor, ITrackProgress trackProgress, IClock clock)
        {
            this.patientRepository = patientRepository;
            this.wcfVibService = wcfVibService;
            this.fileCompressor = fileCompressor;
            this.trackProgress = trackProgress;
            this.clock = clock;
        }

        public void Generate(IList<PatientIdPair> patients, string folderPath)
        {
            // Counts only the patients whose file was written, so "Processing n of total" can stay
            // below the list position when patients are missing or fail.
            int counter = 0;
            trackProgress.Track("Starting...");
            foreach (PatientIdPair patientIdPair in patients)
            {
                try
                {
                    var ident = new Ident(patientIdPair.OldId, CodingSystems.Identity.Xxx);
                    PatientItem patient = patientRepository.FindPatientFromIdent(new List<Ident>
                                                                                     {
                                                                                         ident
                                                                                     });

                    if (patient != null)
                    {
                        // This answer object collects the loaded prescriptions in its Resept list,
                        // and that list is handed to the correspondence document below.
                        var skrivDataKorrespondance = new LesVarerIBrukSvar
                        {
                            Returkode = ReturnCode.Ok
                        };

                        trackProgress.Track(string.Format("Enumerating prescriptions for patient {0}, this can take some time, please wait.", patient.FullName));
                        foreach (var prescription in wcfVibService.LoadVibItemsForLesVarerIBruk(patient.Id, false, null, null, false).EpjApiResepts)
                        {
                            skrivDataKorrespondance.Resept.Add((Resept)prescription);
                        }

                        // Overwrites the identifier on the loaded patient object so the exported
                        // Pasient carries the new id. First throws if the patient has no
                        // identifier of this type, and the catch below logs that.
                        patient.Patient.Ident.First(x => x.TypeId == CodingSystems.Identity.Xxx).Id = patientIdPair.NewId;
                        var skrivDataKorrespondanseInfo = new SkrivKorrespondanseInfo
                        {
                            LoginInfo = null,
                            Pasient = patient.ToPasient(clock),
                            Resept = skrivDataKorrespondance.Resept
                        };
                        trackProgress.Track("Saving temporary patient file.");
                        // The file is named after the old id, though its content holds the new
                        // one.
                        File.WriteAllText(string.Format("{0}\\{1}.xml", folderPath, patientIdPair.OldId), skrivDataKorrespondanseInfo.ToString(), Encoding.UTF8);
                        counter++;

                        trackProgress.Track(string.Format("Processing {0} of {1}", counter, patients.Count));
                    }
                    else
                    {
                        trackProgress.Log(string.Format("Patient with id {0} not found on the database", patientIdPair.OldId));
                    }
                }
                catch (Exception ex)
                {
                    // The full exception goes to the log, and the user sees only a short notice
                    // before the next patient is handled.
                    trackProgress.Log(ex.ToString());
                    trackProgress.Track("Error occurred. Check log file for details.");
                }
            }

            trackProgress.Track("Generating zip file...");
            // Runs after the loop however many patients failed, so the archive holds whatever
            // files were written.
            fileCompressor.CompressFolder("PatientsMedication.zip", folderPath);
            trackProgress.Track("File saved successfully. (PatientsMedication.zip)");
        }
    }
}
