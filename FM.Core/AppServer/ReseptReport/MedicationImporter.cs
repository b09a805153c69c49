/*
 * Imports patient prescriptions from a zip of XML correspondence files. Each file under the
 * PatientFiles folder is parsed, its prescriptions are converted by the validator, and the patient
 * is found by the identifier carried in the file. The converted prescriptions are then sent to the
 * VIB service. A file counts as imported only when the service answers with return code 0. Every
 * failure is logged before the next file, and a summary appears only when some files went
 * uncounted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Epj;
using VALMEBEX.Common.ClientServerApi.Epj;
using FM.Common.ClientServerApi.Faults;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Utilities.Compression;
using FM.Core.Repositories;
using Xml.Schema.Linq;

namespace FM.Core.AppServer.ReseptReport
{
    public class MedicationImporter : IMedicationImporter
    {
        private readonly IPatientRepository patientRepository;
        private readonly IWcfVibService wcfVibService;
        private readonly IFileCompressor fileCompressor;
        private readonly IEpjReseptValidator epjReseptValidator;
        private readonly ITrackProgress trackProgress;

        public MedicationImporter(IPatientRepository patientRepository, IWcfVibService wcfVibService, IFileCompressor fileCompressor, IEpjReseptValidator epjReseptValidator, ITrackProgress trackProgress)
        {
            this.patientRepository = patientRepository;
            this.wcfVibService = wcfVibService;
            this.fileCompressor = fileCompressor;
            this.epjReseptValidator = epjReseptValidator;
            this.trackProgress = trackProgress;
        }

        public void Import(string zipFilePath)
        {
            trackProgress.Track("Unziping file");
            fileCompressor.UnZip(zipFilePath, "PatientMedicationFiles");

            // Files are read from PatientFiles beneath the unpacked folder in the current working
            // directory, so the archive must hold its files in that subfolder.
            string[] files = Directory.GetFiles(string.Format("{0}\\PatientMedicationFiles\\PatientFiles", Directory.GetCurrentDirectory()));

            int importedSuccessfully = 0;

            trackProgress.Track("Import process is initializing.");
            foreach (string file in files)
            {
                try
                {
                    var skrivKorrespondanseInfo = XTypedServices.Load<SkrivKorrespondanseInfo>(file);
                    // Conversion happens before the patient lookup, so it also runs for files
                    // whose patient is not found.
                    ReseptConversionResult reseptConversionResult = epjReseptValidator.ConvertResepts(skrivKorrespondanseInfo.Resept);
                    // This is the identifier the exporter writes into each file. If the file has
                    // no identifier of this type, FirstOrDefault yields null, and reading Id
                    // throws into the general catch branch.
                    string patientId = skrivKorrespondanseInfo.Pasient.Id.FirstOrDefault(x => x.TypeId == CodingSystems.Identity.Xxx)
                        .Id;
                    PatientItem patient = patientRepository.FindPatientFromIdent(new List<Ident>
                                                                                     {
                                                                                         new Ident(patientId, CodingSystems.Identity.Xxx)
                                                                                     });

                    if (patient != null)
                    {
                        int? returnCode = ((SkrivKorrespondanseInfoSvar)wcfVibService.FromEpjSkrivKorrespondanseInfo(patient.Id, reseptConversionResult.ConvertedResepts)).Returkode;
                        // A null or non-zero return code leaves the file uncounted without any log
                        // entry, so it shows up only in the final summary.
                        if (returnCode==0)
                        {
                            importedSuccessfully++;
                        }
                    }
                    else
                    {
                        trackProgress.Log(string.Format("Patient with id {0} not found on the database", patientId));
                    }
                }
                catch (Exception ex)
                {
                    Type exceptionType = ex.GetType();
                    // Generic FaultException types have their fault detail logged; any other
                    // exception is logged in full, and the file stays
                    // uncounted.
                    if (exceptionType.IsGenericType && exceptionType.GetGenericTypeDefinition() == typeof(FaultException<>))
                    {
                        // Detail is read dynamically because the generic fault type is known only
                        // at run time. A detail of any other type becomes null and falls back to
                        // logging the whole exception.
                        var information = ((dynamic)ex).Detail as SkrivKorrespondanseInfoFault;

                        if (information != null)
                        {
                            string message = information.SkrivKorrespondanseInfoSvar.Feilmelding;
                            string monodFault = information.SkrivKorrespondanseInfoSvar.InternFeilmelding;
                            // Logs the service's error message and its internal message on
                            // separate lines.
                            trackProgress.Log(string.Format("Error {0}:{1}{2}", message,Environment.NewLine,monodFault));
                        }
                        else
                        {
                            trackProgress.Log(ex.ToString());
                        }
                        

                        trackProgress.Track("Error occured. Check log file for details.");
                    }
                    else
                    {
                        trackProgress.Log(ex.ToString());
                        trackProgress.Track("Error occured. Check log file for details.");
                    }
                }
            }

            // For example, 10 files with 8 counted give "Number of files: 10 ,\n Imported
            // successfully: 8", while equal counts go straight to the completion message.
            if (importedSuccessfully != files.Count())
            {
                trackProgress.Track(string.Format("Number of files: {0} ,\n Imported successfully: {1}", files.Count(), importedSuccessfully));
            }
            
            trackProgress.Track("Import is complete.");
        }
    }
}
