/*
 * Rebuilds the database rows that link medications to short-dose codes (Kortdose) from a catalog
 * cache, while keeping manually entered links (IsFromFest false). IndexAll runs in a fixed order:
 * it snapshots the manual links, resolves the named cache, deletes the earlier catalog rows, loads
 * the code list, indexes codes, brand, package and substance links and encoding periods, and then
 * deletes orphaned rows. kortdoseCache is state shared across these steps: it holds every Kortdose
 * entity inserted during the run, so later steps reuse a code instead of inserting it again.
 * FixPackageLinks is a separate entry point that copies manual package links up to their single
 * brand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Medication.Caching;
using FM.Core.Framework;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.Core.Businesslogic.Medication.SearchIndexing
{
    /// <summary>
    /// The private indexing methods rely on kortdoseCache, existingManualLink and kodeverk7478,
    /// which IndexAll fills, so they only work when called through IndexAll.
    /// </summary>
    public class KortdoseIndexer : IKortdoseIndexer
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IDosingHelper dosingHelper;
        private readonly ILegemiddelMapper legemiddelMapper;
        private readonly IFestRecordRepository<OppfStrDosering> doseringRepo;
        private readonly IServiceLocator serviceLocator;
        /// <summary>
        /// Not readonly because IndexAll replaces the injected instance with a named one.
        /// </summary>
        private IFestDataCache festDataCache;
        private OppfKodeverk kodeverk7478;
        private const string NorskBokmal = "NO";
        /// <summary>
        /// Kortdose rows inserted during the current run. Lookups search it linearly by Value, and
        /// new codes are added as soon as they are created.
        /// </summary>
        private IList<KortdoseEntity> kortdoseCache;
        /// <summary>
        /// Manual links as they stood when IndexAll started. A catalog link is not inserted when
        /// one of these has the same KortdoseValue and MedicationId.
        /// </summary>
        private IList<MedicationKortdoseEntity> existingManualLink;

        public KortdoseIndexer(IDataContextProvider dataContextProvider, IDosingHelper dosingHelper, IFestDataCache festDataCache, IServiceLocator serviceLocator, ILegemiddelMapper legemiddelMapper, IFestRecordRepository<OppfStrDosering> doseringRepo)
        {
            this.dataContextProvider = dataContextProvider;
            this.dosingHelper = dosingHelper;
            this.festDataCache = festDataCache;
            this.serviceLocator = serviceLocator;
            this.legemiddelMapper = legemiddelMapper;
            this.doseringRepo = doseringRepo;
        }

        public void IndexAll(IConsoleLogger logger)
        {
            // This one context carries every delete and bulk insert of the run.
            var db = this.dataContextProvider.GetNewDataContext();
            // The list is materialized so the per-code checks in ProcessKortdoses run in memory
            // instead of querying the table each time.
            this.existingManualLink =
                new List<MedicationKortdoseEntity>(
                    db.MedicationKortdoseEntities.Where(x => x.IsFromFest == false));

            // Every later lookup in this run, and in any later FixPackageLinks call on this
            // instance, uses the instance registered under the FestDataCache type name.
            this.festDataCache = this.serviceLocator.GetNamed<IFestDataCache>(typeof(FestDataCache).Name);
            this.kortdoseCache = new List<KortdoseEntity>();
            // This must come before any insert. The inserts check only kortdoseCache, which starts
            // empty, and never look for catalog rows already in the table.
            CleanOldIndexing(db);
            // Must precede IndexFromFest, because both IndexKortdosesFromFest and
            // FetchKortdoseDescriptionByKortdoseValue read kodeverk7478.
            this.LoadCatalogs();
            IndexFromFest(db, logger);
            // Runs last, so links and periods whose code has no Kortdose row are removed, whether
            // they are catalog or manual.
            PostIndexingCleanup(db);
        }

        private void LoadCatalogs()
        {
            this.kodeverk7478 = this.festDataCache.GetKortdoseKodeverk();
        }

        private static void CleanOldIndexing(FmDataContext db)
        {
            // Only rows flagged IsFromFest are removed. Manual links stay and are matched later
            // through existingManualLink.
            db.ExecuteCommand("delete from MedicationKortdoses where IsFromFest = '1'");
            db.ExecuteCommand("delete from Kortdoses where IsFromFest = '1'");
        }

        private static void PostIndexingCleanup(FmDataContext db)
        {
            // This removes manual links as well as catalog links, because only the code's
            // existence is tested.
            db.ExecuteCommand("DELETE FROM MedicationKortdoses WHERE KortdoseValue NOT IN (SELECT Value FROM Kortdoses)");
            db.ExecuteCommand("DELETE FROM KortdoseEncodingPeriods WHERE KortdoseValue NOT IN (SELECT Value FROM Kortdoses)");
        }

        /// <summary>
        /// IndexKortdosesFromFest resets kortdoseCache and fills it from the code list. The three
        /// medication passes add only the codes still missing. IndexKortdosePeriods goes last so
        /// that its period delete covers every catalog code seen in the run.
        /// </summary>
        private void IndexFromFest(FmDataContext db, IConsoleLogger logger)
        {
            this.IndexKortdosesFromFest(db, logger);
            this.IndexDosingForLegemiddelMerkevare(db, logger);
            this.IndexDosingForLegemiddelpakning(db, logger);
            this.IndexDosingForLegemiddelVirkestoff(db, logger);
            this.IndexKortdosePeriods(db, logger);
        }

        private void IndexKortdosesFromFest(FmDataContext db, IConsoleLogger logger)
        {
            logger.WritePadded("Indexing Kortdoses from Fest Katalog");
            // Replaces the list created in IndexAll. When kodeverk7478 is null the cache stays
            // empty, and an empty list is bulk inserted.
            this.kortdoseCache = new List<KortdoseEntity>();
            if (this.kodeverk7478 != null)
            {
                // Each code-list element becomes one entity, with Kode as Value and the short dose
                // and description taken from its preferred term. A code listed twice yields two
                // rows.
                var kortdoses = this.kodeverk7478.Element.ToList();
                kortdoses.ForEach(k => this.kortdoseCache.Add(new KortdoseEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    Value = k.Kode,
                    ShortDose = FetchShortDoseFromKortdose(k),
                    Description = FetchDescriptionFromKortdose(k),
                    IsFromFest = true
                }));
            }

            db.KortdoseEntities.BulkInsert(this.kortdoseCache);
            logger.WriteDone();
        }

        private void IndexDosingForLegemiddelMerkevare(FmDataContext db, IConsoleLogger logger)
        {
            logger.WritePadded("Indexing Kortdoses for LegemiddelMerkevare");

            // Each brand yields one tuple of (codes, dosing unit string, brand Id), and brands for
            // which GetKortdoses returns null are dropped. Each Select wraps the previous
            // anonymous object, which is why the original item is reached through a.a.a.a.
            var kortdosesWithUnit = this.festDataCache.GetAllLegemiddelMerkevare()
                .Select(oppfLegemiddelMerkevare => new { oppfLegemiddelMerkevare, legemiddelMerkevare = oppfLegemiddelMerkevare.LegemiddelMerkevare })
                .Select(a => new { a, administreringLegemiddel = a.legemiddelMerkevare.AdministreringLegemiddel })
                .Select(a => new { a, kortdoses = this.dosingHelper.GetKortdoses(a.administreringLegemiddel) })
                .Where(a => a.kortdoses != null)
                .Select(a => new { a, dosingUnit = this.dosingHelper.GetDosingUnitAsString(a.a.administreringLegemiddel) })
                .Select(a => new Tuple<IEnumerable<CV>, string, string>(a.a.kortdoses, a.dosingUnit, a.a.a.a.oppfLegemiddelMerkevare.LegemiddelMerkevare.Id))
                .ToList();
            // The type is stored on each link as a char through MedicationTypeConverter.
            this.ProcessKortdoses(db, kortdosesWithUnit, MedicationType.Merkevare);
            // Runs after the catalog brand links are inserted, and copies every manual brand link
            // down to that brand's packages.
            this.ProcessLocalKortdosesRegisteredOnMerkevares(db);
            logger.WriteDone();
        }

        private void IndexDosingForLegemiddelpakning(FmDataContext db, IConsoleLogger logger)
        {
            logger.WritePadded("Indexing Kortdoses for Legemiddelpakning");

            // Packages with no Pakningsinfo are skipped. The administration data comes from the
            // referenced brands, and the package's Varenr becomes the MedicationId.
            var kortdosesWithUnit = this.festDataCache.GetAllLegemiddelpakning()
                .Where(oppfLegemiddelpakning => oppfLegemiddelpakning.Legemiddelpakning.Pakningsinfo != null && oppfLegemiddelpakning.Legemiddelpakning.Pakningsinfo.Count > 0)
                .Select(oppfLegemiddelpakning => new { oppfLegemiddelpakning, legemiddelpakning = oppfLegemiddelpakning.Legemiddelpakning })
                .Select(a => new { a, administreringLegemiddel = this.GetAdministreringLegemiddelForLegemiddelpakning(a.legemiddelpakning) })
                .Select(a => new { a, kortdoses = this.dosingHelper.GetKortdoses(a.administreringLegemiddel) })
                .Where(a => a.kortdoses != null)
                .Select(a => new { a, dosingUnit = this.dosingHelper.GetDosingUnitAsString(a.a.administreringLegemiddel) })
                .Select(a => new Tuple<IEnumerable<CV>, string, string>(a.a.kortdoses, a.dosingUnit, a.a.a.a.oppfLegemiddelpakning.Legemiddelpakning.Varenr))
                .ToList();
            this.ProcessKortdoses(db, kortdosesWithUnit, MedicationType.Pakning);
            logger.WriteDone();
        }

        private void IndexDosingForLegemiddelVirkestoff(FmDataContext db, IConsoleLogger logger)
        {
            logger.WritePadded("Indexing Kortdoses for LegemiddelVirkestoff");

            // Here the dosing comes from CreateDosingForVirkestoff as a map from code to units,
            // paired with the substance Id. An empty map passes the filter and adds nothing later.
            var kortdosesWithUnit = this.festDataCache.GetAllLegemiddelVirkestoff()
                .Select(oppfLegemiddelVirkestoff => new { oppfLegemiddelVirkestoff, legemiddelVirkestoff = oppfLegemiddelVirkestoff.LegemiddelVirkestoff })
                .Select(a => new { a, administreringLegemiddel = a.legemiddelVirkestoff.AdministreringLegemiddel })
                .Select(a => new { a, kortdoses = this.CreateDosingForVirkestoff(a.a.oppfLegemiddelVirkestoff.LegemiddelVirkestoff) })
                .Where(a => a.kortdoses != null)
                .Select(a => new Tuple<Dictionary<CV, IList<CodedValue>>, string>(a.kortdoses, a.a.a.oppfLegemiddelVirkestoff.LegemiddelVirkestoff.Id))
                .ToList();
            this.ProcessKortdosesForVirkestoff(db, kortdosesWithUnit);
            logger.WriteDone();
        }

        private void ProcessKortdosesForVirkestoff(FmDataContext db, List<Tuple<Dictionary<CV, IList<CodedValue>>, string>> kortdosesWithUnit)
        {
            var kortdoseWithUnit = new List<Tuple<IEnumerable<CV>, string, string>>();
            // Flattens the map so that each (code, unit) pair becomes its own tuple with a
            // one-element code list. For example, code A with units mg and ml for substance S
            // gives ([A], mg, S) and ([A], ml, S). A code with no unit produces no tuple.
            kortdosesWithUnit.ForEach(x => x.Item1.ToList().ForEach(y => y.Value.ToList().ForEach(z => kortdoseWithUnit.Add(new Tuple<IEnumerable<CV>, string, string>(new List<CV> { y.Key }, z.V, x.Item2)))));

            this.ProcessKortdoses(db, kortdoseWithUnit, MedicationType.Virkestoff);
        }

        /// <summary>
        /// Items are (codes, dosing unit, MedicationId). Every code in every tuple gets a Kortdose
        /// row if it is new and a link unless a manual link covers it. Both kinds are bulk inserted
        /// once, after the whole list has been processed.
        /// </summary>
        private void ProcessKortdoses(FmDataContext db, List<Tuple<IEnumerable<CV>, string, string>> kortdosesWithUnit, MedicationType type)
        {
            var newKortdoses = new List<KortdoseEntity>();
            var newMedicationKortdoses = new List<MedicationKortdoseEntity>();

            kortdosesWithUnit.ForEach(k => k.Item1.ToList().ForEach(kortdose =>
            {
                // A null or blank dosing unit skips the code entirely, so neither a Kortdose row
                // nor a link is created for it.
                if (!string.IsNullOrWhiteSpace(k.Item2))
                {
                    // A new code is added to kortdoseCache at once, so later tuples in this call,
                    // and later passes, reuse it instead of creating it again.
                    var existingKortdose = this.kortdoseCache.FirstOrDefault(x => x.Value == kortdose.V);
                    if (existingKortdose == null)
                    {
                        // ShortDose comes from the CV's DN. The description is looked up in the
                        // code list and is empty when the code is absent there.
                        var newKortdose = new KortdoseEntity
                        {
                            Id = SequentialGuid.NewGuid(),
                            Value = kortdose.V,
                            ShortDose = kortdose.DN,
                            Description = this.FetchKortdoseDescriptionByKortdoseValue(kortdose.V),
                            IsFromFest = true
                        };
                        newKortdoses.Add(newKortdose);
                        this.kortdoseCache.Add(newKortdose);
                    }

                    var kortdoseValue = existingKortdose != null ? existingKortdose.Value : kortdose.V;
                    // The dosing unit plays no part in this check, so a manual link for a code and
                    // medication suppresses catalog links for that pair in every unit. Catalog
                    // links are not compared with one another.
                    if (!this.existingManualLink.Any(ek => ek.KortdoseValue == kortdoseValue && ek.MedicationId == k.Item3))
                    {
                        newMedicationKortdoses.Add(new MedicationKortdoseEntity
                        {
                            Id = SequentialGuid.NewGuid(),
                            DosingUnit = k.Item2,
                            MedicationId = k.Item3,
                            MedicationType = MedicationTypeConverter.ToChar(type),
                            KortdoseValue = kortdoseValue,
                            IsFromFest = true
                        });
                    }
                }
            }));

            // Skipped when there is nothing to insert.
            if (newKortdoses.Any())
            {
                db.KortdoseEntities.BulkInsert(newKortdoses);
            }

            if (newMedicationKortdoses.Any())
            {
                db.MedicationKortdoseEntities.BulkInsert(newMedicationKortdoses);
            }
        }

        private void IndexKortdosePeriods(FmDataContext db, IConsoleLogger logger)
        {
            logger.WritePadded("Indexing periods for Kortdoses from Fest Katalog");
            // When no active dosing record exists, nothing is deleted or inserted and only the log
            // lines are written.
            var doserings = this.doseringRepo.GetAllActiveRecords(db).ToList();
            if (doserings.Count > 0)
            {
                var newKortdoses = new List<KortdoseEntity>();
                var periodEntities = new List<KortdoseEncodingPeriodEntity>();
                doserings.ForEach(dosering =>
                {
                    // Kortdose1 is the code of this dosing record. Its V is matched against
                    // kortdoseCache exactly as in ProcessKortdoses.
                    var kortdose = dosering.Kortdose.Kortdose1;
                    var existingKortdose = this.kortdoseCache.FirstOrDefault(x => x.Value == kortdose.V);
                    if (existingKortdose == null)
                    {
                        // The catalogue text holds escaped angle brackets; only &lt; and &gt; are
                        // unescaped here.
                        var description = dosering.Kortdose.BeskrivelseTerm.Replace("&lt;", "<").Replace("&gt;", ">");
                        var newKortdose = new KortdoseEntity
                            {
                                Id = SequentialGuid.NewGuid(),
                                Value = kortdose.V,
                                ShortDose = kortdose.DN,
                                Description = description,
                                IsFromFest = true
                            };
                        newKortdoses.Add(newKortdose);
                        this.kortdoseCache.Add(newKortdose);
                    }

                    // Creates one period entity for each consumption entry. Amount and Days are
                    // multiplied by Iterasjoner, which defaults to 1. For example, Mengde 2, a
                    // 7-day Periode and 3 iterations give Amount 6, Days 21 and LimitedPeriod
                    // true, while with no iterations they give 2, 7 and false. TotalDays is cast
                    // to int before the multiply, so 1.5 days counts as 1.
                    periodEntities.AddRange(dosering.Kortdose.Legemiddelforbruk
                        .Select(legemiddelforbruk => new { legemiddelforbruk, iterations = legemiddelforbruk.Iterasjoner })
                        .Select(a => new KortdoseEncodingPeriodEntity
                            {
                                KortdoseValue = kortdose.V,
                                Amount = Convert.ToDouble(a.legemiddelforbruk.Mengde) * a.iterations.GetValueOrDefault(1),
                                Days = (int)a.legemiddelforbruk.Periode.TotalDays * a.iterations.GetValueOrDefault(1),
                                DoseringXml = a.legemiddelforbruk.Dosering == null ? null : a.legemiddelforbruk.Dosering.Untyped.ToString(),
                                LimitedPeriod = a.iterations.HasValue,
                                PeriodNr = (byte)a.legemiddelforbruk.Lopenr
                            })
                        .ToList());
                });

                // Deferred query over the cache, which by now also holds the codes added in the
                // loop above. Existing periods are deleted for every code in it, not only for the
                // codes that got new periods.
                var allFestKortdoses = this.kortdoseCache.Where(x => x.IsFromFest).Select(x => x.Value);
                db.KortdoseEncodingPeriodEntities.DeleteAllOnSubmit(db.KortdoseEncodingPeriodEntities.Where(x => allFestKortdoses.Contains(x.KortdoseValue)));
                // Sends the pending deletes before the bulk inserts, so that the replaced periods
                // are gone before the new ones are written.
                db.SubmitChanges();
                db.KortdoseEntities.BulkInsert(newKortdoses);
                db.KortdoseEncodingPeriodEntities.BulkInsert(periodEntities);
            }

            logger.WriteDone();
        }

        /// <summary>
        /// For each manual brand link, adds a manual package link for every package mapped from
        /// that brand, with the same code and unit. Since these are flagged IsFromFest false,
        /// CleanOldIndexing leaves them in place on later runs.
        /// </summary>
        private void ProcessLocalKortdosesRegisteredOnMerkevares(FmDataContext db)
        {
            // Materialized with ToList so the loop body can insert into the same table while
            // iterating.
            foreach (var localDosingMerkevare in db.MedicationKortdoseEntities.Where(x => x.IsFromFest == false && x.MedicationType.Equals(MedicationTypeConverter.ToChar(MedicationType.Merkevare))).ToList())
            {
                var legemiddelMerkevare = this.festDataCache.GetLegemiddelMerkevareById(localDosingMerkevare.MedicationId);
                var legemiddelpakningIds = this.legemiddelMapper.MapLegemiddelMerkevareToLegemiddelpakning(legemiddelMerkevare, false).Select(x => x.Legemiddelpakning.Varenr).ToList();
                AddLinkIfNeeded(db, legemiddelpakningIds, localDosingMerkevare.KortdoseValue, localDosingMerkevare.DosingUnit);
            }
        }

        private static void AddLinkIfNeeded(FmDataContext db, IEnumerable<string> packages, string kortdoseValue, string doseUnit)
        {
            // Each package is checked with its own database query on manual flag, code and unit.
            // Only packages without a matching link become new Pakning-type manual links.
            var entitiesToInsert = packages
                .Select(package => new { package, packageLink = db.MedicationKortdoseEntities.FirstOrDefault(x => x.MedicationId == package && x.IsFromFest == false && x.KortdoseValue == kortdoseValue && x.DosingUnit == doseUnit) })
                .Where(a => a.packageLink == null)
                .Select(a => new MedicationKortdoseEntity { Id = SequentialGuid.NewGuid(), DosingUnit = doseUnit, MedicationId = a.package, MedicationType = MedicationTypeConverter.ToChar(MedicationType.Pakning), KortdoseValue = kortdoseValue, IsFromFest = false }).ToList();

            // Called even when the list is empty.
            db.MedicationKortdoseEntities.BulkInsert(entitiesToInsert);
        }

        /// <summary>
        /// Prefers the term whose Sprak.V equals NorskBokmal and otherwise takes the first term,
        /// then returns its Term1. It returns an empty string for a null element or an element with
        /// no terms.
        /// </summary>
        private static string FetchShortDoseFromKortdose(Element element)
        {
            Term footerTerm = null;
            if (element != null)
            {
                if (element.Term != null && element.Term.Any())
                {
                    footerTerm = element.Term.FirstOrDefault(x => x != null && x.Sprak != null && x.Sprak.V != null && x.Sprak.V.Equals(NorskBokmal));
                    if (footerTerm == null)
                    {
                        // If this fallback entry is itself null, the check below returns an empty
                        // string.
                        footerTerm = element.Term[0];
                    }
                }
            }

            if (footerTerm != null)
            {
                return footerTerm.Term1;
            }

            return string.Empty;
        }

        /// <summary>
        /// Chooses the term the same way as FetchShortDoseFromKortdose but returns BeskrivelseTerm.
        /// </summary>
        private static string FetchDescriptionFromKortdose(Element element)
        {
            Term footerTerm = null;
            if (element != null)
            {
                if (element.Term != null && element.Term.Any())
                {
                    footerTerm = element.Term.FirstOrDefault(x => x != null && x.Sprak != null && x.Sprak.V != null && x.Sprak.V.Equals(NorskBokmal));
                    if (footerTerm == null)
                    {
                        footerTerm = element.Term[0];
                    }
                }
            }

            if (footerTerm != null)
            {
                return footerTerm.BeskrivelseTerm;
            }

            return string.Empty;
        }

        private string FetchKortdoseDescriptionByKortdoseValue(string kortdoseValue)
        {
            // SingleOrDefault throws if a code appears twice in the code list. When kodeverk7478
            // is null the description is empty.
            var kodeverk7478Element = this.kodeverk7478 == null ? null : this.kodeverk7478.Element.SingleOrDefault(x => x.Kode.Equals(kortdoseValue));
            // A code whose element has no terms also gets an empty description.
            if (kodeverk7478Element == null || kodeverk7478Element.Term.Count == 0)
            {
                return string.Empty;
            }

            return FetchDescriptionFromKortdose(kodeverk7478Element);
        }

        /// <summary>
        /// A null unit, or a unit without V, is ignored, so a code can end up with an empty unit
        /// list and later produce no links.
        /// </summary>
        private static void AddUnitToKortdose(ICollection<CodedValue> kortdosesWithUnit, CodedValue unit)
        {
            if (unit != null && unit.V != null)
            {
                kortdosesWithUnit.Add(unit);
            }
        }

        /// <summary>
        /// Returns the administration data only when exactly one referenced brand has it. For
        /// example, two brands that both carry it, or none, give null.
        /// </summary>
        private AdministreringLegemiddel GetAdministreringLegemiddelForLegemiddelpakning(Legemiddelpakning legemiddelpakning)
        {
            var legemiddelMerkevareProject = this.GetLegemiddelMerkevareForLegemiddelpakning(legemiddelpakning);
            var programAdministravles = legemiddelMerkevareProject
                .Where(legemiddelMerkevare => legemiddelMerkevare.AdministreringLegemiddel != null)
                .Select(legemiddelMerkevare => legemiddelMerkevare.AdministreringLegemiddel)
                .ToList();
            if (programAdministravles.Count() != 1)
            {
                return null;
            }

            return programAdministravles.First();
        }

        /// <summary>
        /// Lazily evaluated. References that the cache cannot resolve are dropped.
        /// </summary>
        private IEnumerable<LegemiddelMerkevare> GetLegemiddelMerkevareForLegemiddelpakning(Legemiddelpakning legemiddelpakning)
        {
            var legemiddelMerkevareproject = legemiddelpakning.Pakningsinfo
                .Select(pakningsinfo => this.festDataCache.GetLegemiddelMerkevareById(pakningsinfo.RefLegemiddelMerkevare))
                .Where(legemiddelMerkevare => legemiddelMerkevare != null);
            return legemiddelMerkevareproject;
        }

        /// <summary>
        /// The substance's own codes are preferred. Only when it has none does this fall back to
        /// brands with the same sorted-with-strength key and the same LegemiddelformKort. Their
        /// codes are merged into one map, so units from different brands accumulate under each
        /// code.
        /// </summary>
        private Dictionary<CV, IList<CodedValue>> CreateDosingForVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff)
        {
            var unalteredKortdosesWithUnit = new Dictionary<CV, IList<CodedValue>>();
            this.GetKortdoses(legemiddelVirkestoff.AdministreringLegemiddel, unalteredKortdosesWithUnit);
            if (!unalteredKortdosesWithUnit.Any())
            {
                var merkevareWithForm = this.GetLegemiddelMerkevareForLegemiddelVirkestoff(legemiddelVirkestoff)
                    .Where(lm => lm.LegemiddelformKort != null && lm.LegemiddelformKort.Equals(legemiddelVirkestoff.LegemiddelformKort));
                merkevareWithForm.ToList().ForEach(lm => this.GetKortdoses(lm.AdministreringLegemiddel, unalteredKortdosesWithUnit));
            }

            return unalteredKortdosesWithUnit;
        }

        /// <summary>
        /// Adds each code of the administration data to the map with the current dosing unit,
        /// appending the unit to an existing entry when it is not already listed. Keys and units
        /// match by CV and CodedValue equality.
        /// </summary>
        private void GetKortdoses(AdministreringLegemiddel administreringLegemiddel, Dictionary<CV, IList<CodedValue>> kortdosesWithUnit)
        {
            var dosingUnitCodedValue = this.dosingHelper.GetDosingUnitCodedValue(administreringLegemiddel);
            // A null administration object or a null code list contributes nothing.
            var kortdoses = administreringLegemiddel != null && administreringLegemiddel.Kortdose != null ? administreringLegemiddel.Kortdose : new List<CV>();
            foreach (var kortdose in kortdoses)
            {
                IList<CodedValue> x;
                if (!kortdosesWithUnit.TryGetValue(kortdose, out x))
                {
                    kortdosesWithUnit.Add(kortdose, new List<CodedValue>());
                    AddUnitToKortdose(kortdosesWithUnit[kortdose], dosingUnitCodedValue);
                }
                else
                {
                    if (!x.Contains(dosingUnitCodedValue))
                    {
                        AddUnitToKortdose(kortdosesWithUnit[kortdose], dosingUnitCodedValue);
                    }
                }
            }
        }

        /// <summary>
        /// Never returns null: a blank key, or a null result from the cache, gives an empty list.
        /// </summary>
        private IEnumerable<LegemiddelMerkevare> GetLegemiddelMerkevareForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff)
        {
            var st = SortertVirkestoffMedStyrke.GetLinkValueSortertVirkestoffMedStyrke(legemiddelVirkestoff.SortertVirkestoffMedStyrke);
            if (!string.IsNullOrWhiteSpace(st))
            {
                var byVirkestoffs = this.festDataCache.GetLegemiddelMerkevareBySortertVirkestoffMedStyrkeKey(st);
                if (byVirkestoffs != null)
                {
                    return byVirkestoffs;
                }
            }

            return new List<LegemiddelMerkevare>();
        }

        /// <summary>
        /// For each manual package link whose package has exactly one Pakningsinfo, inserts a
        /// manual brand link with the same code and unit, unless the database already has a manual
        /// brand link for that brand and code. The dosing unit is not compared in that check.
        /// </summary>
        public void FixPackageLinks()
        {
            using (var db = this.dataContextProvider.GetNewDataContext())
            {
                // Holds the brand-code keys queued in this call. Rows queued by InsertOnSubmit are
                // not seen by the database query until SubmitChanges, so without this list two
                // packages of one brand would queue the same brand link twice.
                var addedDosingLinksForPackages = new List<string>();
                foreach (var packageLink in db.MedicationKortdoseEntities.Where(x => x.IsFromFest == false && x.MedicationType == MedicationTypeConverter.ToChar(MedicationType.Pakning)))
                {
                    // The lookup uses the same cache that IndexAll last resolved on this instance.
                    var package = this.festDataCache.GetLegemiddelpakningByProductId(packageLink.MedicationId);
                    // If the cache has no such package, the link is skipped.
                    if (package != null && package.Pakningsinfo.Count == 1)
                    {
                        var refMerkevare = package.Pakningsinfo.First().RefLegemiddelMerkevare;
                        if (db.MedicationKortdoseEntities.FirstOrDefault(x => x.IsFromFest == false && x.MedicationType == MedicationTypeConverter.ToChar(MedicationType.Merkevare) && x.MedicationId == refMerkevare && x.KortdoseValue == packageLink.KortdoseValue) == null && !addedDosingLinksForPackages.Contains(string.Join("-", refMerkevare, packageLink.KortdoseValue)))
                        {
                            db.MedicationKortdoseEntities.InsertOnSubmit(
                                new MedicationKortdoseEntity
                                    {
                                        Id = SequentialGuid.NewGuid(),
                                        DosingUnit = packageLink.DosingUnit,
                                        MedicationId = refMerkevare,
                                        MedicationType = MedicationTypeConverter.ToChar(MedicationType.Merkevare),
                                        KortdoseValue = packageLink.KortdoseValue,
                                        IsFromFest = false
                                    });
                            addedDosingLinksForPackages.Add(string.Join("-", refMerkevare, packageLink.KortdoseValue));
                        }
                    }
                }

                // Writes every queued brand link in one submit, after the loop has finished.
                db.SubmitChanges();
            }
        }
    }
}
