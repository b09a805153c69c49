/*
 * Stores and reads, per institution, the selectable M95 periods with their default item and
 * maximum period length, the codes for who may give patient consent, and patients' consent
 * records. Each public method opens its own data context from the provider and disposes it before
 * returning, so calls share only the injected clock and server configuration and the static
 * compiled query. Period types are stored as single characters and mapped to and from the enum by
 * the two private converters. Consent reads compare expiry dates with the clock's today, so a date
 * equal to today still counts as valid.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using StructureMap;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
	public class M95PeriodsRepository : IM95PeriodsRepository
	{
	    #region Singletons

// Compiled query (http://msdn.microsoft.com/en-us/library/vstudio/bb896297(v=vs.100).aspx) which is then defined as a static 
// expression to be reused once instead of being transformed from a lambda expression every time the query is executed 
// to allow the parsing, type-checking and other pre-processing stages to not be necessary.

		private static readonly Func<FmDataContext, Guid, Guid, PatientConsentInfo> getLatestPatientConsentInfoQuery = CompiledQuery.Compile(
			(FmDataContext db, Guid patientId, Guid institutionId) => (from consent in db.PatientConsentEntities where consent.PatientId == patientId && consent.InstitutionId == institutionId orderby consent.DateRegistered descending select new PatientConsentInfo { Id = consent.Id, InstitutionId = consent.InstitutionId, IsConsentGiven = consent.IsConsentGiven, GivenBy = (consent.GivenBy == null) ? null : new ConsentGivenBy(consent.ConsentGivenByEntity.Code, consent.ConsentGivenByEntity.Description, consent.ConsentGivenByEntity.IsDefault), ExpireDate = consent.ExpireDate, DateRegistered = consent.DateRegistered, RegisteredBy = consent.RegisteredBy }).FirstOrDefault());
        #endregion

		private readonly IDataContextProvider dataContextProvider;
	    /// <summary>
	    /// Supplies Now for registration stamps and Today for expiry checks.
	    /// </summary>
	    private readonly IClock clock;
		private readonly IServerConfiguration serverConfiguration;

		public M95PeriodsRepository(IDataContextProvider dataContextProvider, IClock clock, IServerConfiguration serverConfiguration)
		{
			this.dataContextProvider = dataContextProvider;
		    this.clock = clock;
			this.serverConfiguration = serverConfiguration;
		}

		public void SaveConfiguration(M95PeriodsConfiguration configuration)
		{
			// A null configuration or an empty institution id returns silently, while an id with
			// no matching institution throws below.
			if (configuration == null || configuration.InstitutionId == Guid.Empty)
				return;

			using (var context = dataContextProvider.GetNewDataContext())
			{
				var institution =
					context.InstitutionConfigurationEntities.FirstOrDefault(x => x.Id == configuration.InstitutionId);

				if (institution == null)
					throw new ArgumentException(string.Format(
						"Cannot save configuration. Cannot find institution {0}", configuration.InstitutionId));

				// The institution entity is tracked by this context, so this change is written by
				// the first SubmitChanges together with the deletes.
				institution.MaxLengthOfM95Period = configuration.MaxLengthOfM95Period;

				// The deletes are submitted before the inserts, so items that keep their Ids can be
				// inserted again; both submits run in the service call's transaction, so the stored
				// items are replaced by exactly the given set.
				context.M95PeriodsConfigurationEntities.DeleteAllOnSubmit(
					context.M95PeriodsConfigurationEntities.Where(
						x => x.InstitutionId == configuration.InstitutionId));
				context.SubmitChanges();

				// At most the items whose Id equals DefaultPeriod's Id get IsDefault; with a null
				// DefaultPeriod no item is marked default.
				context.M95PeriodsConfigurationEntities.InsertAllOnSubmit(configuration.Items.Select(x =>
					new M95PeriodsConfigurationEntity
					{
						Id = x.Id,
						Count = x.Count,
						InstitutionId = configuration.InstitutionId,
						PeriodType = ConvertPeriodType(x.PeriodType),
						Text = x.Text,
						IsDefault =
							(configuration.DefaultPeriod != null) && x.Id == configuration.DefaultPeriod.Id
					}));

				context.SubmitChanges();
			}
		}

		public M95PeriodsConfiguration LoadConfiguration(Guid institutionId)
		{
			using (var context = dataContextProvider.GetNewDataContext())
			{
				var institution = context.InstitutionConfigurationEntities.FirstOrDefault(x => x.Id == institutionId);
				if (institution == null)
					throw new ArgumentException(string.Format(
						"Cannot load configuration. Institution {0} not found", institutionId));

				var entities =
					context.M95PeriodsConfigurationEntities.Where(item => item.InstitutionId == institutionId)
						.ToList();

				// The query is deferred and is enumerated twice below, so the default item is a
				// separate instance with the same Id as its list entry. The enum order comes first
				// and the count second: given Days, Weeks, Months in that enum order, 2 weeks
				// sorts before 1 month.
				var result =
					entities.Select(entity =>
						new M95PeriodsConfigurationItem(entity.Id, entity.Count,
							ConvertPeriodType(entity.PeriodType), entity.Text)).OrderBy(item => item.PeriodType).
						ThenBy(item => item.Count);

				// With no default row this yields Guid.Empty, so itemByDefault is null unless an
				// item has an empty Id.
				var idOfDefaultItem = entities.Where(i => i.IsDefault).Select(i => i.Id).FirstOrDefault();
				var itemByDefault = result.FirstOrDefault(x => x.Id == idOfDefaultItem);

				return new M95PeriodsConfiguration(institutionId, result.ToList(), itemByDefault,
					institution.MaxLengthOfM95Period);
			}
		}

		public IList<ConsentGivenBy> LoadAllCodesForConsentGivenBy(Guid institutionId)
		{
			using (var context = dataContextProvider.GetNewDataContext())
			{
				// Inactive codes are left out, and the rest follow their stored Order.
				return
					context.ConsentGivenByEntities.Where(item => item.InstitutionId == institutionId && item.IsActive)
						.OrderBy(item => item.Order)
						.Select(item => new ConsentGivenBy(item.Code, item.Description, item.IsDefault))
						.ToList();
			}
		}

		public bool? GetPatientsConsentToQueryRf(Guid patientId, Guid institutionId)
		{
			using (var context = dataContextProvider.GetNewDataContext())
			{
				// Expired records are filtered out before the newest is picked, so an older
				// unexpired consent is returned when the newest one has expired.
				var consent = (from cons in context.PatientConsentEntities
					where cons.PatientId == patientId && cons.InstitutionId == institutionId &&
					      (cons.ExpireDate == null || cons.ExpireDate >= clock.Today)
					orderby cons.DateRegistered descending
					select cons).FirstOrDefault();

				// Null means the patient has no unexpired consent record at this institution.
				return consent != null ? consent.IsConsentGiven : (bool?) null;
			}
		}

		public PatientConsentInfo GetLatestPatientConsentInfo(Guid patientId, Guid institutionId, bool onlyNotExpired)
		{

			// When consent persistence is switched off, no record is read and the result is null.
			if (!serverConfiguration.RfPersistPatientsConsent)
				return null;

			using (var db = dataContextProvider.GetNewDataContext())
			{
				var result = getLatestPatientConsentInfoQuery(db, patientId, institutionId);

				// Only the newest record is checked, with no fallback to older ones: a record that
				// expired yesterday gives null when onlyNotExpired is true and is returned as is
				// when it is false.
				return (onlyNotExpired && result != null && result.ExpireDate != null && (result.ExpireDate.Value < clock.Today))
					? null
					: result;
			}
		}

		/// <summary>
		/// True only when, at every institution, the patient's newest consent is given and has no
		/// expiry date; with no institutions at all the loop never runs and the result is true.
		/// </summary>
		public bool HasUnendingConsentInAllInstitutions(Guid patientId)
		{
			using (var context = dataContextProvider.GetNewDataContext())
			{
				var institutions = context.InstitutionConfigurationEntities.ToList();

				foreach (var institution in institutions)
				{
					if (institution.PatientConsentEntities != null)
					{
						// Consents are reached through each institution's association rather than
						// one query filtered by patient.
						var consents = institution.PatientConsentEntities.Where(cons => cons.PatientId == patientId);
						var latestConsent = consents.OrderByDescending(cons => cons.DateRegistered).FirstOrDefault();

						if (latestConsent != null && latestConsent.ExpireDate == null && latestConsent.IsConsentGiven)
							continue;
					}

					// either no consent or there is one that will expire, no need to check other institutions
					return false;
				}

				return true;
			}
		}

		public void SaveConsentInfo(Guid patientId, PatientConsentInfo consentInfo)
		{
			using (var context = dataContextProvider.GetNewDataContext())
			{
				// GivenBy must be set, and First throws when the institution has no code matching
				// it.
				var untypedIdOfConsentGivenBy = context.ConsentGivenByEntities.Where(x => x.Code == consentInfo.GivenBy.Code && x.InstitutionId == consentInfo.InstitutionId).Select(x => x.Id).First();
				context.PatientConsentEntities.InsertOnSubmit(new PatientConsentEntity
				{
					Id = SequentialGuid.NewGuid(),
					DateRegistered = clock.Now,
					ExpireDate = consentInfo.ExpireDate,
					GivenBy = untypedIdOfConsentGivenBy,
					InstitutionId = consentInfo.InstitutionId,
					IsConsentGiven = consentInfo.IsConsentGiven,
					PatientId = patientId,
					RegisteredBy = consentInfo.RegisteredBy
				});

				context.SubmitChanges();
			}
		}

		public void InitializeNewInstitution(Guid institutionId)
		{
			using (var context = dataContextProvider.GetNewDataContext())
			{
				// Each coding value's V must parse as an integer or int.Parse throws. Code 1
				// becomes the default, and Order is code minus one, so code 1 sorts first in
				// LoadAllCodesForConsentGivenBy.
				context.ConsentGivenByEntities.InsertAllOnSubmit(
					CodingSystems.ConsentGivenBy.AllValues.Select(item => new {item, code = int.Parse(item.V)})
						.Select(a => new ConsentGivenByEntity
										 {
											 Id = SequentialGuid.NewGuid(),
											 Code = a.code,
											 InstitutionId = institutionId,
											 Description = a.item.DN,
											 IsActive = true,
											 IsDefault = a.code == 1,
											 Order = a.code - 1
										 }
						));

				context.SubmitChanges();
			}
		}

		/// <summary>
		/// Reads the stored character; anything other than D, W, M or Y maps to Months.
		/// </summary>
		private static M95PeriodType ConvertPeriodType(char periodType)
		{
			switch (periodType)
			{
				case 'D':
					return M95PeriodType.Days;
				case 'W':
					return M95PeriodType.Weeks;
				case 'M':
					return M95PeriodType.Months;
				case 'Y':
					return M95PeriodType.Years;
			}

			return M95PeriodType.Months;
		}

		/// <summary>
		/// Inverse of the reader above; any enum value without a case is written as M.
		/// </summary>
		private static char ConvertPeriodType(M95PeriodType periodType)
		{
			switch (periodType)
			{
				case M95PeriodType.Days:
					return 'D';
				case M95PeriodType.Weeks:
					return 'W';
				case M95PeriodType.Months:
					return 'M';
				case M95PeriodType.Years:
					return 'Y';
			}

			return 'M';
		}
	}
}
