/*
 * Builds the local compounded preparations section of an export by reading the preparation ids
 * returned by a SQL query and mapping each preparation, with its items, into the export schema
 * types. Start streams the ids into an ActionBlock that runs HandleSinglePreparation on up to one
 * worker per processor. Each worker opens its own connection, loads one preparation, sorts its
 * items into one of three component lists and appends the finished entry to a shared list under a
 * lock. Once all ids are queued, Start completes the block, waits for the workers and stores the
 * collected list on the ExportImport it returns. Start resets the shared per-run fields, so one
 * instance can run only one export at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Businesslogic.Medication;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.DataExporter.Framework;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;

namespace FM.DataExporter.ExportLogic
{
    /// <summary>
    /// Used to export Preparations from the database.
    /// </summary>
    public class PreparationsDataExporter : IPreparationsDataExporter
    {
        /// <summary>
        /// Supplies the connection string and command timeout used both for the id query and for
        /// each worker's own connection.
        /// </summary>
        private readonly IDatabaseExportConfiguration databaseConfiguration;

        private readonly IDataContextProvider dataContextProvider;

        /// <summary>
        /// Receives a progress message after all ids are queued, and the full text of any exception
        /// thrown while one preparation is mapped.
        /// </summary>
        private readonly IExportLog exportLog;

        /// <summary>
        /// Resolves form codes and the "not specified" strength unit during mapping.
        /// </summary>
        private readonly ICodingSystems codingSystems;
        /// <summary>
        /// Looked up for active items that reference a brand product, a package or an
        /// active-substance product, to fill ATC, form, name and prescription group.
        /// </summary>
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IFreeTextMedicationHandler freetextHandler;
        /// <summary>
        /// Guards result, because the block's workers add to it in parallel and List&lt;T&gt; is
        /// not thread-safe.
        /// </summary>
        private object locker;
        /// <summary>
        /// Created anew by each Start call; each posted id is mapped by one invocation of
        /// HandleSinglePreparation.
        /// </summary>
        ActionBlock<Guid> preparationHandler;
        string exportPath;
        /// <summary>
        /// Collects one mapped entry per preparation that is found and maps without error; Start
        /// assigns it to the returned ExportImport.
        /// </summary>
        List<ExportImport.LokaltMagistreltLegemiddelLocalType> result;

        public PreparationsDataExporter(
            IDatabaseExportConfiguration databaseConfiguration, 
            IExportLog exportLog, 
            IDataContextProvider dataContextProvider,
            ICodingSystems codingSystems, ILegemiddelRepository legemiddelRepository, IFreeTextMedicationHandler freetextHandler)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog             = exportLog;
            this.dataContextProvider   = dataContextProvider;
            this.codingSystems         = codingSystems;
            this.legemiddelRepository  = legemiddelRepository;
            this.freetextHandler       = freetextHandler;
        }
        /// <summary>
        /// Runs one export pass: it queues the ids, waits for all mapping work and returns the
        /// given ExportImport, or a new one when null is passed, with its preparation list
        /// replaced.
        /// </summary>
        public async Task<ExportImport> Start(string exportPath, ExportImport exportImport, CancellationTokenSource cancellationSource)
        {
            this.exportPath = exportPath;
            this.locker = new object();
            result = new List<ExportImport.LokaltMagistreltLegemiddelLocalType>();
            // EnsureOrdered is false and items run in parallel, so result is not in the order the
            // ids were read. Once the token is cancelled the block stops taking and processing
            // ids, and awaiting Completion then throws.
            preparationHandler = new ActionBlock<System.Guid>(guid => { HandleSinglePreparation(guid); },
                new ExecutionDataflowBlockOptions { EnsureOrdered = false, MaxDegreeOfParallelism = Environment.ProcessorCount, CancellationToken = cancellationSource.Token });

            var connectionString = databaseConfiguration.DatabaseConnectionString;
            using (var connection = new SqlConnection(connectionString))
            {
                using (var cmd = DatabaseExportConfiguration.GetCommandWithTimeout(
                    SqlCommandStrings.GetPreparationIds, connection, databaseConfiguration.CommandTimeout))
                {
                    // The connection is opened only for the id query; the workers never share it
                    // and open their own connections instead.
                    if (connection.State != ConnectionState.Open) connection.Open();
                    
                    using (var reader = await cmd.ExecuteReaderAsync())
                    {
                        if (reader.HasRows)
                        {
                            while (await reader.ReadAsync().ConfigureAwait(false))
                            {
                                // SendAsync waits while the block's input is full, so reading the
                                // ids keeps pace with the workers. An Id value that does not parse
                                // as a Guid throws here and ends Start.
                                await preparationHandler.SendAsync(Guid.Parse(reader["Id"].ToString()));
                            }
                        }
                    }
                }
            }

            // Complete must come after the last SendAsync. The block then finishes the queued ids
            // and completes, which is what lets the await on Completion return.
            preparationHandler.Complete();

            exportLog.Log("No more preparation ids to produce.");
            
            // After this await every worker has finished, so result can be read without the lock.
            await preparationHandler.Completion;

            
            if (exportImport == null)
            {
                exportImport = new ExportImport();
            }
            // Any preparation list already on exportImport is replaced, not merged.
            exportImport.LokaltMagistreltLegemiddel = result;
            return exportImport;
        }

        /// <summary>
        /// Maps one preparation into a LokaltMagistreltLegemiddelLocalType and appends it to
        /// result. A missing preparation adds nothing. Any exception, such as a Double.Parse
        /// failure, is logged, and that preparation is left out while the others go on.
        /// </summary>
        private void HandleSinglePreparation(Guid preparationId)
        {
            try
            {
                // Each call uses its own connection and data context, because the calls run at the
                // same time on different threads.
                using (var connection = new SqlConnection(databaseConfiguration.DatabaseConnectionString))
                {
                    if (connection.State != ConnectionState.Open) connection.Open();
                    using (var db = new FmDataContext(connection))
                    {
                        // The rows are only read, never saved, so change tracking is turned off.
                        db.ObjectTrackingEnabled = false;
                        //load preparation, and organizarion and institution configuration due to policy enforcement
                        var p = db.PreparationEntities.Where(prep => prep.Id == preparationId).DefaultIfEmpty()
                           .SelectMany(
                               p => db.OrganizationHierarchyEntities.Where(o => o.Id == p.OrganizationId).DefaultIfEmpty(),
                               (p, o) => new { p, o })
                           .SelectMany(
                               t => db.InstitutionConfigurationEntities.Where(i => i.OrganizationHierarchyId == t.o.RootId).DefaultIfEmpty(),
                               (t, i) => new
                               {
                                   Preparation = t.p,
                                   PreparationItems =
                                       db.PreparationItemEntities.Where(pi => pi.PreparationId == t.p.Id),
                                   InstitutionId = i
                               }
                               ).FirstOrDefault();
                        // When no preparation matches the id, the left join still yields a row
                        // whose Preparation is null, and nothing is added.
                        if (p?.Preparation != null)
                        {
                            var prep = p.Preparation;
                            using (new RequestScope())
                            {
                                // Blank instructions become null, and a missing UserId leaves
                                // BrukerId null. InstitutionId holds the joined institution
                                // configuration row, so InstitusjonsId is its Id, or null when the
                                // organization has no configuration.
                                ExportImport.LokaltMagistreltLegemiddelLocalType localType = new ExportImport.LokaltMagistreltLegemiddelLocalType()
                                {
                                    Id = prep.Id.ToString(),
                                    DatoOpprettet = prep.Created,
                                    Legemiddelblanding = new Legemiddelblanding
                                    {
                                        Legemiddelform = CV.FromCodedValue(codingSystems.Form.FromValue(prep.Form)),
                                        Mengde = new PQ()
                                        {
                                            V = prep.PackageSize ?? 0,
                                            U = prep.PackageUnit
                                        },
                                        Navn = prep.Name,
                                        TilbOppl = !string.IsNullOrWhiteSpace(prep.Instructions) ? prep.Instructions : null,
                                        Type = CV.FromCodedValue(CodingSystems.PreparationTypes.FromValue(prep.PreparationType, true)),

                                    },
                                    Aktiv = prep.Active,
                                    BrukerId = prep.UserId?.ToString(),
                                    InstitusjonsId = p.InstitutionId?.Id.ToString(),
                                };
                                var temp = localType;
                                // Each item lands in exactly one list. An item whose
                                // IsActiveIngredient is false or null goes to BestanddelAnnet. An
                                // active item with a VirkestoffId goes to BestanddelVirkestoff.
                                // Any other active item goes to BestanddelLegemiddel. Each list is
                                // created only when its first item arrives, so a preparation with
                                // no items of a kind leaves that list null.
                                foreach (var pi in p.PreparationItems)
                                {
                                    if (pi.IsActiveIngredient != true)
                                    {
                                        if (temp.Legemiddelblanding.BestanddelAnnet == null)
                                        {
                                            temp.Legemiddelblanding.BestanddelAnnet = new List<Legemiddelblanding.BestanddelAnnetLocalType>();
                                        }

                                        //Strength is very misleading here. It is not strength in the normal way. It is not amount per liquid weight/volume. So this is in reality the amount or weight strength of this one component in the preparation
                                        PQ strength = new PQ()
                                        {
                                            U = pi.Unit,
                                            V = pi.Strength != null ? Double.Parse(pi.Strength, new CultureInfo("nn-NO")) : 0,
                                        };
                                        // Example: a Strength of "10" with Unit "mg", PackageSize
                                        // 200 and PackageUnit "ml" gives 0.05, and the name
                                        // becomes "<name> 0.05 mg/ml", formatted with the current
                                        // culture's decimal separator. With a zero strength or no
                                        // package size, the name stays as it is.
                                        double? calculatedAmount = (strength?.V != 0 && prep.PackageSize.HasValue) ? strength.V / prep.PackageSize.Value : (double?)null;
                                        var name = pi.Name;
                                        if (calculatedAmount != null)
                                        {
                                            name += $" {calculatedAmount.Value.ToString(CultureInfo.CurrentCulture)} {strength.U}/{prep.PackageUnit}";
                                        }
                                        // MengdeBestanddel is left out for ad or qs items and
                                        // whenever a strength is given. Otherwise it carries
                                        // Amount parsed with nn-NO, or 0 when Amount is null. For
                                        // example, Amount "2,5" with Unit "g" becomes 2.5 g.
                                        // Styrke is always set, as strength per one package unit.
                                        // When both IsAd and IsQs are true, Utblanding is coded as
                                        // Ad.
                                        var component = new Legemiddelblanding.BestanddelAnnetLocalType
                                        {
                                            NavnFormStyrke = name,
                                            MengdeBestanddel = pi.IsAd == true || pi.IsQs == true || pi.Strength != null ? null : new MengdeBestanddel()
                                            {
                                                Mengde = new PQ() { U = pi.Unit, V = pi.Amount == null ? 0 : Double.Parse(pi.Amount, new CultureInfo("nn-NO")) }
                                            },
                                            Styrke = new Styrke()
                                            {
                                                Teller = strength,
                                                Nevner = new PQ()
                                                {
                                                    V = 1,
                                                    U = temp.Legemiddelblanding.Mengde.U
                                                },
                                            },
                                            Utblanding = pi.IsAd != true && pi.IsQs != true ? null : new Utblanding()
                                            {
                                                Adqs = CS.FromCodedString(pi.IsAd == true ? CodingSystems.PreparationItemIsAdQs.Ad : CodingSystems.PreparationItemIsAdQs.Qs)
                                            },
                                        };
                                        // Only non-active items take this path, and they are never
                                        // looked up in the repository.
                                        temp.Legemiddelblanding.BestanddelAnnet.Add(component);
                                    }
                                    else if (!string.IsNullOrEmpty(pi.VirkestoffId))
                                    {
                                        if (temp.Legemiddelblanding.BestanddelVirkestoff == null)
                                        {
                                            temp.Legemiddelblanding.BestanddelVirkestoff = new List<Legemiddelblanding.BestanddelVirkestoffLocalType>();
                                        }

                                        // A null or unparsable Strength leaves this null. Styrke
                                        // below then uses 0 when Strength is non-null but does not
                                        // parse, and is left out when Strength is null.
                                        double? stengthTeller;
                                        {
                                            // Here the strength is parsed with nn-NO, as elsewhere
                                            // in this method, where "2,5" means 2.5, and failures
                                            // are tolerated.
                                            if (Double.TryParse(pi.Strength, NumberStyles.Number, new CultureInfo("nn-NO"), out var tempStrengthTeller))
                                            {
                                                stengthTeller = tempStrengthTeller;
                                            }
                                            else
                                            {
                                                stengthTeller = null;
                                            }
                                        }


                                        // The amount rule matches BestanddelAnnet: no
                                        // MengdeBestanddel for ad, qs or when a strength is given.
                                        // Styrke here is the parsed strength in the item's unit
                                        // per one package unit.
                                        temp.Legemiddelblanding.BestanddelVirkestoff.Add(new Legemiddelblanding.BestanddelVirkestoffLocalType()
                                        {
                                            Virkestoff = new Virkestoff()
                                            {
                                                VirkestoffId = pi.VirkestoffId,
                                                VirkestoffNavn = pi.Name,
                                            },
                                            MengdeBestanddel = pi.IsAd == true || pi.IsQs == true || pi.Strength != null ? null : new MengdeBestanddel()
                                            {
                                                Mengde = new PQ() { U = pi.Unit, V = pi.Amount == null ? 0 : Double.Parse(pi.Amount, new CultureInfo("nn-NO")) }
                                            },
                                            Styrke = pi.Strength != null && temp.Legemiddelblanding.Mengde != null ? new Styrke()
                                            {
                                                Teller = new PQ()
                                                {
                                                    V = stengthTeller ?? 0,
                                                    U = pi.Unit
                                                },
                                                Nevner = new PQ()
                                                {
                                                    V = 1,
                                                    U = temp.Legemiddelblanding.Mengde.U
                                                }
                                            } : null
                                        });
                                    }
                                    else
                                    {

                                        if (temp.Legemiddelblanding.BestanddelLegemiddel == null)
                                        {
                                            temp.Legemiddelblanding.BestanddelLegemiddel = new List<Legemiddelblanding.BestanddelLegemiddelLocalType>();
                                        }

                                        // The first non-blank reference wins, in this order: brand
                                        // product id, package number, active-substance product id,
                                        // free-text medication id, and otherwise free-form item
                                        // fields. When a lookup returns nothing, localItem stays
                                        // null and the item is left out without any log entry.
                                        Legemiddelblanding.BestanddelLegemiddelLocalType localItem = null;
                                        if (!string.IsNullOrWhiteSpace(pi.LegemiddelMerkevareId))
                                        {
                                            // The repository result is copied field by field into
                                            // the export's LegemiddelMerkevare, with coded values
                                            // converted through CV and CS.
                                            var merc = legemiddelRepository.GetLegemiddelMerkevare(pi.LegemiddelMerkevareId);
                                            if (merc?.LegemiddelMerkevare != null)
                                            {
                                                localItem = new Legemiddelblanding.BestanddelLegemiddelLocalType()
                                                {
                                                    LegemiddelMerkevare = new LegemiddelMerkevare()
                                                    {
                                                        Atc = CV.FromCodedValue(merc.LegemiddelMerkevare.Atc),
                                                        LegemiddelformKort = CV.FromCodedValue(merc.LegemiddelMerkevare.LegemiddelformKort),
                                                        LegemiddelId = merc.LegemiddelMerkevare.Id,
                                                        LegemiddelNavn = merc.LegemiddelMerkevare.Varenavn,
                                                        NavnFormStyrke = merc.LegemiddelMerkevare.NavnFormStyrke,
                                                        Reseptgruppe = CS.FromCodedString(merc.LegemiddelMerkevare.Reseptgruppe)
                                                    }
                                                };
                                            }
                                        }
                                        else if (!string.IsNullOrWhiteSpace(pi.LegemiddelpakningVarenr))
                                        {
                                            var pack = legemiddelRepository.GetLegemiddelpakning(pi.LegemiddelpakningVarenr);
                                            if (pack?.Legemiddelpakning != null)
                                            {
                                                localItem = new Legemiddelblanding.BestanddelLegemiddelLocalType()
                                                {
                                                    Legemiddelpakning = new Legemiddelpakning()
                                                    {
                                                        Atc = CV.FromCodedValue(pack.Legemiddelpakning.Atc),
                                                        Id = pack.Legemiddelpakning.Id,
                                                        LegemiddelformKort = CV.FromCodedValue(pack.Legemiddelpakning.LegemiddelformKort),
                                                        NavnFormStyrke = pack.Legemiddelpakning.NavnFormStyrke,
                                                        Reseptgruppe = CS.FromCodedString(pack.Legemiddelpakning.Reseptgruppe),
                                                        Varenr = pack.Legemiddelpakning.Varenr
                                                    }
                                                };
                                            }
                                        }
                                        else if (!string.IsNullOrWhiteSpace(pi.LegemiddelVirkestoffId))
                                        {
                                            var virke = legemiddelRepository.GetLegemiddelVirkestoff(pi.LegemiddelVirkestoffId);
                                            if (virke?.LegemiddelVirkestoff != null)
                                            {
                                                localItem = new Legemiddelblanding.BestanddelLegemiddelLocalType()
                                                {
                                                    LegemiddelVirkestoff = new LegemiddelVirkestoff()
                                                    {
                                                        Atc = CV.FromCodedValue(virke.LegemiddelVirkestoff.Atc),
                                                        Id = virke.LegemiddelVirkestoff.Id,
                                                        LegemiddelformKort = CV.FromCodedValue(virke.LegemiddelVirkestoff.LegemiddelformKort),
                                                        NavnFormStyrke = virke.LegemiddelVirkestoff.NavnFormStyrke,
                                                        Reseptgruppe = CS.FromCodedString(virke.LegemiddelVirkestoff.Reseptgruppe)
                                                    }
                                                };
                                            }
                                        }
                                        else if (pi.FreetextMedicationId != null)
                                        {
                                            // Only the free-text medication id is exported for
                                            // this item. No name or codes are resolved, even
                                            // though a free-text handler is injected.
                                            localItem = new Legemiddelblanding.BestanddelLegemiddelLocalType()
                                            {
                                                FreeTextMedicationId = pi.FreetextMedicationId.ToString()
                                            };
                                        }
                                        else
                                        {
                                            //Strength is very misleading here. It is not strength in the normal way. It is not amount per liquid weight/volume. So this is in reality the amount or weight strength of this one component in the preparation
                                            PQ strength = new PQ()
                                            {
                                                U = pi.Unit,
                                                V = pi.Amount == null ? 0 : Double.Parse(pi.Amount, new CultureInfo("nn-NO")),
                                            };
                                            double? calculatedAmount = (strength?.V != 0 && prep.PackageSize.HasValue) ? strength.V / prep.PackageSize.Value : (double?)null;
                                            var name = pi.Name;
                                            if (calculatedAmount != null)
                                            {
                                                name += $" {calculatedAmount.Value.ToString(CultureInfo.CurrentCulture)} {strength.U}/{prep.PackageUnit}";
                                            }

                                            // The free-form item is exported as a
                                            // LegemiddelMerkevare that carries only a name, the
                                            // original item name and an optional prescription
                                            // group. It has no id and no ATC code.
                                            localItem = new Legemiddelblanding.BestanddelLegemiddelLocalType()
                                            {
                                                LegemiddelMerkevare = new LegemiddelMerkevare()
                                                {
                                                    NavnFormStyrke = name,
                                                    Reseptgruppe = string.IsNullOrWhiteSpace(pi.ReseptGruppe) ? null : CS.FromCodedString(CodingSystems.PrescriptionGroup.FromValue(pi.ReseptGruppe.Trim())),
                                                    LegemiddelNavn = pi.Name
                                                }
                                            };
                                        }
                                        if (localItem != null)
                                        {
                                            // These two assignments apply the same ad/qs and
                                            // amount rules as the other lists to every resolved
                                            // BestanddelLegemiddel item, whatever its source.
                                            localItem.Utblanding = pi.IsAd != true && pi.IsQs != true ? null : new Utblanding()
                                            {
                                                Adqs = CS.FromCodedString(pi.IsAd == true ? CodingSystems.PreparationItemIsAdQs.Ad : CodingSystems.PreparationItemIsAdQs.Qs)
                                            };
                                            localItem.MengdeBestanddel = pi.IsAd == true || pi.IsQs == true || pi.Strength != null ? null : new MengdeBestanddel()
                                            {
                                                Mengde = new PQ() { U = pi.Unit, V = pi.Amount == null ? 0 : Double.Parse(pi.Amount, new CultureInfo("nn-NO")) }
                                            };
                                            // This case is reached when a strength is given and
                                            // the item is neither ad nor qs. A zero amount in the
                                            // "not specified" unit is set, so every exported item
                                            // carries either Utblanding or MengdeBestanddel.
                                            if (localItem.Utblanding == null && localItem.MengdeBestanddel == null)
                                            {
                                                localItem.MengdeBestanddel = new MengdeBestanddel() { Mengde = new PQ() { U = codingSystems.StrengthUnit.NotSpecified.V, V = 0 } };
                                            }

                                            temp.Legemiddelblanding.BestanddelLegemiddel.Add(localItem);
                                        }
                                    }
                                }
                                // The entry is added only after all of its items have been mapped,
                                // so an exception thrown partway through never leaves a half-built
                                // preparation in result.
                                lock (this.locker)
                                {
                                    result.Add(temp);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The whole exception text, including its stack trace, goes to the export log, and
                // the worker returns normally, so the block keeps processing the remaining ids.
                exportLog.Log(e.ToString());
            }
        }
    }

}
