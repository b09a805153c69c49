/*
 * Fills the PrescriptionActiveIngredients table for existing prescriptions as business-code data
 * migration version 1. Prescriptions with a medication id are resolved by their medication type
 * through the catalogue repositories. Those without one, but of the undefined, free-text or
 * preparation type, are resolved through the prescription document on their loaded VIB item. For
 * each prescription where at least one ingredient is found, its old ingredient rows are deleted
 * and new ones inserted and submitted on one shared data context, one prescription at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Library;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Utilities;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.Core.Framework.DatabaseMigration.BusinessCode
{
  [BusinessCodeDataMigrationForVersion(1)]
  public class DataMigration0001 : BusinessCodeDataMigrationTaskBase
  {
    private readonly IDataContextProvider dataContextProvider;
    private readonly IFreeTextMedicationRepository freeTextMedRepository;
    private readonly ILegemiddelRepository legemiddelRepository;
    private readonly IVirkestoffRepository virkestoffRepository;
    private readonly IVibItemRepository vibItemRepository;
    private readonly IPreparationRepository preparationRepository;

    public DataMigration0001(IDataContextProvider dataContextProvider, IFreeTextMedicationRepository freeTextMedRepository, ILegemiddelRepository legemiddelRepository, IVirkestoffRepository virkestoffRepository, IVibItemRepository vibItemRepository, IPreparationRepository preparationRepository) :
      base("Populate PrescriptionActiveIngredients.ActiveIngredientId")
    {
      this.dataContextProvider = dataContextProvider;
      this.freeTextMedRepository = freeTextMedRepository;
      this.legemiddelRepository = legemiddelRepository;
      this.virkestoffRepository = virkestoffRepository;
      this.vibItemRepository = vibItemRepository;
      this.preparationRepository = preparationRepository;
    }

    public override void Execute(int version)
    {
      var fmDataContext = dataContextProvider.GetNewDataContext();
      // The query is deferred and runs when ProcessNormalPrescriptions enumerates it; each tuple
      // holds the prescription id, medication id and medication type code.
      IQueryable<Tuple<Guid, string, char?>> normalPrescriptions = fmDataContext.PrescriptionEntities.
        Where(p => p.MedicationId != null && p.MedicationType != null).
        Select(p => new Tuple<Guid, string, char?>(p.Id, p.MedicationId, p.MedicationType));
      ProcessNormalPrescriptions(fmDataContext, normalPrescriptions);

      // These types are converted to their stored character codes so the list can be used in the
      // database-side Contains filter below.
      var specialTypes = new[] { MedicationType.Undefined, MedicationType.FreeTypeMedication, MedicationType.Preparation };
      var medTypeList = new List<char>(specialTypes.Select(MedicationTypeConverter.ToChar));
      // Only ids are listed here; each prescription's details are loaded later through the VIB
      // item repository.
      var specialPreIds = fmDataContext.PrescriptionEntities.
        Where(p => p.MedicationId == null && p.MedicationType.HasValue && medTypeList.Contains(p.MedicationType.Value)).
        Select(p => p.Id).ToList();

      ProcessSpecialPrescriptions(fmDataContext, specialPreIds);
    }

    /// <summary>
    /// Uses the prescription id as the VIB item id; items, or items without a prescription, are
    /// skipped.
    /// </summary>
    private void ProcessSpecialPrescriptions(FmDataContext db, IEnumerable<Guid> specialPreIds)
    {
      foreach (var id in specialPreIds)
      {
        var vibItem = vibItemRepository.LoadVibItemById(id, false, false, false);
        if (vibItem == null)
          continue;
        if (vibItem.Prescription == null)
          continue;

        if (vibItem.Prescription.ReseptDokLegemiddel != null && vibItem.Prescription.ReseptDokLegemiddel.Forskrivning != null)
        {
          var forskrivningNorm = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning;
          List<IActiveIngredient> ingredients = new List<IActiveIngredient>();
          // A non-empty brand substance reference list wins, and its substances are de-duplicated;
          // only otherwise is a blend used.
          if (forskrivningNorm.LegemiddelMerkevare != null && forskrivningNorm.LegemiddelMerkevare.Refvirkestoff != null
            && forskrivningNorm.LegemiddelMerkevare.Refvirkestoff.Any())
          {
            var r = virkestoffRepository.GetOppfVirkestoffsByIds(forskrivningNorm.LegemiddelMerkevare.Refvirkestoff);
            ingredients.AddRange(CreateDistinctActiveIngredients(r));
          }
          else if (forskrivningNorm.Legemiddelblanding != null && forskrivningNorm.Legemiddelblanding.BestanddelLegemiddel != null)
          {
            // Each blend component may add ingredients from its brand, package and substance
            // references; each lookup is de-duplicated on its own, so the same substance from two
            // components appears twice.
            foreach (var b in forskrivningNorm.Legemiddelblanding.BestanddelLegemiddel)
            {
              if (b.LegemiddelMerkevare != null)
              {
                ingredients.AddRange(GetIngredients(b.LegemiddelMerkevare.Id, MedicationType.PrescribableMedication));    
              }

              if (b.Legemiddelpakning != null)
              {
                ingredients.AddRange(GetIngredients(b.Legemiddelpakning.Varenr, MedicationType.GenericMedication));
              }

              if (b.LegemiddelVirkestoff != null)
              {
                ingredients.AddRange(GetIngredients(b.LegemiddelVirkestoff.Id, MedicationType.SubstancePrescribableMedication));
              }
            }
          }

          // When nothing is found, the prescription's existing ingredient rows are left untouched.
          if (ingredients.Any())
          {
            // The delete and the insert are queued and sent together in one SubmitChanges per
            // prescription.
            db.PrescriptionActiveIngredientEntities.DeleteAllOnSubmit(db.PrescriptionActiveIngredientEntities.Where(x => x.PrescriptionId == id));
            db.PrescriptionActiveIngredientEntities.InsertAllOnSubmit(ingredients.Select(x => new PrescriptionActiveIngredientEntity
            {
              Id = SequentialGuid.NewGuid(),
              ActiveIngredientId = x.VirkestoffId,
              Name = x.Name,
              PrescriptionId = id
            }));

            db.SubmitChanges();
          }
        }
      }
    }

    /// <summary>
    /// Same replace-and-submit pattern as for special prescriptions, driven by the medication id
    /// and type from the query.
    /// </summary>
    private void ProcessNormalPrescriptions(FmDataContext db, IEnumerable<Tuple<Guid, string, char?>> prescriptions)
    {
      foreach (var prescriptionItem in prescriptions)
      {
        string medicationId = prescriptionItem.Item2;
        // A null type code maps to Undefined, which the check below skips.
        MedicationType medType = prescriptionItem.Item3.HasValue ? MedicationTypeConverter.FromChar(prescriptionItem.Item3.Value) : MedicationType.Undefined;
        Guid preId = prescriptionItem.Item1;

        if (string.IsNullOrWhiteSpace(medicationId)) continue;
        if (medType == MedicationType.Undefined) continue;

        var ingredients = GetIngredients(medicationId, medType);
        if (ingredients.Any())
        {
          db.PrescriptionActiveIngredientEntities.DeleteAllOnSubmit(db.PrescriptionActiveIngredientEntities.Where(x => x.PrescriptionId == preId));
          db.PrescriptionActiveIngredientEntities.InsertAllOnSubmit(ingredients.Select(x => new PrescriptionActiveIngredientEntity
          {
            Id = SequentialGuid.NewGuid(),
            ActiveIngredientId = x.VirkestoffId,
            Name = x.Name,
            PrescriptionId = preId
          }));

          db.SubmitChanges();
        }
      }
    }

    /// <summary>
    /// Returns an empty list when the type is unhandled, the id does not resolve or nothing is
    /// found, so callers can test Any without a null check.
    /// </summary>
    private IList<IActiveIngredient> GetIngredients(string medId, MedicationType medType)
    {
      var ingredients = new List<IActiveIngredient>();
      // Free-text ids that are not a Guid or are Guid.Empty are skipped; an ingredient is added
      // only when both its name and reference id are non-blank.
      if (medType == MedicationType.FreeTypeMedication)
      {
        Guid freeTextMedId;
        if (Guid.TryParse(medId, out freeTextMedId))
        {
          if (freeTextMedId != Guid.Empty)
          {
            var medication = freeTextMedRepository.LoadFreeTextMedication(freeTextMedId);
            if (medication != null)
            {
              if (!string.IsNullOrWhiteSpace(medication.ActiveIngredient) && !string.IsNullOrWhiteSpace(medication.ActiveIngredientRefId))
              {
                ingredients.Add(new ActiveIngredient(medication.ActiveIngredientRefId, medication.ActiveIngredient));
              }
            }
          }
        }
      }
      else
      {
        // Stays null for types not handled below, such as Undefined, which gives an empty result.
        IEnumerable<OppfVirkestoff> oppfVirkestoffs = null;
        if (medType == MedicationType.GenericMedication)
        {
          var pakning = legemiddelRepository.GetLegemiddelpakning(medId);
          if (pakning != null)
          {
            oppfVirkestoffs = virkestoffRepository.GetOppfVirkestoffsByLegemiddelPakning(pakning.Legemiddelpakning);
          }
        }
        else if (medType == MedicationType.PrescribableMedication)
        {
          var prescribable = legemiddelRepository.GetLegemiddelMerkevare(medId);
          if (prescribable != null)
          {
            oppfVirkestoffs = virkestoffRepository.GetOppfVirkestoffsByLegemiddelMerkevare(prescribable.LegemiddelMerkevare);          
          }
        }
        else if (medType == MedicationType.SubstancePrescribableMedication)
        {
          var substantPrescribable = legemiddelRepository.GetLegemiddelVirkestoff(medId);
          if (substantPrescribable != null)
          {
            oppfVirkestoffs = virkestoffRepository.GetOppfVirkestoffsByLegemiddelVirkestoff(substantPrescribable.LegemiddelVirkestoff);
          }
        }
        else if (medType == MedicationType.Preparation)
        {
          // Unlike the free-text branch, a medication id that is not a Guid throws FormatException
          // here instead of being skipped.
          var preparation = preparationRepository.Load(new Guid(medId));
          if (preparation != null)
          {
            oppfVirkestoffs = virkestoffRepository.GetOppfVirkestoffsByLegemiddelBlanding(preparation.Legemiddelblanding);
          }
        }

        if (oppfVirkestoffs != null)
        {
          ingredients.AddRange(CreateDistinctActiveIngredients(oppfVirkestoffs));
        }
      }

      return ingredients;
    }

    /// <summary>
    /// Drops null entries and entries without a substance, keeps the first substance for each Id
    /// and maps each one to an ActiveIngredient of Id and Navn; for example, substances with ids A,
    /// A and B give two ingredients.
    /// </summary>
    private static IEnumerable<ActiveIngredient> CreateDistinctActiveIngredients(IEnumerable<OppfVirkestoff> oppfVirkestoffList)
    {
      return oppfVirkestoffList.Where(
        oppfVirkestoff => oppfVirkestoff != null && oppfVirkestoff.Virkestoff != null).Select(
          oppfVirkestoff => oppfVirkestoff.Virkestoff).Distinct(new LambdaComparer<Virkestoff>((x, y) => x.Id == y.Id)).Select(x => new ActiveIngredient(x.Id, x.Navn));
    }
  }
}
