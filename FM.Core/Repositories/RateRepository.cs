/*
 * Stores and reads timestamped rate registrations for patients, using a fresh data context for
 * each call. The registration time always comes from the injected clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
	public class RateRepository : IRateRepository
	{
		private readonly IDataContextProvider dataContextProvider;
	    private readonly IClock clock;

	    public RateRepository(IDataContextProvider dataContextProvider, IClock clock)
		{
			this.dataContextProvider = dataContextProvider;
		    this.clock = clock;
		}


		public IList<RateInfo> GetRatesForPatientAndDay(Guid patientId, DateTime day)
		{
			using (var context = dataContextProvider.GetNewDataContext())
			{
				// Drops the time of day, so the window runs from midnight to the next midnight,
				// end excluded. Example: 14:30 on a day gives 00:00 that day up to 00:00 the next
				// day.
				var fromTime = new DateTime(day.Year, day.Month, day.Day);
				var toTime = fromTime.Add(TimeSpan.FromDays(1));
				return context.PatientRateRecordEntities.Where(item=>item.PatientId == patientId && item.Registered >= fromTime && item.Registered < toTime)
					.OrderBy(item=>item.Registered).Select(entity => new RateInfo()
					{
						Id = entity.Id,
                        RateId = entity.RateId,
						Name = entity.RateName,
						Time = entity.Registered
					})
					.ToList();
			}
		}

		public void RegisterRate(Guid patientId, RateInfo rate)
		{
			using (var context = dataContextProvider.GetNewDataContext())
			{
				// A new sequential id is generated and the time comes from the clock. The Id and
				// Time values on the passed rate are not used.
				var entity = new PatientRateRecordEntity()
				{
					Id = SequentialGuid.NewGuid(),
					PatientId = patientId,
                    RateId = rate.RateId,
					RateName = rate.Name,
					Registered = clock.Now
				};

				context.PatientRateRecordEntities.InsertOnSubmit(entity);
				context.SubmitChanges();
			}
		}

		public void Remove(Guid id)
		{
			using (var context = dataContextProvider.GetNewDataContext())
			{
				// Deletes every row with this id. If no row matches, nothing changes.
				context.PatientRateRecordEntities.DeleteAllOnSubmit(context.PatientRateRecordEntities.Where(x=>x.Id == id));
				context.SubmitChanges();
			}
		}
	}
}
