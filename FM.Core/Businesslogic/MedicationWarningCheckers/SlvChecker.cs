/*
 * Finds the SLV warnings that apply now and reports them either as raw catalogue entries or as
 * SlvWarning objects. Every lookup by a single link ends in Current, which asks the repository for
 * the entries carrying that link, keeps those active with a FraDato already reached by the
 * injected clock, and drops repeated ids. Lookups spanning several links, such as a commodity with
 * its reimbursement group or the components of a mixture, concatenate these results and remove
 * repeats again. The methods on list items pick the lookup from the item itself, checking the
 * preparation first and then the brand, package and substance flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    /// <summary>
    /// The warnings the medicines agency (SLV) publishes in the catalogue (FEST, OppfVarselSlv), found through the
    /// catalogue links each warning carries to the brand, active-ingredient medication, package, commodity or
    /// reimbursement group it concerns. A warning counts while its catalogue entry is active and from its FraDato on;
    /// a mixture has the warnings of its components.
    /// </summary>
    public class SlvChecker : ISlvChecker
    {
        private readonly IFestRecordRepository<OppfVarselSlv> varselRepository;
        private readonly IPreparationRepository preparationRepository;
        /// <summary>
        /// Supplies the "now" that Current compares against each warning's FraDato; it is read once
        /// per lookup.
        /// </summary>
        private readonly IClock clock;

        public SlvChecker(IFestRecordRepository<OppfVarselSlv> varselRepository, IPreparationRepository preparationRepository, IClock clock)
        {
            this.varselRepository = varselRepository;
            this.preparationRepository = preparationRepository;
            this.clock = clock;
        }

        /// <summary>
        /// Sets SlvWarnings and HasSlvWarning of each list item (LibItemInfo) from its medication.
        /// </summary>
        public void CheckVarselSlvForVibItems(List<VibItemInfoBase> vibItems)
        {
            // A null list counts as empty, and items that are not LibItemInfo are left untouched.
            foreach (var item in (vibItems ?? new List<VibItemInfoBase>()).OfType<LibItemInfo>())
            {
                item.SlvWarnings = this.WarningsFor(item);
                // Derived from the list just stored, so the flag and the list cannot disagree.
                item.HasSlvWarning = item.SlvWarnings.Any();
            }
        }

        public IList<OppfVarselSlv> GetVarselSlvByLegemiddelMerkevareId(string id) => this.Current(OppfVarselSlvLinks.LegemiddelMerkevareId, id);

        public IList<OppfVarselSlv> GetVarselSlvByLegemiddelVirkestoffId(string id) => this.Current(OppfVarselSlvLinks.LegemiddelVirkestoffId, id);

        public IList<OppfVarselSlv> GetVarselSlvByLegemiddelPakning(string id) => this.Current(OppfVarselSlvLinks.LegemiddelpakningId, id);

        public IList<OppfVarselSlv> GetVarselSlvByHandelsvare(string vareNr) => this.Current(OppfVarselSlvLinks.ProductId, vareNr);

        public IList<OppfVarselSlv> GetVarselSlvByRefusjonsGruppe(string id) => this.Current(OppfVarselSlvLinks.RefGruppeId, id);

        public IList<OppfVarselSlv> GetVarselSlvByHandelsvareAndRefusjonsGruppe(string varenummer, string refusjonsGruppeNr)
        {
            // A warning linked both to the commodity and to its group appears once: ids A,B and
            // B,C give A,B,C.
            return Distinct(this.GetVarselSlvByHandelsvare(varenummer).Concat(this.GetVarselSlvByRefusjonsGruppe(refusjonsGruppeNr)));
        }

        public IList<OppfVarselSlv> GetVarselSlvByLegemiddelBlanding(Guid preparationId)
        {
            // A missing preparation, or one that is not a mixture, yields an empty list instead of
            // failing.
            var components = this.preparationRepository.Load(preparationId)?.Legemiddelblanding?.BestanddelLegemiddel;
            if (components == null)
            {
                return new List<OppfVarselSlv>();
            }

            // Each component takes the first link it has, in the order brand, package, substance;
            // a component with none adds nothing, and a warning shared by two components is kept
            // once.
            return Distinct(components.SelectMany(c =>
                c.LegemiddelMerkevare != null ? this.GetVarselSlvByLegemiddelMerkevareId(c.LegemiddelMerkevare.Id)
                : c.Legemiddelpakning != null ? this.GetVarselSlvByLegemiddelPakning(c.Legemiddelpakning.Id)
                : c.LegemiddelVirkestoff != null ? this.GetVarselSlvByLegemiddelVirkestoffId(c.LegemiddelVirkestoff.Id)
                : new List<OppfVarselSlv>()));
        }

        /// <summary>
        /// The ids of the items that have warnings, in the form the client matches them: the item's id, or for an
        /// unsaved item its prescription id.
        /// </summary>
        public IList<string> GetPrescriptionIdsThatHaveSlvWarnings(IList<LibItemInfo> libItems)
        {
            // An item without a saved id (Guid.Empty) is reported by its PrescriptionId, which may
            // be null.
            return (libItems ?? new List<LibItemInfo>())
                .Where(item => this.WarningsFor(item).Any())
                .Select(item => item.VibItemId != Guid.Empty ? item.VibItemId.ToString() : item.PrescriptionId)
                .ToList();
        }

        public IList<SlvWarning> GetSlvWarningForLegemiddelMerkevareId(string id) => Wrap(this.GetVarselSlvByLegemiddelMerkevareId(id));

        public IList<SlvWarning> GetSlvWarningForLegemiddelVirkestoffId(string id) => Wrap(this.GetVarselSlvByLegemiddelVirkestoffId(id));

        public IList<SlvWarning> GetSlvWarningForLegemiddelPakningId(string id) => Wrap(this.GetVarselSlvByLegemiddelPakning(id));

        public IList<SlvWarning> GetSlvWarningForPreparationId(Guid id) => Wrap(this.GetVarselSlvByLegemiddelBlanding(id));

        public IList<SlvWarning> GetSlvWarningsForHandelsvare(string vareNr) => Wrap(this.GetVarselSlvByHandelsvare(vareNr));

        private IList<SlvWarning> WarningsFor(LibItemInfo item)
        {
            // A preparation id takes precedence over the item's brand, package and substance
            // flags.
            if (item.PreparationId.HasValue)
            {
                return this.GetSlvWarningForPreparationId(item.PreparationId.Value);
            }

            // The flags are tested in this order; an item with none of them gets an empty list.
            return item.IsMerkevare ? this.GetSlvWarningForLegemiddelMerkevareId(item.LegemiddelId)
                : item.IsPakning ? this.GetSlvWarningForLegemiddelPakningId(item.LegemiddelId)
                : item.IsVirkestoff ? this.GetSlvWarningForLegemiddelVirkestoffId(item.LegemiddelId)
                : new List<SlvWarning>();
        }

        private IList<OppfVarselSlv> Current(string linkName, string value)
        {
            // A blank id returns an empty list without querying the repository.
            if (string.IsNullOrWhiteSpace(value))
            {
                return new List<OppfVarselSlv>();
            }

            var now = this.clock.Now;
            // An entry without a status, without VarselSlv, or whose FraDato lies after now is
            // dropped; a FraDato equal to now counts.
            return Distinct(this.varselRepository.Get(linkName, value)
                .Where(v => v.Status?.V == CodingSystems.Oppforingsstatus.AKTIV_OPPFORING && v.VarselSlv != null && v.VarselSlv.FraDato <= now));
        }

        /// <summary>
        /// Keeps the first entry of each Id, in the order ids first appear.
        /// </summary>
        private static IList<OppfVarselSlv> Distinct(IEnumerable<OppfVarselSlv> warnings) => warnings.GroupBy(v => v.Id).Select(g => g.First()).ToList();

        /// <summary>
        /// Each SlvWarning is built from the entry's underlying XML element.
        /// </summary>
        private static IList<SlvWarning> Wrap(IEnumerable<OppfVarselSlv> warnings) => warnings.Select(v => new SlvWarning(v.Untyped)).ToList();
    }
}
