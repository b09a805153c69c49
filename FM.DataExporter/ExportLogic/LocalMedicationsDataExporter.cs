/*
 * Builds the export of local medications or, when exportForGroupK is set, of the group K records,
 * as LokalVare entries on an ExportImport. Start runs one query for the record ids and posts each
 * id to a dataflow ActionBlock, which runs HandleSingleMedication on several threads at once. Each
 * handler opens its own connection, loads the record with its organization and institution
 * configuration, builds a LokalVare and appends it to the shared result list under a lock. Once
 * the block has drained, Start copies the list into one of the two ExportImport lists.
 */
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;
using FM.DataExporter.Framework;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;

namespace FM.DataExporter.ExportLogic
{
    public class LocalMedicationsDataExporter: ILocalMedicationsDataExporter
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IDataContextProvider dataContextProvider;
        private readonly IExportLog exportLog;
        private readonly ICodingSystems codingSystems;
        private ActionBlock<Guid> localMedicationslHandler;
        /// <summary>
        /// Guards result, because up to Environment.ProcessorCount handlers append to it at the
        /// same time.
        /// </summary>
        private object locker;

        private string exportPath;
        private bool exportForGroupK;

        /// <summary>
        /// Pairs of record id text and built LokalVare. Start recreates it on each call, and its
        /// order does not follow the query order because handlers run in parallel and EnsureOrdered
        /// is false.
        /// </summary>
        List<Tuple<string, LokalVare>> result;

        public LocalMedicationsDataExporter(IDatabaseExportConfiguration databaseConfiguration, IExportLog exportLog, IDataContextProvider dataContextProvider, ICodingSystems codingSystems)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.dataContextProvider = dataContextProvider;
            this.codingSystems = codingSystems;
        }

        /// <summary>
        /// If exportImport is null a new one is created. Only the list that matches exportForGroupK
        /// is assigned; the other keeps whatever the caller passed in.
        /// </summary>
        public async Task<ExportImport> Start(string exportPath, ExportImport exportImport, CancellationTokenSource cancellationSource, bool exportForGroupK)
        {
            this.exportPath = exportPath;
            this.exportForGroupK = exportForGroupK;            

            locker = new object();
            result = new List<Tuple<string, LokalVare>>();
                        
            // With 8 processors, up to 8 ids are handled at once, each on its own SQL connection.
            // Cancelling the token cancels the block, so awaiting Completion below then throws
            // instead of returning a partial result.
            localMedicationslHandler = new ActionBlock<Guid>(localMedicationId => HandleSingleMedication(localMedicationId),
                new ExecutionDataflowBlockOptions { EnsureOrdered = false, MaxDegreeOfParallelism = Environment.ProcessorCount, CancellationToken = cancellationSource.Token });

            var connectionString = databaseConfiguration.DatabaseConnectionString;
            using (var connection = new SqlConnection(connectionString))
            using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(exportForGroupK? SqlCommandStrings.GetLocalKosttilskuddIds : SqlCommandStrings.GetLocalMedicationsIds, connection, 
                databaseConfiguration.CommandTimeout))
            {
                if (connection.State != System.Data.ConnectionState.Open)
                {
                    connection.Open();
                }

                using (var reader = await cmd.ExecuteReaderAsync())
                {
                    if (reader.HasRows)
                    {
                        while (await reader.ReadAsync().ConfigureAwait(false))
                        {
                            // Guid.Parse throws on a value that is not a Guid, and that exception
                            // leaves Start before the block is completed. The block's default
                            // capacity is unbounded, so SendAsync does not wait for handlers to
                            // catch up.
                            await localMedicationslHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                        }
                    }                    
                }
            }            

            // Complete must come before awaiting Completion, or the await would never end. After
            // the await, no handler writes to result any more, so it can be read without the lock.
            localMedicationslHandler.Complete();
            exportLog.Log(exportForGroupK ? "No more local medication ids from group K to produce." : "No more local medication ids to produce.");
            await localMedicationslHandler.Completion;

            if (exportImport == null)
            {
                exportImport = new ExportImport();
            }

            // Each id becomes one list entry whose Id is the record id and whose LokalVare is the
            // value built by HandleSingleMedication.
            if(exportForGroupK)
            {
                exportImport.LokaltKosttilskudd = result.Select(x => new ExportImport.LokaltKosttilskuddLocalType() { Id = x.Item1, LokalVare = x.Item2 }).ToList();
            }
            else
            {
                exportImport.LokaltLegemiddel = result.Select(x => new ExportImport.LokaltLegemiddelLocalType() { Id = x.Item1, LokalVare = x.Item2 }).ToList();
            }

            return exportImport;            
        }

        /// <summary>
        /// Any exception is logged and swallowed. The block is not faulted and the other ids keep
        /// going, but the failing record is simply absent from the export.
        /// </summary>
        private void HandleSingleMedication(Guid localMedicationId)
        {
            try
            {
                using (var connection = new SqlConnection(databaseConfiguration.DatabaseConnectionString))
                {
                    if (connection.State != System.Data.ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    using (var db = new FmDataContext(connection))
                    {
                        // Change tracking is turned off because the context is only read from.
                        db.ObjectTrackingEnabled = false;

                        // Acts as a chain of left joins: the record by id, its organization by
                        // OrganizationId, then the institution configuration attached to that
                        // organization's RootId. DefaultIfEmpty keeps the record when no
                        // organization or institution matches, so Institution may be null.
                        var localMedications = db.FreeTextMedicationEntities.Where(lm => lm.Id == localMedicationId).DefaultIfEmpty()
                            .SelectMany(lm => db.OrganizationHierarchyEntities.Where(o => o.Id == lm.OrganizationId).DefaultIfEmpty(),
                             (lm, o) => new { lm, o }).SelectMany(x => db.InstitutionConfigurationEntities.Where(i => i.OrganizationHierarchyId == x.o.RootId).DefaultIfEmpty(),
                             (x, i) => new { Medication = x.lm, Institution = i }).FirstOrDefault();

                        // Nothing is added when no row or no record exists for the id.
                        if (localMedications?.Medication != null)
                        {
                            var exportCfg = localMedications.Medication;

                            using (new RequestScope())
                            {
                                // Uses the current culture with thousands separators allowed.
                                // Under a comma-decimal culture "2,5" reads as 2.5, but under
                                // en-US it reads as 25. Unparseable text gives 0.
                                if (!double.TryParse(exportCfg.Strength, NumberStyles.Number, CultureInfo.CurrentCulture, out var strength))
                                {
                                    strength = default(double?) ?? 0;
                                }
                                // A failed parse leaves 0 here, which later drops the strength
                                // denominator.
                                double.TryParse(exportCfg.StrengthDenominator, NumberStyles.Number, CultureInfo.CurrentCulture, out var strengthDenominator);
                                double.TryParse(exportCfg.Amount, NumberStyles.Number, CultureInfo.CurrentCulture, out var amount);
                                // The ATC element is left out entirely when the looked-up code has
                                // a blank value.
                                var atc = CV.FromCodedValue(codingSystems.AtcCodes.FromValue(exportCfg.Atc));
                                var lokalVare = new LokalVare
                                {
                                    Navn = exportCfg.Name,
                                    Form = CV.FromCodedValue(new CodedValue
                                    {
                                        DN = exportCfg.Form,
                                        V = exportCfg.FormCode,
                                        S = codingSystems.Form.Oid
                                    }),
                                    Forskrivningsenhet = CV.FromCodedValue(codingSystems.PackageSizeUnit.FromValues(exportCfg.AmountUnitCode, exportCfg.AmountUnit)),
                                    ATC = string.IsNullOrWhiteSpace(atc?.V) ? null : new ATC
                                    {
                                        ATCKode = atc
                                    },
                                    Produsent = exportCfg.Producer,
                                    Reseptgruppe = CS.FromCodedString(FM.Common.DataModel.CodingSystems.PrescriptionGroup.FromValue(exportCfg.Group)),
                                    Virkestoff = new List<LokalVare.VirkestoffLocalType>
                                    {
                                        new LokalVare.VirkestoffLocalType
                                         {
                                          // A blank active ingredient name is exported as
                                          // "(Ukjent)", while its id is passed through unchanged.
                                          Virkestoff = new Virkestoff
                                          {
                                            VirkestoffId = exportCfg.ActiveIngredientRefId,
                                            VirkestoffNavn = !string.IsNullOrWhiteSpace(exportCfg.ActiveIngredient)? exportCfg.ActiveIngredient : "(Ukjent)"
                                          },
                                          Styrke = new Styrke
                                          {
                                            Teller = new PQ
                                              {
                                              V = strength,
                                              U = exportCfg.StrengthUnit
                                              },
                                            Nevner = strengthDenominator > 0 ? new PQ
                                             {
                                              V = strengthDenominator,
                                              U = exportCfg.StrengthDenominatorUnit
                                             } : null
                                         }
                                        }
                                    },
                                    Indikasjon = exportCfg.Indication,
                                    Bruksomrade = exportCfg.Usage,
                                    ForenkletDoseringsveildening = exportCfg.SimplifiedDosing,
                                    SistOppdatert = exportCfg.Created,
                                    PreparatType = CS.FromCodedString(FM.Common.DataModel.CodingSystems.PreparationType.FromValue(exportCfg.PreparationType)),
                                    Aktiv = exportCfg.Active,
                                    BrukerId = exportCfg.UserId?.ToString(),
                                    InstitusjonsId = localMedications.Institution?.Id.ToString()
                                };

                                // List<T>.Add is not thread-safe, so concurrent handlers must
                                // share this lock.
                                lock (locker)
                                {
                                    result.Add(new Tuple<string, LokalVare>(exportCfg.Id.ToString(), lokalVare));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                // The full exception text, including the stack trace, goes to the export log. The
                // id of the failing record is not added to the message.
                exportLog.Log(ex.ToString());
            }
        }        
    }
}
