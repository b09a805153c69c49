/*
 * Two items are equal when LegemiddelMerkevareId and CaveText match, whatever their CaveGroupId.
 * The hash combines the same two fields.
 */
using System.Collections.Generic;

namespace FM.Core.Repositories
{
	public class HjelpestoffCaveComparer : IEqualityComparer<IHjelpestoffCave>
	{

		public bool Equals(IHjelpestoffCave x, IHjelpestoffCave y)
		{
			return x.LegemiddelMerkevareId == y.LegemiddelMerkevareId && x.CaveText == y.CaveText;
		}

		public int GetHashCode(IHjelpestoffCave obj)
		{
			return (obj.LegemiddelMerkevareId.GetHashCode() + obj.CaveText.GetHashCode()).GetHashCode();
		}
	}
}
