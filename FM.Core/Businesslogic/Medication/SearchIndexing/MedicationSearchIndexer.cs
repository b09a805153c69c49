/*
 * Builds and keeps up to date the rows and terms of the search index. ReIndex empties both tables
 * and rebuilds every row in one data context, reading all short dose links up front and
 * bulk-inserting the rows, then their terms. The single-item methods instead delete a row's terms
 * and data by id and stage a new row, and the dosing methods rewrite only the Dosing column,
 * matched by ItemId. Every row comes from one of the builders FestData, PreparationRow,
 * FreeTextRow or TemplateRow, each ending in Row, which fills unset texts and gathers the terms; a
 * row and its terms share the row's Id, and terms are removed before their row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Framework;
using FM.Core.Businesslogic.Medication.Caching;
using FM.Core.Framework;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.Core.Businesslogic.Medication.SearchIndexing
{
    /// <summary>
    /// The medication search index that MedicationSearch reads: one MedicationSearchData row per searchable item and
    /// its search terms (MedicationSearchTerms: the row's id and a text the search matches, the item's name and its
    /// active ingredients' names). The item types are the letters WcfMedicationSearchService reads: FEST brands 'M',
    /// packages 'P', active-ingredient medications 'V' and active ingredients 'S', free-text medications 'F',
    /// preparations 'B' and prescription templates 'T' (a template's medication type in its flag TemplateType(x)).
    /// The flags are "Name(value);" entries and "Vaccine;"; the dosing is the short doses linked to the item
    /// (&lt;kds&gt;&lt;kd v ot dn du/&gt;&lt;/kds&gt;); the active ingredients are
    /// &lt;Ingredients&gt;&lt;Ingredient&gt;&lt;Sorting/&gt;&lt;VirkestoffId/&gt;&lt;Name/&gt;&lt;/Ingredient&gt;&lt;/Ingredients&gt;.
    /// </summary>
    public class MedicationSearchIndexer : IMedicationSearchIndexer
    {
        /// <summary>
        /// Row cuts every term to at most this many characters, e.g. a 500-character name becomes a
        /// term of its first 450.
        /// </summary>
        private const int MaxTermLength = 450;

        /// <summary>
        /// New data contexts come from here for ReIndex, the deletes, the template organization
        /// update and the dosing updates; the single-item index methods work in the caller's
        /// context instead.
        /// </summary>
        private readonly IDataContextProvider dataContextProvider;
        /// <summary>
        /// Reads an item's short doses for the single-item and dosing methods; ReIndex reads the
        /// links from its data context instead.
        /// </summary>
        private readonly IKortdoseRepository kortdoseRepository;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly IDosingHelper dosingHelper;
        /// <summary>
        /// Resolves the FEST data cache, the preparation repository and the prescription repository
        /// when a method runs, not in the constructor.
        /// </summary>
        private readonly IServiceLocator serviceLocator;

        public MedicationSearchIndexer(IDataContextProvider dataContextProvider, IKortdoseRepository kortdoseRepository, IVirkestoffRepository virkestoffRepository, IDosingHelper dosingHelper, IServiceLocator serviceLocator)
        {
            this.dataContextProvider = dataContextProvider;
            this.kortdoseRepository = kortdoseRepository;
            this.virkestoffRepository = virkestoffRepository;
            this.dosingHelper = dosingHelper;
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// The whole index anew: the FEST catalogue's active medications and ingredients, the active preparations and
        /// free-text medications, and the templates of medications.
        /// </summary>
        public void ReIndex(IConsoleLogger logger)
        {
            var db = this.dataContextProvider.GetNewDataContext();
            // Terms are deleted before data, as in Delete; both commands run at once, before any
            // row is built.
            db.ExecuteCommand("delete from MedicationSearchTerms");
            db.ExecuteCommand("delete from MedicationSearchData");

            // All short dose links and short doses are read once; short doses sharing a Value
            // collapse to the first, so each link finds exactly one.
            var links = db.MedicationKortdoseEntities.ToList();
            var kortdoses = db.KortdoseEntities.ToList().GroupBy(k => k.Value).ToDictionary(g => g.Key, g => g.First());
            // Each item's links are looked up by its id rather than searched for through all the links.
            var medicationLinks = links.ToLookup(link => link.MedicationId);
            // A lookup gives an empty sequence for an id without links, so such an item gets empty
            // dosing; links that name another kind of item sit under a null key here.
            var preparationLinks = links.ToLookup(link => link.PreparationId);
            var freeTextLinks = links.ToLookup(link => link.FreetextMedicationId);
            // Links whose short dose value is null or unknown are skipped; each other link gives
            // the value with the short dose's ShortDose text as DN and Description as OT, and the
            // link's own DosingUnit as unit, which Dosing renders as the kds text.
            Func<IEnumerable<MedicationKortdoseEntity>, string> dosing = itemLinks => Dosing(itemLinks
                .Where(link => link.KortdoseValue != null && kortdoses.ContainsKey(link.KortdoseValue))
                .Select(link => new KortdoseAndDoseUnit
                {
                    ShortDose = new CodedValue { V = link.KortdoseValue, DN = kortdoses[link.KortdoseValue].ShortDose, OT = kortdoses[link.KortdoseValue].Description },
                    DoseUnit = new CodedValue { V = link.DosingUnit }
                }));
            // FEST items are keyed by their medication's id: FestData calls this with
            // legemiddel.Id, not the catalogue entry's id.
            Func<string, string> medicationDosing = medicationId => dosing(medicationLinks[medicationId]);

            // The cache is a named registration, found under the FestDataCache class's name.
            var festDataCache = this.serviceLocator.GetNamed<IFestDataCache>(typeof(FestDataCache).Name);
            var rows = new List<Tuple<MedicationSearchData, IEnumerable<string>>>();

            logger.WritePadded("Indexing medications from the FEST catalogue");
            // For each FEST kind, entries without a medication are skipped; the row's Id is the
            // catalogue entry's id while ItemId is its medication's id, and its ingredients come
            // from the virkestoff repository by the same kind.
            rows.AddRange(festDataCache.GetAllLegemiddelMerkevare().Where(oppf => oppf.Legemiddel != null).Select(oppf => this.FestData(festDataCache, oppf.Id, oppf.Legemiddel, 'M',
                this.virkestoffRepository.GetOppfVirkestoffsByLegemiddelMerkevare(oppf.LegemiddelMerkevare), medicationDosing)));
            // Only packages pass the package itself, which FestData needs for the amount, package
            // size and deregistration date.
            rows.AddRange(festDataCache.GetAllLegemiddelpakning().Where(oppf => oppf.Legemiddel != null).Select(oppf => this.FestData(festDataCache, oppf.Id, oppf.Legemiddel, 'P',
                this.virkestoffRepository.GetOppfVirkestoffsByLegemiddelPakning(oppf.Legemiddelpakning), medicationDosing, oppf.Legemiddelpakning)));
            rows.AddRange(festDataCache.GetAllLegemiddelVirkestoff().Where(oppf => oppf.Legemiddel != null).Select(oppf => this.FestData(festDataCache, oppf.Id, oppf.Legemiddel, 'V',
                this.virkestoffRepository.GetOppfVirkestoffsByLegemiddelVirkestoff(oppf.LegemiddelVirkestoff), medicationDosing)));
            // Active ingredients are rows of their own: the name serves as both names and as the
            // only ingredient, with no dosing, amount or flags.
            rows.AddRange(festDataCache.GetAllVirkestoff().Where(oppf => oppf.Virkestoff != null).Select(oppf => Row(new MedicationSearchData
            {
                Id = oppf.Id,
                ItemType = 'S',
                ItemId = oppf.Virkestoff.Id,
                NameFormStrength = oppf.Virkestoff.Navn,
                ShortName = oppf.Virkestoff.Navn,
                ActiveIngredient = Ingredients(new[] { Tuple.Create(oppf.Virkestoff.Id, oppf.Virkestoff.Navn) }),
                VirkestoffsHash = VirkestoffHasher.Hash(new[] { oppf.Virkestoff.Id })
            })));
            logger.WriteDone();

            logger.WritePadded("Indexing preparations, free-text medications and templates");
            foreach (var preparation in this.serviceLocator.Get<IPreparationRepository>().GetAll())
            {
                // Each preparation the repository returns gets a row, its dosing from the links
                // under its id.
                rows.Add(this.PreparationRow(preparation, dosing(preparationLinks[preparation.Id])));
            }

            // Only active free-text medications are read; inactive ones get no row.
            foreach (var freeText in db.FreeTextMedicationEntities.Where(entity => entity.Active).ToList())
            {
                rows.Add(this.FreeTextRow(freeText, dosing(freeTextLinks[freeText.Id])));
            }

            var vibItemRepository = this.serviceLocator.Get<IVibItemRepository>();
            // A template not marked deleted is indexed only when its prescription loads and has
            // IsLib set; any other template gets no row.
            foreach (var template in db.PrescriptionTemplateEntities.Where(entity => !entity.IsDeleted).ToList())
            {
                var prescription = vibItemRepository.LoadVibItemById(template.PrescriptionId, false);
                if (prescription != null && prescription.IsLib)
                {
                    rows.Add(TemplateRow(template, prescription));
                }
            }

            // The data rows go in before the terms; each term carries its row's Id.
            db.MedicationSearchDatas.BulkInsert(rows.Select(row => row.Item1).ToList());
            db.MedicationSearchTerms.BulkInsert(rows.SelectMany(row => Terms(row.Item1.Id, row.Item2)).ToList());
            logger.WriteDone();
        }

        /// <summary>
        /// An inactive free-text medication is taken out of the index.
        /// </summary>
        public void IndexOrReindexSingleFreeTextMedication(FmDataContext db, FreeTextMedicationEntity entity)
        {
            // Delete runs at once; the new data row waits for the caller's SubmitChanges, while
            // Stage writes its terms at once.
            Delete(db, entity.Id.ToString());
            if (entity.Active)
            {
                Stage(db, this.FreeTextRow(entity, Dosing(this.kortdoseRepository.GetForFreetextMedication(entity.Id))));
            }
        }

        /// <summary>
        /// The preparation's index row. An inactive preparation is taken out of the index instead. With saveEntities
        /// false nothing is stored: the caller gets the row only (the preparation's search data).
        /// </summary>
        public MedicationSearchData IndexSinglePreparation(FmDataContext db, Preparation entity, bool saveEntities = true)
        {
            // A null preparation gives null and changes nothing.
            if (entity == null)
            {
                return null;
            }

            // The row is built before the active check, so an inactive preparation's row is still
            // returned after its index entry is deleted.
            var row = this.PreparationRow(entity, Dosing(this.kortdoseRepository.GetForPreparation(entity.Id)));
            if (saveEntities)
            {
                if (!entity.Active)
                {
                    // The delete runs at once in a new data context, apart from the caller's.
                    this.DeletePreparationIndex(entity.Id);
                    return row.Item1;
                }

                // Unlike the other single-item methods, this one submits the caller's context
                // itself, with whatever other changes it holds.
                Stage(db, row);
                db.SubmitChanges();
            }

            return row.Item1;
        }

        /// <summary>
        /// A new template's index row, saved with the caller's changes; its medication is read from its prescription
        /// when none is given (a template whose prescription is gone is not indexed).
        /// </summary>
        public void IndexSingleTemplate(FmDataContext db, PrescriptionTemplateEntity entity, VibItem prescription = null)
        {
            // Without a prescription given, it is loaded by the template's PrescriptionId; a
            // template whose prescription can't be loaded gets no row.
            prescription = prescription ?? this.serviceLocator.Get<IVibItemRepository>().LoadVibItemById(entity.PrescriptionId, false);
            if (prescription != null)
            {
                Stage(db, TemplateRow(entity, prescription));
            }
        }

        public void DeletePreparationIndex(Guid id)
        {
            // Runs at once in a new data context of its own, apart from any caller's changes.
            Delete(this.dataContextProvider.GetNewDataContext(), id.ToString());
        }

        public void DeleteTemplateIndex(Guid id)
        {
            // The id is put in capitals, as the template rows store it.
            Delete(this.dataContextProvider.GetNewDataContext(), TemplateId(id));
        }

        public void UpdateOrganizationUnitForTemplates(Guid oldOrganizationId, Guid newOrganizationId)
        {
            // {0} is the old unit and {1} the new; only template rows move, preparation and
            // free-text rows keep their unit.
            this.dataContextProvider.GetNewDataContext().ExecuteCommand(
                "update MedicationSearchData set OrganizationUnitId = {1} where ItemType = 'T' and OrganizationUnitId = {0}", oldOrganizationId, newOrganizationId);
        }

        /// <summary>
        /// The template's row written anew (a deleted template's taken out); none given, nothing changes.
        /// </summary>
        public void ReindexTemplate(FmDataContext db, PrescriptionTemplateEntity template)
        {
            if (template == null)
            {
                return;
            }

            // The old row is deleted at once in its own context, while the new row from
            // IndexSingleTemplate waits for the caller's SubmitChanges; its prescription is loaded
            // anew, since none is passed.
            this.DeleteTemplateIndex(template.Id);
            if (!template.IsDeleted)
            {
                this.IndexSingleTemplate(db, template);
            }
        }

        /// <summary>
        /// The dosing of the given FEST medications, free-text medication and preparation read again from their short
        /// dose links.
        /// </summary>
        public void RegenerateDosingForSingleItem(IEnumerable<string> medicationId = null, string freetextId = null, string preparationId = null)
        {
            var db = this.dataContextProvider.GetNewDataContext();
            foreach (var id in medicationId ?? Enumerable.Empty<string>())
            {
                // Each FEST medication id rewrites every row whose ItemId matches, since FEST rows
                // keep the medication's id there.
                UpdateDosing(db, id, this.kortdoseRepository.GetForMedication(id));
            }

            // Free-text and preparation ids are parsed as Guids only to read their links; a null
            // or unparsable id is skipped, and rows are matched on the text as given.
            if (Guid.TryParse(freetextId, out var freeText))
            {
                UpdateDosing(db, freetextId, this.kortdoseRepository.GetForFreetextMedication(freeText));
            }

            if (Guid.TryParse(preparationId, out var preparation))
            {
                UpdateDosing(db, preparationId, this.kortdoseRepository.GetForPreparation(preparation));
            }
        }

        /// <summary>
        /// The dosing of every item linked to the short dose read again.
        /// </summary>
        public void RegenerateForSingleKortdose(string kortdoseValue)
        {
            var links = this.dataContextProvider.GetNewDataContext().MedicationKortdoseEntities.Where(link => link.KortdoseValue == kortdoseValue).ToList();
            // Medication ids go in one call; each free-text and preparation id gets a call of its
            // own, and each call opens a new data context.
            this.RegenerateDosingForSingleItem(links.Where(link => link.MedicationId != null).Select(link => link.MedicationId).Distinct().ToList());
            foreach (var freeText in links.Where(link => link.FreetextMedicationId.HasValue).Select(link => link.FreetextMedicationId.Value).Distinct())
            {
                this.RegenerateDosingForSingleItem(freetextId: freeText.ToString());
            }

            foreach (var preparation in links.Where(link => link.PreparationId.HasValue).Select(link => link.PreparationId.Value).Distinct())
            {
                this.RegenerateDosingForSingleItem(preparationId: preparation.ToString());
            }
        }

        /// <summary>
        /// A catalogue medication's row; a package also has its amount and, once deregistered, its deregistration
        /// date (AvregDato, dd.MM.yyyy); a medication with a structured condition of type 10 is flagged VilkarType10.
        /// </summary>
        private Tuple<MedicationSearchData, IEnumerable<string>> FestData(IFestDataCache festDataCache, string id, ILegemiddel legemiddel, char itemType, IEnumerable<OppfVirkestoff> virkestoffs, Func<string, string> dosing, FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning pakning = null)
        {
            // Entries without a substance record are dropped; the order is kept for the Sorting
            // that Ingredients writes.
            var ingredients = virkestoffs.Where(v => v.Virkestoff != null).Select(v => Tuple.Create(v.Virkestoff.Id, v.Virkestoff.Navn)).ToList();
            var dosingUnit = this.dosingHelper.GetDosingUnitAsString(legemiddel.AdministreringLegemiddel);
            var pakningsinfo = pakning?.Pakningsinfo.FirstOrDefault();
            var deregistered = pakning?.Markedsforingsinfo?.AvregDato;
            // Each condition id is looked up in the cache; an id it doesn't know gives null and is
            // passed over, and one condition with a type-10 structured part is enough to set the
            // flag.
            var vilkarType10 = (legemiddel.ReferanseTilVilkar ?? new List<string>())
                .Select(festDataCache.GetVilkarById)
                .Any(vilkar => vilkar != null && vilkar.StrukturertVilkar.Any(structured => structured.Type == CodingSystems.StructuredCondition.Type10));
            // Flags join in a fixed order, e.g. a vaccine with dosing unit code X, not
            // deregistered and without a type-10 condition, gets "Vaccine;DosingUnit(X);". A
            // package of Mengde 2.5 with unit DN "ml" gets Amount "2.5 ml" (invariant point) and
            // PackageSize 2.5; without package info Amount is empty and PackageSize 0.
            return Row(new MedicationSearchData
            {
                Id = id,
                ItemType = itemType,
                ItemId = legemiddel.Id,
                NameFormStrength = legemiddel.NavnFormStyrke,
                ShortName = legemiddel.NavnFormStyrke,
                LegemiddelForm = legemiddel.LegemiddelformKort?.DN,
                Atc = legemiddel.Atc,
                ActiveIngredient = Ingredients(ingredients),
                VirkestoffsHash = VirkestoffHasher.Hash(ingredients.Select(i => i.Item1)),
                Amount = pakningsinfo == null ? null : Join(pakningsinfo.Mengde.ToString(CultureInfo.InvariantCulture), pakningsinfo.EnhetPakning?.DN),
                PackageSize = pakningsinfo == null ? 0 : (double)pakningsinfo.Mengde,
                Dosing = dosing(legemiddel.Id),
                Flags = (legemiddel.IsVaccine ? "Vaccine;" : string.Empty) + (string.IsNullOrEmpty(dosingUnit) ? string.Empty : $"DosingUnit({dosingUnit});")
                        + (deregistered.HasValue ? $"AvregDato({deregistered.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture)});" : string.Empty)
                        + (vilkarType10 ? "VilkarType10(1);" : string.Empty),
                Opioidsoknad = legemiddel.OpioidSoknad
            }, ingredients.Select(i => i.Item2));
        }

        private Tuple<MedicationSearchData, IEnumerable<string>> PreparationRow(Preparation preparation, string dosing)
        {
            // Null entries and those without a substance are dropped; the item type letter comes
            // from MedicationTypeConverter for Blanding.
            var ingredients = this.virkestoffRepository.GetOppfVirkestoffsByPreparation(preparation)
                .Where(v => v?.Virkestoff != null).Select(v => Tuple.Create(v.Virkestoff.Id, v.Virkestoff.Navn)).ToList();
            return Row(new MedicationSearchData
            {
                Id = preparation.Id.ToString(),
                ItemType = MedicationTypeConverter.ToChar(MedicationType.Blanding),
                ItemId = preparation.Id.ToString(),
                NameFormStrength = preparation.Name,
                ShortName = preparation.Name,
                LegemiddelForm = preparation.Form?.DN,
                ActiveIngredient = Ingredients(ingredients),
                VirkestoffsHash = VirkestoffHasher.Hash(ingredients.Select(i => i.Item1)),
                Amount = Join(preparation.PackageSize?.ToString(CultureInfo.InvariantCulture), preparation.PackageUnit),
                PackageSize = preparation.PackageSize ?? 0,
                Dosing = dosing,
                OrganizationUnitId = preparation.OrganizationId,
                ItemUserId = preparation.UserId
            }, ingredients.Select(i => i.Item2));
        }

        private Tuple<MedicationSearchData, IEnumerable<string>> FreeTextRow(FreeTextMedicationEntity entity, string dosing)
        {
            // An ingredient is listed only when its name isn't blank; its reference id may still
            // be null, which Ingredients writes as an empty VirkestoffId.
            var ingredients = string.IsNullOrWhiteSpace(entity.ActiveIngredient)
                ? new List<Tuple<string, string>>()
                : new List<Tuple<string, string>> { Tuple.Create(entity.ActiveIngredientRefId, entity.ActiveIngredient) };
            var strength = Join(entity.Strength, entity.StrengthUnit);
            // NameFormStrength joins name, form and strength with single spaces, e.g. "Abc",
            // "tablett", "10" and "mg" give "Abc tablett 10 mg", while ShortName keeps the name
            // alone.
            return Row(new MedicationSearchData
            {
                Id = entity.Id.ToString(),
                ItemType = MedicationTypeConverter.ToChar(MedicationType.FreeText),
                ItemId = entity.Id.ToString(),
                NameFormStrength = Join(entity.Name, entity.Form, strength),
                ShortName = entity.Name,
                LegemiddelForm = entity.Form,
                Strength = strength,
                Atc = entity.Atc,
                ActiveIngredient = Ingredients(ingredients),
                VirkestoffsHash = VirkestoffHasher.Hash(ingredients.Select(i => i.Item1)),
                Amount = Join(entity.Amount, entity.AmountUnit),
                Dosing = dosing,
                OrganizationUnitId = entity.OrganizationId,
                ItemUserId = entity.UserId
            }, ingredients.Select(i => i.Item2));
        }

        /// <summary>
        /// A template is found by its name and its medication's name and ingredients; its type flag is its
        /// medication's type (none when the prescription names no medication).
        /// </summary>
        private static Tuple<MedicationSearchData, IEnumerable<string>> TemplateRow(PrescriptionTemplateEntity template, VibItem prescription)
        {
            // Ingredients come from the prescription's own list, none when it has no list.
            var ingredients = (prescription.VirkestoffList ?? new List<IActiveIngredient>())
                .Select(v => Tuple.Create(v.VirkestoffId, v.Name)).ToList();
            var legemiddel = prescription.Prescription?.Legemiddel;
            // The medication's name is an extra term only; a null name is dropped in Row.
            var medicationName = prescription.PrescriptionLegemiddelInfo?.Item3;
            var medicationType = prescription.MedicationType;
            return Row(new MedicationSearchData
            {
                Id = TemplateId(template.Id),
                ItemType = 'T',
                ItemId = TemplateId(template.Id),
                NameFormStrength = template.Name,
                ShortName = template.Name,
                LegemiddelForm = legemiddel?.LegemiddelformKort?.DN,
                Atc = prescription.Atc,
                ActiveIngredient = Ingredients(ingredients),
                VirkestoffsHash = VirkestoffHasher.Hash(ingredients.Select(i => i.Item1)),
                Flags = (medicationType == MedicationType.Undefined ? string.Empty : $"TemplateType({MedicationTypeConverter.ToChar(medicationType)});")
                        + (prescription.IsVaccine ? "Vaccine;" : string.Empty),
                Opioidsoknad = legemiddel?.OpioidSoknad,
                OrganizationUnitId = template.OrganizationId,
                ItemUserId = template.UserId
            }, new[] { medicationName }.Concat(ingredients.Select(i => i.Item2)));
        }

        /// <summary>
        /// The row with every NOT NULL text column that was left unset made empty, and its terms: its name and the
        /// other texts given, each once.
        /// </summary>
        private static Tuple<MedicationSearchData, IEnumerable<string>> Row(MedicationSearchData data, IEnumerable<string> otherTerms = null)
        {
            data.NameFormStrength = data.NameFormStrength ?? string.Empty;
            data.ShortName = data.ShortName ?? string.Empty;
            data.ActiveIngredient = data.ActiveIngredient ?? string.Empty;
            data.Atc = data.Atc ?? string.Empty;
            data.Amount = data.Amount ?? string.Empty;
            data.Dosing = data.Dosing ?? string.Empty;
            data.Flags = data.Flags ?? string.Empty;
            data.LegemiddelForm = data.LegemiddelForm ?? string.Empty;
            data.Strength = data.Strength ?? string.Empty;
            data.VirkestoffsHash = data.VirkestoffsHash ?? string.Empty;

            // Names come first, so the first spelling of a term wins: each term is trimmed, cut to
            // MaxTermLength, then matched case-insensitively, e.g. " Abc " and "ABC" give the one
            // term "Abc". Most rows carry the same text in both names, which this makes one term.
            var terms = new[] { data.NameFormStrength, data.ShortName }.Concat(otherTerms ?? Enumerable.Empty<string>())
                .Where(term => !string.IsNullOrWhiteSpace(term))
                .Select(term => term.Trim())
                .Select(term => term.Length > MaxTermLength ? term.Substring(0, MaxTermLength) : term)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
            return Tuple.Create(data, (IEnumerable<string>)terms);
        }

        private static IEnumerable<MedicationSearchTerm> Terms(string id, IEnumerable<string> terms)
        {
            // Deferred: a term object is built each time the sequence is walked, each with the
            // row's Id.
            return terms.Select(term => new MedicationSearchTerm { Id = id, Term = term });
        }

        /// <summary>
        /// The row goes in with the caller's changes; its terms are written at once.
        /// </summary>
        private static void Stage(FmDataContext db, Tuple<MedicationSearchData, IEnumerable<string>> row)
        {
            // The data row is only queued on the context, while each term is inserted at once by a
            // command, so the terms are stored before the row and without waiting for
            // SubmitChanges.
            db.MedicationSearchDatas.InsertOnSubmit(row.Item1);
            foreach (var term in Terms(row.Item1.Id, row.Item2))
            {
                db.ExecuteCommand("insert into MedicationSearchTerms (Id, Term) values ({0}, {1})", term.Id, term.Term);
            }
        }

        private static void Delete(FmDataContext db, string id)
        {
            // Terms go first, then the data row; both commands run at once.
            db.ExecuteCommand("delete from MedicationSearchTerms where Id = {0}", id);
            db.ExecuteCommand("delete from MedicationSearchData where Id = {0}", id);
        }

        private static void UpdateDosing(FmDataContext db, string itemId, IEnumerable<KortdoseAndDoseUnit> kortdoses)
        {
            // Matches on ItemId, not Id, so every row of that item is rewritten; with no usable
            // short doses the column becomes empty.
            db.ExecuteCommand("update MedicationSearchData set Dosing = {0} where ItemId = {1}", Dosing(kortdoses), itemId);
        }

        /// <summary>
        /// Templates are kept under their id in capitals (as VibItemRepository.GetTemplateIdsForMedications gives
        /// them, to mark templates of medications prescribed before).
        /// </summary>
        private static string TemplateId(Guid id)
        {
            // Guid.ToString gives lowercase hex digits; ToUpper turns them to capitals.
            return id.ToString().ToUpper();
        }

        private static string Dosing(IEnumerable<KortdoseAndDoseUnit> kortdoses)
        {
            // Short doses without a value are dropped; with none left the text is empty rather
            // than an empty kds element.
            var list = (kortdoses ?? Enumerable.Empty<KortdoseAndDoseUnit>()).Where(k => k.ShortDose?.V != null).ToList();
            if (!list.Any())
            {
                return string.Empty;
            }

            // LINQ to XML leaves out null content, so missing parts give no attribute, e.g. a
            // short dose with V "A", no OT, DN "B" and unit "C" gives <kds><kd v="A" dn="B" du="C"
            // /></kds> on one line.
            return new XElement("kds", list.Select(k => new XElement("kd",
                new XAttribute("v", k.ShortDose.V),
                k.ShortDose.OT == null ? null : new XAttribute("ot", k.ShortDose.OT),
                k.ShortDose.DN == null ? null : new XAttribute("dn", k.ShortDose.DN),
                k.DoseUnit?.V == null ? null : new XAttribute("du", k.DoseUnit.V)))).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The ingredients (id, name) in their order; none gives an empty text.
        /// </summary>
        private static string Ingredients(IEnumerable<Tuple<string, string>> ingredients)
        {
            // Example: ("a", "Abc") then ("b", "Def") give Sorting 1 and 2 in that order; a null
            // id or name becomes an empty element.
            var list = ingredients.ToList();
            if (!list.Any())
            {
                return string.Empty;
            }

            // WcfMedicationSearchService escapes every '&' before it parses the text, so names are kept unescaped.
            return new XElement("Ingredients", list.Select((ingredient, index) => new XElement("Ingredient",
                new XElement("Sorting", index + 1),
                new XElement("VirkestoffId", ingredient.Item1 ?? string.Empty),
                new XElement("Name", ingredient.Item2 ?? string.Empty)))).ToString(SaveOptions.DisableFormatting).Replace("&amp;", "&");
        }

        private static string Join(params string[] parts)
        {
            // Blank parts are dropped and the rest trimmed and joined by one space, e.g. " 10 ",
            // null and "mg" give "10 mg"; all blank gives an empty text.
            return string.Join(" ", parts.Where(part => !string.IsNullOrWhiteSpace(part)).Select(part => part.Trim()));
        }
    }
}
