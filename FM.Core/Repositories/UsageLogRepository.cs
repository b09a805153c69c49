/*
 * Writes one usage log row per call, stamped with the clock time, the current institution and
 * user, and the operation as a single character.
 */
using System;
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
namespace FM.Core.Repositories
{
	public class UsageLogRepository : IUsageLogRepository
	{
		private readonly IDataContextProvider dataContextProvider;

		private readonly IClock clock;

		private readonly IInstitutionInformation institutionInformation;

		private readonly IUserInformation userInformation;

		public UsageLogRepository(IDataContextProvider dataContextProvider, IClock clock, IInstitutionInformation institutionInformation, IUserInformation userInformation)
		{
			this.dataContextProvider = dataContextProvider;
			this.clock = clock;
			this.institutionInformation = institutionInformation;
			this.userInformation = userInformation;
		}

		/// <summary>
		/// The row is submitted at once in its own context. The patient id may be null, and
		/// InstitutionId stays null when there is no current institution.
		/// </summary>
		public void LogUsage(Guid? patientId, UsageLogOperation operation)
		{
			using (var db = this.dataContextProvider.GetNewDataContext())
			{
				var currentInstitution = this.institutionInformation.GetCurrentInstitution();

				db.UsageLogEntities.InsertOnSubmit(new UsageLogEntity
				{
					Id = SequentialGuid.NewGuid(),
					DateTime = this.clock.Now,
					InstitutionId = currentInstitution != null ? (Guid?)currentInstitution.InstitutionId : null,
					Operation = ConvertOperationToDbValue(operation),
					PatientId = patientId,
					UserId = this.userInformation.UserId
				});
				db.SubmitChanges();
			}
		}


		/// <summary>
		/// Maps each order operation to a one-letter code: new 'P', collect 'O', cancel 'C', refuse
		/// 'R'. Any other value is stored as '?', so a new operation needs its own case to get a
		/// distinct code.
		/// </summary>
		private static char ConvertOperationToDbValue(UsageLogOperation operation)
		{
			switch (operation)
			{
				case UsageLogOperation.OrderNew:
					return 'P';
				case UsageLogOperation.OrderCollect:
					return 'O';
				case UsageLogOperation.OrderCancel:
					return 'C';
				case UsageLogOperation.OrderRefuse:
					return 'R';
				default:
					return '?';
			}
		}
	}
}
