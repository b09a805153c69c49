/*
 * A settable success flag paired with a free-text info string.
 */
namespace FM.Core.Repositories
{
	public class SimpleResultInfo
	{
		public bool Success { get; set; }
		public string Info { get; set; }
	}
}
