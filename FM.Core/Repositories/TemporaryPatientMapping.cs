/*
 * Pairs a secondary-database patient id with its primary counterpart, both strings.
 */
namespace FM.Core.Repositories
{
	public class TemporaryPatientMapping
	{
		public string SecondaryDbId { get; set; }

		public string PrimaryDbId { get; set; }
	}
}
