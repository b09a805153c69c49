/*
 * Holds a CaveText for one LegemiddelMerkevareId together with a CaveGroupId. All three values are
 * set only by the constructor.
 */
using System;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Repositories
{
	public class HjelpestoffCave : IHjelpestoffCave, ICave
	{
		public Guid CaveGroupId { get; }

		public string CaveText { get; private set; }

		public string LegemiddelMerkevareId { get; private set; }

		public HjelpestoffCave(string legemiddelMerkevareId, string caveText, Guid caveGroupId)
		{
			CaveText = caveText;
			LegemiddelMerkevareId = legemiddelMerkevareId;
			CaveGroupId = caveGroupId;
		}
	}
}
