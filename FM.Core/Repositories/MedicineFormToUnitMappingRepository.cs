/*
 * Stores a medicine-form-to-unit mapping as flat rows, one per form and unit-package pair, and
 * rebuilds the nested mapping from those rows. Reading groups the rows by form code. Saving
 * replaces every stored row with rows flattened from the given mapping. Each call opens its own
 * data context, so calls share no state.
 */
namespace FM.Core.Repositories
{
	using System.Collections.Generic;

	using FM.Common.DataModel;
	using FM.Core.Repositories.Impl;
	using FM.Common.Utilities;

	internal class MedicineFormToUnitMappingRepository : IMedicineFormToUnitMappingRepository
	{
		private readonly IDataContextProvider dataContextProvider;

		public MedicineFormToUnitMappingRepository(IDataContextProvider dataContextProvider)
		{
			this.dataContextProvider = dataContextProvider;
		}

		public MedicineFormToUnitMapping GetMedicineFormToUnitMapping()
		{
			var dataContext = this.dataContextProvider.GetNewDataContext();
			var mappings = new Dictionary<string, MappingItem>();
			foreach (var map in dataContext.FreetextMedicationFormToUnitMappingEntities)
			{
				MappingItem mapping;
				// Rows with the same form code join one item, and the form's display name comes
				// from the first such row read.
				if (!mappings.TryGetValue(map.MedicineFormV, out mapping))
				{
					mapping = new MappingItem { MedicineForm = new CodedString { V = map.MedicineFormV, DN = map.MedicineFormDn }, UnitPackage = new List<CodedString>() };
					mappings.Add(map.MedicineFormV, mapping);
				}

				mapping.UnitPackage.Add(new CodedString { V = map.UnitPackageV, DN = map.UnitPackageDn });
			}

			return new MedicineFormToUnitMapping { MappingItem = new List<MappingItem>(mappings.Values) };
		}

		public void Save(MedicineFormToUnitMapping mapping)
		{
			var dataContext = this.dataContextProvider.GetNewDataContext();

			// The delete and the inserts are only queued here and reach the store together at
			// SubmitChanges.
			dataContext.FreetextMedicationFormToUnitMappingEntities.DeleteAllOnSubmit(dataContext.FreetextMedicationFormToUnitMappingEntities);
			foreach (var item in mapping.MappingItem)
			{
				// A form with no unit packages produces no rows, so it is missing after the next
				// read.
				foreach (var unit in item.UnitPackage)
				{
					var freetextMedicationFormToUnitMappingEntity = new FreetextMedicationFormToUnitMappingEntity
																		{
																			Id = SequentialGuid.NewGuid(),
																			MedicineFormV = item.MedicineForm.V,
																			MedicineFormDn = item.MedicineForm.DN,
																			UnitPackageV = unit.V,
																			UnitPackageDn = unit.DN
																		};
					dataContext.FreetextMedicationFormToUnitMappingEntities.InsertOnSubmit(freetextMedicationFormToUnitMappingEntity);
				}
			}

			dataContext.SubmitChanges();
		}
	}
}
