/*
 * Builds one export document of healthcare-person records for all users that the user-id query
 * returns. Start reads the ids on one connection and posts each to a dataflow block, which runs
 * HandleSingleUser on up to one worker per processor. Each call opens its own connection and data
 * context, loads the user with roles, specialities and professional document, maps them to an
 * export record, and appends it to a shared list under a lock. Start then completes the block,
 * waits for every worker, and wraps the list, whose order follows finish time rather than read
 * order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using static FM.Common.DataModel.CodingSystems;
using FM.Core.Repositories.Impl;
using FM.DataExporter.Framework;
using UserRoleEntity = FM.Core.Repositories.Impl.UserRoleEntity;
using UserSpecialityEntity = FM.Core.Repositories.Impl.UserSpecialityEntity;

namespace FM.DataExporter.ExportLogic
{
    public class UserDataExport : IUserDataExport
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportLog exportLog;
        /// <summary>
        /// Created anew by each Start call; each posted id becomes one HandleSingleUser call.
        /// </summary>
        private ActionBlock<Guid> userHandler;
        /// <summary>
        /// Guards result, the only state that the parallel workers write.
        /// </summary>
        private object locker;
        private string exportPath;
        /// <summary>
        /// Shared output list, filled by the workers and returned by Start.
        /// </summary>
        private List<dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.BrukereLocalType.HelsepersonLocalType> result;

        public UserDataExport(IDatabaseExportConfiguration databaseConfiguration, IExportLog exportLog,
        IDataContextProvider dataContextProvider)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.dataContextProvider = dataContextProvider;
        }

        public async Task<dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport> Start(
            string exportPath, CancellationTokenSource cancellationSource)
        {
            // Start resets locker and result here, and HandleSingleUser depends on both, so no id
            // may be posted before these assignments run; a second Start call replaces the list.
            this.exportPath = exportPath;
            this.locker = new object();
            this.result = new List<dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.BrukereLocalType.HelsepersonLocalType>();
            //
            // set up the user handler
            //
            this.userHandler = new ActionBlock<Guid>(
                (userId) => HandleSingleUser(userId),
                new ExecutionDataflowBlockOptions
                {
                    EnsureOrdered = false,
                    MaxDegreeOfParallelism = Environment.ProcessorCount,
                    CancellationToken = cancellationSource.Token
                }
            );
            var connectionString = this.databaseConfiguration.DatabaseConnectionString;
            //
            // create the connection and sql command...
            //
            using (var connection = new SqlConnection(connectionString))
            {
                // The command timeout comes from configuration, not the ADO.NET default.
                using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(
                    SqlCommandStrings.GetUserIds, connection, this.databaseConfiguration.CommandTimeout))
                {
                    // A newly created SqlConnection starts closed, so this opens it before the
                    // reader runs.
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    //
                    // Read through the user ids, and push them onto the queue...
                    //
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        // With no rows, nothing is posted and Start returns a document whose
                        // Helseperson list is empty.
                        if (reader.HasRows)
                        {
                            while (await reader.ReadAsync().ConfigureAwait(false))
                            {
                                // The Id column is read as text and parsed. A value that is not a
                                // GUID throws FormatException out of Start, because only
                                // HandleSingleUser catches errors. No bounded capacity is set, so
                                // SendAsync accepts ids as fast as the reader supplies them.
                                await this.userHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                            }
                        }
                    }
                }
            }

            // Without Complete, Completion would never finish and Start would wait forever.
            this.userHandler.Complete();
            exportLog.Log("No more user ids to produce.");
            //
            // await the blocks to finish, so we are consistent
            //
            await
            this.userHandler.Completion;
            return new dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport
            { Brukere = new dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.BrukereLocalType { Helseperson = result } };
        }

        /// <summary>
        /// Maps one user to an export record and appends it to the shared list. All failures are
        /// logged and swallowed, so a bad user is left out instead of stopping the export.
        /// </summary>
        private void HandleSingleUser(Guid userId)
        {
            try
            {
                var connectionString = this.databaseConfiguration.DatabaseConnectionString;
                // Turning off object tracking also turns off deferred loading in LINQ to SQL.
                // Without these LoadWith calls the role and speciality collections read below
                // would not be loaded.
                var loadOptions = new DataLoadOptions();
                loadOptions.LoadWith<UserEntity>(user => user.UserRoleEntities);
                loadOptions.LoadWith<UserEntity>(user => user.UserSpecialityEntities);
                // Each worker opens its own connection and context, because parallel calls cannot
                // share one DataContext.
                using (var connection = new SqlConnection(connectionString))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    using (var db = new FmDataContext(connection))
                    {
                        db.ObjectTrackingEnabled = false;
                        db.LoadOptions = loadOptions;

                        //select database info from helsepersonell
                        var result = db.UserEntities
                        .Select(u => new { u, healthCareDoc = db.DocumentEntities.FirstOrDefault(x => x.Id == u.HealthcareProfessionalDocumentId) })
                        .Where(h => h.u.Id == userId)
                        .Select(h => new Tuple<UserEntity, DocumentEntity>(h.u, h.healthCareDoc))
                        .FirstOrDefault();

                        // The query pairs the user with the first document whose Id matches
                        // HealthcareProfessionalDocumentId, giving null when there is none. If no
                        // user has this id, the whole result is null and nothing is added. This
                        // local result hides the shared list field, which is why that field is
                        // reached through this.result.
                        if(result != null)
                        {
                            var helseperson = new dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.BrukereLocalType.HelsepersonLocalType();

                            var user = result.Item1;
                            // With no document, or a document that yields no typed object, every
                            // personal field below is skipped and only the user-table fields are
                            // filled.
                            var healthcareperson = result.Item2?.GetTypedObjectData <FM.Common.DataModel.MsgHead.V2006_05_24.HealthcareProfessional>();

                            if(healthcareperson != null)
                            {
                                if(healthcareperson.Address != null)
                                {
                                    // A blank Postbox becomes null. County and Country are null
                                    // when their code value is blank. When a value is present with
                                    // a display name, the coded string is copied as is. When the
                                    // display name is blank, the value is looked up in
                                    // MunicipalCodes or CountryCodes; for example, a County that
                                    // has only V set is rebuilt from MunicipalCodes.FromValue(V).
                                    helseperson.Address = new dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Address { Type=dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(healthcareperson.Address?.Type), StreetAdr = healthcareperson.Address?.StreetAdr, PostalCode = healthcareperson.Address?.PostalCode, City = healthcareperson.Address?.City, Postbox = !string.IsNullOrWhiteSpace(healthcareperson.Address?.Postbox) ? healthcareperson.Address?.Postbox : (string)null, County = !string.IsNullOrWhiteSpace(healthcareperson.Address?.County?.V) ? (!string.IsNullOrWhiteSpace(healthcareperson.Address?.County.DN) ? dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(healthcareperson.Address?.County) : dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(MunicipalCodes.FromValue(healthcareperson.Address?.County.V))) : (dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS)null, Country = !string.IsNullOrWhiteSpace(healthcareperson.Address?.Country?.V) ? (!string.IsNullOrWhiteSpace(healthcareperson.Address?.Country.DN) ? dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(healthcareperson.Address?.Country) : dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(CountryCodes.FromValue(healthcareperson.Address?.Country.V))) : (dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS) null };
                                }

                                helseperson.DateOfBirth = healthcareperson.DateOfBirth;
                                helseperson.FamilyName = healthcareperson.FamilyName;
                                helseperson.GivenName = healthcareperson.GivenName;
                                helseperson.MiddleName = healthcareperson.MiddleName;
                                // Same rule as County and Country above, using the country table.
                                helseperson.Nationality = !string.IsNullOrWhiteSpace(healthcareperson.Nationality?.V) ? (!string.IsNullOrWhiteSpace(healthcareperson.Nationality?.DN)
                                ? dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(healthcareperson.Nationality) : dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(CountryCodes.FromValue(healthcareperson.Nationality.V))) : (dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS) null;
                                helseperson.TeleCom = new List<dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.TeleCom>();

                                foreach (var tcom in healthcareperson.TeleCom)
                                {
                                    // Telecom entries without an address are dropped; the rest
                                    // keep only the address value and their type.
                                    if (tcom.TeleAddress != null)
                                    {
                                        helseperson.TeleCom.Add(new dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.TeleCom
                                        {
                                            TeleAddress = new dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.URL { V = tcom.TeleAddress.V},
                                            TypeTelecom = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(tcom.TypeTelecom)
                                        });
                                    }
                                }

                                helseperson.Ident = new List<dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Ident>();

                                foreach (var ident in healthcareperson.Ident)
                                {
                                    // Identifiers with a blank type code are dropped. Otherwise
                                    // the type is rebuilt from the Identity code table by value,
                                    // and the Id is copied unchanged.
                                    if (!string.IsNullOrWhiteSpace(ident.TypeId.V))
                                    {
                                        helseperson.Ident.Add(new dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Ident
                                        {
                                            Id = ident.Id,
                                            TypeId = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV.FromCodedValue(Identity.FromValue(ident.TypeId.V))
                                        });
                                    }
                                }

                                helseperson.TypeHealthcareProfessional = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(healthcareperson.TypeHealthcareProfessional);
                            }

                            // These user-table fields are set whether or not a professional
                            // document was found.
                            helseperson.Aktiv = user.IsEnabled;
                            helseperson.Brukernavn = user.UserName;
                            // Role names are joined in load order; for example, roles Doctor and
                            // Dentist give "Doctor, Dentist", and a user with no roles gets an
                            // empty string.
                            helseperson.Brukertype = string.Join(", ", user.UserRoleEntities.Select(x => x.Role));
                            helseperson.BrukICPC = user.UseIcpc;
                            // Only Helsesoster or Midwife users get HarForskrivningsrett, and a
                            // missing database value becomes false. For other users the field is
                            // left unset.
                            if(user.UserRoleEntities != null && user.UserRoleEntities.Any(x => x.Role == "Helsesoster" || x.Role == "Midwife"))
                            {
                                helseperson.HarForskrivningsrett = user.HasRightToPrescribeMedications.GetValueOrDefault(false);
                            }
                            // Only Doctor or Dentist users get ForskrivningsrettAB. A user who has
                            // roles from both groups gets both fields.
                            if (user.UserRoleEntities != null && user.UserRoleEntities.Any(x => x.Role == "Doctor" || x.Role == "Dentist"))
                            {
                                helseperson.ForskrivningsrettAB = user.PrescriptionPrivileges;
                            }
                            helseperson.Id = user.Id.ToString();
                            helseperson.Spesialitet = new List<dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS>();

                            foreach (var speciality in user.UserSpecialityEntities.Select(s => s.Speciality))
                            {
                                // Speciality values that the HPR speciality table does not
                                // recognise give null and are left out.
                                var codedSpeciality = HprClassificationOfSpecialities.FromValue(speciality);
                                if (codedSpeciality != null)
                                {
                                    helseperson.Spesialitet.Add(dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS.FromCodedString(codedSpeciality));
                                }
                            }

                            // List<T> is not thread-safe, and several workers can append at once.
                            lock (locker)
                            {
                                this.result.Add(helseperson);

                            }
                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, with stack trace, goes to the export log. The record
                // for this user is never added.
                exportLog.Log(ex.ToString());
            }
        }
    }
}
