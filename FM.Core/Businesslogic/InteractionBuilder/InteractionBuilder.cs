/*
 * Rebuilds the interaction tables from scratch. It first deletes every row from six interaction
 * tables, then reads each active OPPF interaction record from the repository and turns it into
 * entity rows kept in in-memory lists, and finally bulk inserts those lists. A record with an
 * Interaksjon becomes an interaction row with its display rule, reference, substance and active
 * ingredient child rows. A record with only an InteraksjonIkkeVurdert becomes an "unknown" ATC
 * row, and a record with neither is skipped. Ids come from counters that restart at 1 on every
 * rebuild, and child rows point to their parents through these counters rather than through keys
 * generated by the database.
 */
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Core.Exceptions;
using FM.Core.Framework;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace FM.Core.Businesslogic.InteractionBuilder
{
    /// <summary>
    /// Build the interactions database
    /// </summary>
    public class InteractionBuilder : IInteractionBuilder
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IFestRecordRepository<OppfInteraksjon> interactionRepo;
        /// <summary>
        /// Working buffers shared by RebuildInteractionData and the Build methods. They are created
        /// at the start of a rebuild and set back to null once it finishes, so the Build methods
        /// only work while a rebuild is running.
        /// </summary>
        private List<InteractionEntity> interactionEntities;
        private List<InteractionDisplayRuleEntity> displayRuleEntities;
        private List<InteractionReferenceEntity> referenceEntities;
        private List<InteractionSubstanceEntity> substanceEntities;
        private List<InteractionSubstanceActiveIngredientEntity> activeIngredientEntities;
        private List<InteractionsUnknownEntity> interactionsUnknownEntities;
        /// <summary>
        /// Next id to assign for each entity type. The interactionId and interactionSubstanceId
        /// counters are advanced only after their child rows are built, so those children carry the
        /// current parent's id.
        /// </summary>
        private int interactionId;
        private int interactionReferenceId;
        private int interactionSubstanceId;
        private int interactionsUnknownId;

        /// <summary>
        /// Initializes a new instance of the <see cref="InteractionBuilder"/> class.
        /// </summary>
        /// <param name="dataContextProvider">The data context provider.</param>
        /// <param name="interactionRepo">The interaction repo.</param>
        public InteractionBuilder(IDataContextProvider dataContextProvider, IFestRecordRepository<OppfInteraksjon> interactionRepo)
        {
            this.dataContextProvider = dataContextProvider;
            this.interactionRepo = interactionRepo;
        }

        /// <summary>
        /// Rebuilds the interaction builder's index.
        /// </summary>
        /// <param name="logger">Logger for console output</param>
        public void Rebuild(IConsoleLogger logger)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            // One data context is used for both the deletes and the inserts.
            var db = dataContextProvider.GetNewDataContext();
            // Clearing must come first. Ids restart at 1 on every run, so rows left from an
            // earlier run would carry the same ids as the new ones.
            ClearInteractionData(db, logger);
            RebuildInteractionData(db, logger);
        }

        /// <summary>
        /// Rebuilds the interaction data.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="logger">The logger.</param>
        private void RebuildInteractionData(FmDataContext db, IConsoleLogger logger)
        {
            logger.WritePadded("Building interaction data");

            // Resetting the counters makes each rebuild number its rows from 1.
            interactionId = 1;
            interactionReferenceId = 1;
            interactionSubstanceId = 1;
            interactionsUnknownId = 1;

            interactionEntities = new List<InteractionEntity>();
            displayRuleEntities = new List<InteractionDisplayRuleEntity>();
            referenceEntities = new List<InteractionReferenceEntity>();
            substanceEntities = new List<InteractionSubstanceEntity>();
            activeIngredientEntities = new List<InteractionSubstanceActiveIngredientEntity>();
            interactionsUnknownEntities = new List<InteractionsUnknownEntity>();

            foreach (OppfInteraksjon oppfInteraksjon in interactionRepo.GetAllActiveRecords(null))
            {
                if (oppfInteraksjon.Interaksjon != null)
                {
                    // The record is cast to typeEnkeltoppforingFest to read its Id, which is
                    // stored on the interaction row as FestRecordId.
                    BuildInteraction(oppfInteraksjon.Interaksjon, ((typeEnkeltoppforingFest)oppfInteraksjon).Id);
                }
                else if (oppfInteraksjon.InteraksjonIkkeVurdert != null)
                {
                    BuildInteractionsUnknown(oppfInteraksjon.InteraksjonIkkeVurdert);
                }
            }

            // Parent rows are inserted before the rows that reference their ids. The inserts run
            // only after the loop, so an exception thrown while building means nothing from this
            // run gets inserted.
            db.InteractionEntities.BulkInsert(interactionEntities);
            db.InteractionDisplayRuleEntities.BulkInsert(displayRuleEntities);
            db.InteractionReferenceEntities.BulkInsert(referenceEntities);
            db.InteractionSubstanceEntities.BulkInsert(substanceEntities);
            db.InteractionSubstanceActiveIngredientEntities.BulkInsert(activeIngredientEntities);
            db.InteractionsUnknownEntities.BulkInsert(interactionsUnknownEntities);

            // Dropping the lists lets the collected rows be garbage collected.
            interactionEntities = null;
            displayRuleEntities = null;
            referenceEntities = null;
            substanceEntities = null;
            activeIngredientEntities = null;
            interactionsUnknownEntities = null;

            logger.WriteDone();
        }

        /// <summary>
        /// Builds an interaction from the specified interaction.
        /// </summary>
        /// <param name="interaksjon">The interaction.</param>
        /// <param name="oppfId">The OPPF id.</param>
        private void BuildInteraction(Interaksjon interaksjon, string oppfId)
        {
            // Relevans.V must be exactly one character, because only its first character is
            // stored. For example "1" is stored as '1', while "" or "12" throws and ends the
            // rebuild.
            if (interaksjon.Relevans.V.Length != 1)
            {
                throw new ArgumentFaultException($"Interaksjon/Relevans/V contains an invalid value [{interaksjon.Relevans.V}].");
            }
            if (interaksjon.Kildegrunnlag.V.Length != 1)
            {
                throw new ArgumentFaultException($"Interaksjon/Kildegrunnlag/V contains an invalid value [{interaksjon.Kildegrunnlag.V}].");
            }

            // The interaction takes the current interactionId. That counter advances only at the
            // end of this method, after all child rows have used it.
            var entity = new InteractionEntity
            {
                Id = interactionId,
                FestRecordId = oppfId,
                FestInteractionId = interaksjon.Id,
                Relevance = interaksjon.Relevans.V[0],
                SituationKriteria = interaksjon.Situasjonskriterium,
                ClinicalConsequences = interaksjon.KliniskKonsekvens,
                InteractionMechanism = interaksjon.Interaksjonsmekanisme,
                SourceType = interaksjon.Kildegrunnlag.V[0],
                Handling = interaksjon.Handtering
            };
            interactionEntities.Add(entity);

            // A null Visningsregel list counts as empty. Each rule value must also be exactly one
            // character, and that character is stored.
            foreach (CV displayRule in interaksjon.Visningsregel ?? new List<CV>())
            {
                if (displayRule.V.Length != 1)
                {
                    throw new ArgumentFaultException($"Interaksjon/Visningsregel/V contains an invalid value [{displayRule.V}].");
                }
                var displayRuleEntity = new InteractionDisplayRuleEntity()
                {
                    InteractionId = interactionId,
                    DisplayRule = displayRule.V[0]
                };
                displayRuleEntities.Add(displayRuleEntity);
            }

            // References have their own counter, which goes up once per row. Link becomes null
            // when Lenke or its V is null.
            foreach (Referanse reference in interaksjon.Referanse ?? new List<Referanse>())
            {
                var referenceEntity = new InteractionReferenceEntity()
                {
                    Id = interactionReferenceId++,
                    InteractionId = interactionId,
                    Source = reference.Kilde,
                    Link = reference.Lenke?.V?.ToString()
                };
                referenceEntities.Add(referenceEntity);
            }

            // Substance groups get letters in order, starting at 'A' again for every interaction:
            // the first group is "A" and the second is "B". Because this is plain char arithmetic,
            // a 27th group would get '['.
            char substanceGroupChar = 'A';
            foreach (Substansgruppe substanceGroup in interaksjon.Substansgruppe ?? new List<Substansgruppe>())
            {
                foreach (Substans substance in substanceGroup.Substans ?? new List<Substans>())
                {
                    // A substance is identified by the SHA-256 hash of its ATC code when that code
                    // is not blank. Otherwise the hash is taken over its active ingredient refs,
                    // sorted and joined with ";". Refs {"b","a"} hash as "a;b", so the same set in
                    // any order gives the same identification.
                    var identification = substance.Atc != null && !string.IsNullOrWhiteSpace(substance.Atc.V)
                        ? HashHelper.CalculateSha256Hash(substance.Atc.V)
                        : HashHelper.CalculateSha256Hash(string.Join(";",
                            substance.RefVirkestoff
                                .OrderBy(x => x)));

                    var substanceEntity = new InteractionSubstanceEntity()
                    {
                        Id = interactionSubstanceId,
                        InteractionId = interactionId,
                        SubstanceGroup = substanceGroupChar.ToString(),
                        SubstanceGroupName = substanceGroup.Navn,
                        SubstanceName = substance.Substans1,
                        Atc = substance.Atc?.V,
                        SubstanceIdentification = identification
                    };
                    substanceEntities.Add(substanceEntity);

                    // Each active ingredient ref becomes a link row pointing to the current
                    // substance id.
                    foreach (string refVirkestoff in substance.RefVirkestoff ?? new List<string>())
                    {
                        var activeIngredientEntity = new InteractionSubstanceActiveIngredientEntity()
                        {
                            InteractionSubstanceId = interactionSubstanceId,
                            ActiveIngredientRefId = refVirkestoff
                        };
                        activeIngredientEntities.Add(activeIngredientEntity);
                    }

                    // The substance counter advances only after its ingredient rows have taken the
                    // current value.
                    interactionSubstanceId++;
                }

                // The next group gets the next letter.
                substanceGroupChar++;
            }

            // The counter advances once per interaction, after every child row has been written.
            interactionId++;
        }

        /// <summary>
        /// Builds an "interactions unknown" from the specified interaction not assessed.
        /// </summary>
        /// <param name="interaksjonIkkeVurdert">The interaction not assessed.</param>
        private void BuildInteractionsUnknown(InteraksjonIkkeVurdert interaksjonIkkeVurdert)
        {
            // A record without a non-blank ATC code adds no row and uses up no id.
            if (interaksjonIkkeVurdert?.Atc == null || string.IsNullOrWhiteSpace(interaksjonIkkeVurdert.Atc.V))
            {
                return;
            }

            var entity = new InteractionsUnknownEntity()
            {
                Id = interactionsUnknownId++,
                Atc = interaksjonIkkeVurdert.Atc.V
            };
            interactionsUnknownEntities.Add(entity);
        }

        /// <summary>
        /// Clears the interaction data.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="logger">The logger.</param>
        private static void ClearInteractionData(FmDataContext db, IConsoleLogger logger)
        {
            // Child tables are emptied before Interactions, which is the reverse of the insert
            // order.
            logger.WritePadded("Clearing old interaction data");

            db.ExecuteCommand("delete from InteractionsUnknown");
            db.ExecuteCommand("delete from InteractionSubstanceActiveIngredients");
            db.ExecuteCommand("delete from InteractionSubstances");
            db.ExecuteCommand("delete from InteractionReferences");
            db.ExecuteCommand("delete from InteractionDisplayRules");
            db.ExecuteCommand("delete from Interactions");

            logger.WriteDone();
        }
    }
}
