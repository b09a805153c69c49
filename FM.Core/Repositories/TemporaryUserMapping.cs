/*
 * Pairs a secondary-database user name with its primary-database user name.
 */
namespace FM.Core.Repositories
{
	public class TemporaryUserMapping
	{
		public string SecondaryUsername { get; set; }

		public string PrimaryUsername { get; set; }
	}
}
