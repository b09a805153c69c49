/*
 * Maps a preparation between its incoming data, the stored entity and the outgoing load form. On
 * save, each medication item's Type letter picks a catalogue lookup by the item's id. ConvertItem
 * then writes the reference that lookup found (merkevare id, pakning varenr, virkestoff id or
 * free-text guid) into the entity field for that letter, so the two switches must list the same
 * letters. On load, each stored reference is resolved again through the repository or the
 * free-text handler into a BestanddelLegemiddel, with BestanddelAnnet as the fallback. Amounts are
 * stored as strings and parsed with the nn-NO culture only when loading.
 */
namespace FM.Core.Businesslogic.Medication
{
    using System;
    using System.Globalization;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01;
    using FM.Core.Exceptions;
    using FM.Core.Repositories;
    using FM.Core.Repositories.Impl;

    public class PreparationConverter : IPreparationConverter
    {
        /// <summary>
        /// Catalogue lookups, used both when saving (by Fest id) and when loading (by stored
        /// reference).
        /// </summary>
        private readonly ILegemiddelRepository repo;
        /// <summary>
        /// Used only when saving "F" items, to confirm the free-text record and take its Id.
        /// </summary>
        private readonly IFreeTextMedicationRepository freeTextMedicationRepo;
        /// <summary>
        /// Used only when loading, to turn a stored free-text guid back into an ingredient.
        /// </summary>
        private readonly IFreeTextMedicationHandler freetextHandler;

        public PreparationConverter(ILegemiddelRepository repo, IFreeTextMedicationRepository freeTextMedicationRepo, IFreeTextMedicationHandler freetextHandler)
        {
            this.repo = repo;
            this.freetextHandler = freetextHandler;
            this.freeTextMedicationRepo = freeTextMedicationRepo;
        }

        public PreparationEntity ConvertToEntity(PreparationData data)
        {
            var entity = new PreparationEntity { Name = data.Name, Instructions = data.Instructions };
            // Gives the new entity an item set if it has none, so the Add calls below always have
            // a target.
            if (entity.PreparationItemEntities == null)
                entity.PreparationItemEntities = new System.Data.Linq.EntitySet<PreparationItemEntity>();

            // data and data.Items must be non-null; items are stored in the order they arrive.
            foreach (var item in data.Items)
            {
                // Stays empty for "U" items, and for "L", "P" and "V" items whose catalogue entry is not found;
                // such items are stored with no reference id.
                var itemId = string.Empty;
                // Items that are not a PreparationMedicationItem skip the lookup and go to
                // ConvertItem with an empty id.
                var medicationItem = item as PreparationMedicationItem;
                if (medicationItem != null)
                    switch (medicationItem.Type)
                    {
                        case "U": // usammensatt
                            break;

                        case "L":
                            // The "L", "P" and "V" lookups are null-checked; the "F" lookup
                            // below dereferences its result directly.
                            var merkevare = this.repo.GetLegemiddelMerkevareByFestId(medicationItem.Id);
                            if (merkevare != null)
                                itemId = merkevare.LegemiddelMerkevare.Id;
                            break;

                        case "P":
                            var pakning = this.repo.GetLegemiddelpakningByFestId(medicationItem.Id);
                            if (pakning != null)
                                itemId = pakning.Legemiddelpakning.Varenr;
                            break;

                        case "V":
                            var stoff = this.repo.GetLegemiddelVirkestoffByFestId(medicationItem.Id);
                            if (stoff != null)
                                itemId = stoff.LegemiddelVirkestoff.Id;
                            break;

                        case "F":
                            // Guid.Parse throws for an id that is not in guid form. The loaded
                            // record's Id becomes the reference string, which ConvertItem parses
                            // back into a Guid.
                            var freetext = this.freeTextMedicationRepo.LoadFreeTextMedication(Guid.Parse(medicationItem.Id));
                            itemId = freetext.Id.ToString();
                            break;

                        default:
                            // An unknown Type aborts the whole conversion, so no entity is
                            // returned even if earlier items were converted.
                            throw new ArgumentFaultException(string.Format("The preparation contains an item that is not supported as a preparation ingredient: [{0}]", medicationItem.Type));
                    }

                // ConvertItem decides which entity field receives itemId, using the same Type
                // letter as the switch above.
                entity.PreparationItemEntities.Add(ConvertItem(item, itemId));
            }

            return entity;
        }

        public PreparationLoadData ConvertToPreparation(PreparationEntity entity)
        {
            // A null entity, for example a load that found nothing, yields null instead of an
            // empty preparation.
            if (entity == null)
                return null;

            // Name and Instructions map to Navn and TilbOppl, and the entity's Id is kept so the
            // caller can save against it again.
            var data = new PreparationLoadData { Legemiddelblanding = new Legemiddelblanding { Navn = entity.Name, TilbOppl = entity.Instructions }, Id = entity.Id };
            foreach (var item in entity.PreparationItemEntities)
            {
                // The first non-empty reference wins in the order Merkevare, pakning, Virkestoff,
                // free text; an item with none, or whose catalogue entry is missing, becomes a
                // BestanddelAnnet named by its free name.
                if (!string.IsNullOrWhiteSpace(item.LegemiddelMerkevareId))
                {
                    var entry = this.repo.GetLegemiddelMerkevare(item.LegemiddelMerkevareId);
                    if (entry != null)
                    {
                        BestanddelLegemiddel bL = new BestanddelLegemiddel
                        {
                            LegemiddelMerkevare = entry.LegemiddelMerkevare,
                            Mengde = new PQ { U = item.StrengtUnit, V = double.Parse(item.Strength, new CultureInfo("nn-NO")) }
                        };
                        data.Legemiddelblanding.BestanddelLegemiddel.Add(bL);
                    }
                    else
                        data.Legemiddelblanding.BestanddelAnnet.Add(OtherIngredient(item));
                }
                else if (!string.IsNullOrWhiteSpace(item.LegemiddelpakningVarenr))
                {
                    var entry = this.repo.GetLegemiddelpakning(item.LegemiddelpakningVarenr);
                    if (entry != null)
                    {
                        BestanddelLegemiddel bL = new BestanddelLegemiddel
                        {
                            Legemiddelpakning = entry.Legemiddelpakning,
                            Mengde = new PQ { U = item.StrengtUnit, V = double.Parse(item.Strength, new CultureInfo("nn-NO")) }
                        };
                        data.Legemiddelblanding.BestanddelLegemiddel.Add(bL);
                    }
                    else
                        data.Legemiddelblanding.BestanddelAnnet.Add(OtherIngredient(item));
                }
                else if (!string.IsNullOrWhiteSpace(item.LegemiddelVirkestoffId))
                {
                    var entry = this.repo.GetLegemiddelVirkestoff(item.LegemiddelVirkestoffId);
                    if (entry != null)
                    {
                        BestanddelLegemiddel bL = new BestanddelLegemiddel
                        {
                            LegemiddelVirkestoff = entry.LegemiddelVirkestoff,
                            Mengde = new PQ { U = item.StrengtUnit, V = double.Parse(item.Strength, new CultureInfo("nn-NO")) }
                        };
                        data.Legemiddelblanding.BestanddelLegemiddel.Add(bL);
                    }
                    else
                        data.Legemiddelblanding.BestanddelAnnet.Add(OtherIngredient(item));
                }
                else if (item.FreetextMedicationId != null)
                {
                    // The loaded free-text record's LegemiddelMerkevare fills the ingredient, so a
                    // free-text item comes back in the same slot as a merkevare item.
                    var entry = this.freetextHandler.LoadFreeTextMedication(item.FreetextMedicationId.Value);
                    BestanddelLegemiddel bL = new BestanddelLegemiddel
                    {
                        LegemiddelMerkevare = entry.LegemiddelMerkevare,
                        Mengde = new PQ { U = item.StrengtUnit, V = double.Parse(item.Strength, new CultureInfo("nn-NO")) }
                    };
                    data.Legemiddelblanding.BestanddelLegemiddel.Add(bL);
                }
                else
                {
                    // "U" items and items saved with an empty reference (catalogue entry not found
                    // at save time) land here, because an empty string fails every
                    // IsNullOrWhiteSpace check above.
                    data.Legemiddelblanding.BestanddelAnnet.Add(OtherIngredient(item));
                }
            }

            return data;
        }

        /// <summary>
        /// An ingredient named by its free name, with its stored amount.
        /// </summary>
        private static BestanddelAnnet OtherIngredient(PreparationItemEntity item)
        {
            // Uses the same nn-NO amount parsing as the BestanddelLegemiddel branches, so a bad
            // Strength fails here too.
            return new BestanddelAnnet
            {
                Mengde = new PQ { U = item.StrengtUnit, V = double.Parse(item.Strength, new CultureInfo("nn-NO")) },
                NavnFormStyrke = item.Name
            };
        }

        /// <summary>
        /// Copies name, amount and unit as given, with no parsing, and puts id into the single
        /// reference field that belongs to the item's Type. Items that are not an
        /// IPreparationMedicationItem keep no reference at all.
        /// </summary>
        private static PreparationItemEntity ConvertItem(IPreparationItem data, string id)
        {
            var medication = new PreparationItemEntity { Name = data.Name, Strength = data.Amount, StrengtUnit = data.AmountUnit };
            var medicationItem = data as IPreparationMedicationItem;
            if (medicationItem != null)
                switch (medicationItem.Type)
                {
                    case "U": // usammensatt - this is a unspecific item without any reference to a specific medication
                        break;

                    case "P": // legemiddelpakning
                        medication.LegemiddelpakningVarenr = id;
                        break;

                    case "L": // legemiddelmerkevare
                        medication.LegemiddelMerkevareId = id;
                        break;

                    case "V": // legemiddelvirkestoff
                        medication.LegemiddelVirkestoffId = id;
                        break;

                    case "F": // freetext medication
                        // For "F" the id is the string that ConvertToEntity built from the
                        // free-text record's Guid, so this parse reverses that step.
                        medication.FreetextMedicationId = Guid.Parse(id);
                        break;

                    default:
                        // Rejects any letter outside U, P, L, V and F with the same message as
                        // ConvertToEntity.
                        throw new ArgumentFaultException(string.Format("The preparation contains an item that is not supported as a preparation ingredient: [{0}]", medicationItem.Type));
                }

            return medication;
        }
    }
}
