using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Common.DataModel.Viewer
{
	public static class PakningsInfoFormatter
	{
		public static string AsString(Pakningsinfo pack)
		{
			// Produces the size and unit separated by one space; a missing unit leaves a trailing
			// space, e.g. "30 ".
			return $"{pack.Pakningsstr} {pack.EnhetPakning?.V ?? string.Empty}";
		}

		public static string AsString(PakningsinfoResept pack)
		{
			return $"{pack.Pakningsstr} {pack.EnhetPakning?.V ?? string.Empty}";
		}

		public static string AsString(IEnumerable<Pakningsinfo> packs)
		{
			var s = string.Empty;

			foreach (var pack in packs)
			{
				// An empty accumulator means nothing appended yet, so the slash goes only between
				// entries, e.g. "30 stk/100 stk".
				if (s != string.Empty)
				{
					s += "/";
				}

				s += AsString(pack);
			}

			return s;
		}

		public static string AsString(IEnumerable<PakningsinfoResept> packs)
		{
			var s = string.Empty;

			foreach (var pack in packs)
			{
				if (s != string.Empty)
				{
					s += "/";
				}

				s += AsString(pack);
			}

			return s;
		}

		/// <summary>
		/// Combines the multiple elements so that the total size of the package can be used for sorting.
		/// </summary>
		/// <param name="pakningsinfos">Pakningsinfo array.</param>
		/// <returns>The total size of the package.</returns>
		public static decimal GetPackageSizeForSorting(IList<Pakningsinfo> pakningsinfos)
		{
			// A missing Antall or Multippel counts as 1, so Mengde 28 with Multippel 2 and no
			// Antall gives 56; an empty list sums to 0.
			return pakningsinfos.Sum(pakningsinfo => pakningsinfo.Antall.GetValueOrDefault(1) * pakningsinfo.Mengde * pakningsinfo.Multippel.GetValueOrDefault(1));
		}
	}
}
