/*
 * Stores and queries free-text medication records, taking a fresh data context from the provider
 * in each method, and keeps the medication search index in step with saves and activation changes.
 * A save looks the entity up by Id and either copies the incoming fields onto the stored row or
 * inserts the entity with a new sequential Id and the clock's current time. Searches use exact
 * field matches, and a blank criterion matches only rows whose field is empty or null. Copy and
 * move act on the active rows of one organization at a time and give them another organization id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Medication.SearchIndexing;
using FM.Core.Repositories.Impl;
using IServiceLocator = FM.Common.Framework.IServiceLocator;

namespace FM.Core.Repositories
{
	public class FreeTextMedicationRepository : IFreeTextMedicationRepository
	{
		/// <summary>
		/// Each method gets a new data context from this provider, so no context is shared between
		/// calls.
		/// </summary>
		private readonly IDataContextProvider dataContextProvider;
		/// <summary>
		/// Supplies the Created time stamped on newly inserted rows.
		/// </summary>
		private readonly IClock clock;
		/// <summary>
		/// Resolves the search indexer each time a save or an activation change runs.
		/// </summary>
		private readonly IServiceLocator serviceLocator;

		public FreeTextMedicationRepository(
			IDataContextProvider dataContextProvider,
			IClock clock,
			IServiceLocator serviceLocator)
		{
			this.dataContextProvider = dataContextProvider;
			this.clock = clock;
			this.serviceLocator = serviceLocator;
		}

		/// <summary>
		/// With this constructor the clock and service locator stay null, so saving and
		/// SetMedicationActive need the other constructor, while the load, copy and move methods
		/// use neither.
		/// </summary>
		public FreeTextMedicationRepository(IDataContextProvider dataContextProvider)
		{
			this.dataContextProvider = dataContextProvider;
		}

		/// <summary>
		/// Returns the stored row's Id: the existing one on update, or the newly generated one on
		/// insert. The first SubmitChanges writes the row before indexing runs, and the second
		/// writes whatever the indexer changed in the same context.
		/// </summary>
		public System.Guid SaveFreeTextMedication(FreeTextMedicationEntity entity)
		{
			var db = this.dataContextProvider.GetNewDataContext();
			var freeTextMedicationEntity = InsertOrUpdateFreeTextEntity(db, entity);
			db.SubmitChanges();

			this.serviceLocator
				.Get<IMedicationSearchIndexer>()
				.IndexOrReindexSingleFreeTextMedication(db, entity);

			db.SubmitChanges();

			return freeTextMedicationEntity.Id;
		}

		private FreeTextMedicationEntity InsertOrUpdateFreeTextEntity(FmDataContextBase db, FreeTextMedicationEntity entity)
		{
			var freeTextEntity = db.FreeTextMedicationEntities.FirstOrDefault(fe => fe.Id == entity.Id);
			if (freeTextEntity != null)
			{
				// Id and Created are not copied here, so an update keeps the stored row's identity
				// and creation time.
				freeTextEntity.Amount = entity.Amount;
				freeTextEntity.AmountUnit = entity.AmountUnit;
				freeTextEntity.ActiveIngredient = entity.ActiveIngredient;
				freeTextEntity.ActiveIngredientRefId = entity.ActiveIngredientRefId;
				freeTextEntity.Atc = entity.Atc;
				freeTextEntity.Group = entity.Group;
				freeTextEntity.Indication = entity.Indication;
				freeTextEntity.Name = entity.Name;
				freeTextEntity.Producer = entity.Producer;
				freeTextEntity.SimplifiedDosing = entity.SimplifiedDosing;
				freeTextEntity.Strength = entity.Strength;
				freeTextEntity.StrengthUnit = entity.StrengthUnit;
				freeTextEntity.StrengthUnitCode = entity.StrengthUnitCode;
				// Blank or whitespace-only denominator values are stored as null, e.g. " " becomes
				// null, while the other text fields are copied as given.
				freeTextEntity.StrengthDenominator = string.IsNullOrWhiteSpace(entity.StrengthDenominator) ? null : entity.StrengthDenominator;
				freeTextEntity.StrengthDenominatorUnit = string.IsNullOrWhiteSpace(entity.StrengthDenominatorUnit) ? null : entity.StrengthDenominatorUnit;
				freeTextEntity.StrengthDenominatorUnitCode = string.IsNullOrWhiteSpace(entity.StrengthDenominatorUnitCode) ? null : entity.StrengthDenominatorUnitCode;
				freeTextEntity.AmountUnitCode = entity.AmountUnitCode;
				freeTextEntity.FormCode = entity.FormCode;
				freeTextEntity.Usage = entity.Usage;
				freeTextEntity.PreparationType = entity.PreparationType;
				freeTextEntity.Form = entity.Form;
				freeTextEntity.Active = entity.Active;
				freeTextEntity.OrganizationId = entity.OrganizationId;
				freeTextEntity.UserId = entity.UserId;

				return freeTextEntity;
			}

			// Any Id the caller set is replaced when no row has that Id, e.g. a caller-made Guid
			// that is not yet in the table still gets a new sequential Guid.
			entity.Id = SequentialGuid.NewGuid();
			entity.Created = this.clock.Now;

			// The insert is only queued here; the caller's SubmitChanges writes it.
			db.FreeTextMedicationEntities.InsertOnSubmit(entity);

			return entity;
		}

		/// <summary>
		/// Returns null when no row has the given Id.
		/// </summary>
		public FreeTextMedicationEntity LoadFreeTextMedication(System.Guid id)
		{
			var dataContext = dataContextProvider.GetNewDataContext();
			return dataContext.FreeTextMedicationEntities.Where(freeTextMedicationEntity =>
				freeTextMedicationEntity.Id.Equals(id)).FirstOrDefault();
		}

		/// <summary>
		/// Returns the table query itself, so nothing is read until the result is enumerated, and
		/// it runs against the context created here.
		/// </summary>
		public IEnumerable<FreeTextMedicationEntity> GetAll()
		{
			var dataContext = dataContextProvider.GetNewDataContext();
			return dataContext.FreeTextMedicationEntities;
		}

		public IEnumerable<FreeTextMedicationEntity> GetAllActive()
		{
			// GetAll is typed IEnumerable, so this Where is the in-memory LINQ operator: every row
			// is read and the inactive ones are dropped as the result is enumerated.
			return GetAll().Where(x => x.Active);
		}

		public IList<FreeTextMedicationEntity> LoadByNameAtcStrengthFormGroupAndProducer(
			string varenavn,
			string atc,
			string form,
			string prescriptionGroup,
			string producer)
		{
			// A blank name returns an empty list without querying the database.
			if (string.IsNullOrWhiteSpace(varenavn))
				return new List<FreeTextMedicationEntity>();

			var dataContext = dataContextProvider.GetNewDataContext();
			var queryable = dataContext.FreeTextMedicationEntities
				.Where(freeTextMedicationEntity => freeTextMedicationEntity.Name.Equals(varenavn));

			// Each optional criterion either requires an exact match or, when blank, requires the
			// field to be empty or null; e.g. atc of "A01" keeps rows with Atc "A01", while atc of
			// "" keeps only rows with no Atc, never all rows.
			if (!string.IsNullOrWhiteSpace(atc))
			{
				queryable = queryable
					.Where(freeTextMedicationEntity => freeTextMedicationEntity.Atc.Equals(atc));
			}
			else
			{
				queryable = queryable
					.Where(freeTextMedicationEntity => freeTextMedicationEntity.Atc.Equals(string.Empty)
					|| freeTextMedicationEntity.Atc == null);
			}

			if (!string.IsNullOrWhiteSpace(form))
			{
				queryable = queryable
					.Where(freeTextMedicationEntity => freeTextMedicationEntity.Form.Equals(form));
			}
			else
			{
				queryable = queryable
					.Where(freeTextMedicationEntity => freeTextMedicationEntity.Form.Equals(string.Empty)
					|| freeTextMedicationEntity.Form == null);
			}

			if (!string.IsNullOrWhiteSpace(prescriptionGroup))
			{
				queryable = queryable
					.Where(freeTextMedicationEntity => freeTextMedicationEntity.Group.Equals(prescriptionGroup));
			}
			else
			{
				queryable = queryable
					.Where(freeTextMedicationEntity => freeTextMedicationEntity.Group.Equals(string.Empty)
					|| freeTextMedicationEntity.Group == null);
			}

			if (!string.IsNullOrWhiteSpace(producer))
			{
				queryable = queryable
					.Where(freeTextMedicationEntity => freeTextMedicationEntity.Producer.Equals(producer));
			}
			else
			{
				queryable = queryable
					.Where(freeTextMedicationEntity => freeTextMedicationEntity.Producer.Equals(string.Empty)
					|| freeTextMedicationEntity.Producer == null);
			}

			// The query runs here, so the caller gets a fully loaded list.
			return queryable.ToList();
		}

		/// <summary>
		/// Does nothing when no row has the Id or the flag already has the requested value. The
		/// indexer runs before the single SubmitChanges, so the flag change and any index changes
		/// made in this context are written together.
		/// </summary>
		public void SetMedicationActive(System.Guid id, bool active)
		{
			var db = this.dataContextProvider.GetNewDataContext();
			var pharmaceuticalProductEntity = db.FreeTextMedicationEntities.FirstOrDefault(x => x.Id == id);
			if (pharmaceuticalProductEntity != null && pharmaceuticalProductEntity.Active != active)
			{
				pharmaceuticalProductEntity.Active = active;

				this.serviceLocator
					.Get<IMedicationSearchIndexer>()
					.IndexOrReindexSingleFreeTextMedication(db, pharmaceuticalProductEntity);

				db.SubmitChanges();
			}
		}

		/// <summary>
		/// The flags are checked in the order organization, user, global, so the first true one
		/// decides; when none is set the result is an empty list.
		/// </summary>
		public IList<FreeTextMedicationEntity> LoadByCriteria(AllTypesTemplateSearchCriteria criteria)
		{
			var db = this.dataContextProvider.GetNewDataContext();
			var result = new List<FreeTextMedicationEntity>();

			if (criteria.IsForOrganization)
			{
				result = db.FreeTextMedicationEntities.Where(freeTextMedicationEntity =>
					freeTextMedicationEntity.OrganizationId.Equals(criteria.OrganizationId)).ToList();
			}
			else if (criteria.IsForUser)
			{
				result = db.FreeTextMedicationEntities.Where(freeTextMedicationEntity =>
					freeTextMedicationEntity.UserId.Equals(criteria.UserId)).ToList();
			}
			else if (criteria.IsGlobal)
			{
				// Global rows are those with neither a user nor an organization.
				result = db.FreeTextMedicationEntities
					.Where(freeTextMedicationEntity => freeTextMedicationEntity.UserId == null
						&& freeTextMedicationEntity.OrganizationId == null).ToList();
			}

			return result;
		}

		/// <summary>
		/// Does nothing when source and target are equal. Each active row of the source
		/// organization is duplicated with a new sequential Id and OrganizationId set to target,
		/// keeping the original Created time and UserId; inactive rows are skipped.
		/// </summary>
		public void CopyFreeTextMedication(System.Guid source, System.Guid target)
		{
			if (source != target)
			{
				var db = dataContextProvider.GetNewDataContext();
				foreach (var oftenUsedTemplateEntity in db.FreeTextMedicationEntities.Where(f => f.OrganizationId == source && f.Active))
				{
					FreeTextMedicationEntity freeTextMedicationEntity = new FreeTextMedicationEntity
					{
						Id = SequentialGuid.NewGuid(),
						Created = oftenUsedTemplateEntity.Created,
						Amount = oftenUsedTemplateEntity.Amount,
						AmountUnit = oftenUsedTemplateEntity.AmountUnit,
						ActiveIngredient = oftenUsedTemplateEntity.ActiveIngredient,
						ActiveIngredientRefId = oftenUsedTemplateEntity.ActiveIngredientRefId,
						Atc = oftenUsedTemplateEntity.Atc,
						Group = oftenUsedTemplateEntity.Group,
						Indication = oftenUsedTemplateEntity.Indication,
						Name = oftenUsedTemplateEntity.Name,
						Producer = oftenUsedTemplateEntity.Producer,
						SimplifiedDosing = oftenUsedTemplateEntity.SimplifiedDosing,
						Strength = oftenUsedTemplateEntity.Strength,
						StrengthUnit = oftenUsedTemplateEntity.StrengthUnit,
						StrengthUnitCode = oftenUsedTemplateEntity.StrengthUnitCode,
						StrengthDenominator = string.IsNullOrWhiteSpace(oftenUsedTemplateEntity.StrengthDenominator) ? null : oftenUsedTemplateEntity.StrengthDenominator,
						StrengthDenominatorUnit = string.IsNullOrWhiteSpace(oftenUsedTemplateEntity.StrengthDenominatorUnit) ? null : oftenUsedTemplateEntity.StrengthDenominatorUnit,
						StrengthDenominatorUnitCode = string.IsNullOrWhiteSpace(oftenUsedTemplateEntity.StrengthDenominatorUnitCode) ? null : oftenUsedTemplateEntity.StrengthDenominatorUnitCode,
						AmountUnitCode = oftenUsedTemplateEntity.AmountUnitCode,
						FormCode = oftenUsedTemplateEntity.FormCode,
						Usage = oftenUsedTemplateEntity.Usage,
						PreparationType = oftenUsedTemplateEntity.PreparationType,
						Form = oftenUsedTemplateEntity.Form,
						Active = oftenUsedTemplateEntity.Active,
						OrganizationId = target,
						UserId = oftenUsedTemplateEntity.UserId
					};

					// The copies are only queued here and are written by the single SubmitChanges
					// after the loop.
					db.FreeTextMedicationEntities.InsertOnSubmit(freeTextMedicationEntity);
				}
				db.SubmitChanges();
			}
		}

		/// <summary>
		/// Gives the active rows of the source organization to the target in place, keeping their
		/// Ids, and leaves inactive rows with the source; equal ids do nothing.
		/// </summary>
		public void MoveFreeTextMedication(System.Guid source, System.Guid target)
		{
			if (source != target)
			{
				var db = dataContextProvider.GetNewDataContext();
				foreach (var oftenUsedTemplateEntity in db.FreeTextMedicationEntities.Where(f => f.OrganizationId == source && f.Active))
				{
					oftenUsedTemplateEntity.OrganizationId = target;
				}
				db.SubmitChanges();
			}
		}
	}
}
