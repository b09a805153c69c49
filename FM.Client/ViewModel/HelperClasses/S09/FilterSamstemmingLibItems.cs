/*
 * Supplies row-visibility predicates for lists whose entries are row viewers or local/external
 * pairs. Filter chooses one predicate by option number. The combined predicates AND a status check
 * with IsNotDiscarded. Any object that yields no pair is always visible.
 */
using System;
using FM.Client.ViewModel.HelperClasses.S09;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel.HelperClasses.S09
{
	public class FilterSamstemmingLibItems : IFilterSamstemmingLibItems
	{
		public Predicate<object> Filter(int filterOption)
		{
			switch (filterOption)
			{
				case 1:
					return IsNotOnlyRemoteNorRecalledNorBeingDeliveredAfterRecallNorDiscarded;
				case 3:
					return IsNotRecalledNorBeingDeliveredAfterRecallNorFullyDeliveredNorDiscarded;
				case 4:
					return IsNotFullyDeliveredNorDiscarded;
				// Option 2 and any unlisted number fall back to the discard check alone.
				default:
					return IsNotDiscarded;
			}
		}

		public bool IsNotDiscarded(object obj)
		{
			var visible = true;

			var pair = GetPair(obj);
			if (pair != null)
			{
				// Hides an external-only pair that is discarded and either not potentially
				// dispatchable or in an RF state outside dispatchable, under dispatch or unknown.
				// A pair discarded in the current session stays visible either way.
				visible = !(pair.Local == null &&
							pair.External != null &&
							pair.External.IsDiscarded &&
							(pair.External.IsNotPotentiallyEkspederbare ||
							 !ReseptStatus.EkspederbarUnderEkspederingOrUnknown(pair.External.StateInRf))) ||
						  pair.External.DiscardedInCurrentSession;
			}
			return visible;
		}

		public bool IsNotOnlyRemoteNorRecalledNorBeingDeliveredAfterRecallNorDiscarded(object obj)
		{
			return IsNotOnlyRemoteNorRecalledNorBeingDeliveredAfterRecall(obj) && IsNotDiscarded(obj);
		}

		public bool IsNotOnlyRemoteNorRecalledNorBeingDeliveredAfterRecall(object obj)
		{
			var notVisible = true;

			var pair = GetPair(obj);
			if (pair != null)
			{
				// Hides an external-only pair from M96 that is recalled in RF or flagged
				// NotRecalledInRF, unless its history has a PLL item. A null history counts as
				// having none.
				notVisible = pair.Local == null &&
							 pair.External != null &&
							 (pair.External.StateInRf == ReseptStatus.Tilbakekalt ||
							  pair.External.NotRecalledInRF) &&
							 pair.External.FromM96 &&
							 !(pair.External.RfIdHistoryInfo?.HasPllItem ?? false);
			}
			return !notVisible;
		}

		public bool IsNotRecalledNorBeingDeliveredAfterRecallNorFullyDeliveredNorDiscarded(object obj)
		{
			return IsNotRecalledNorBeingDeliveredAfterRecallNorFullyDelivered(obj) && IsNotDiscarded(obj);
		}

		public bool IsNotRecalledNorBeingDeliveredAfterRecallNorFullyDelivered(object obj)
		{
			var notVisible = true;

			var pair = GetPair(obj);
			if (pair != null)
			{
				// Same as the recall test but without the PLL exception, and it also hides fully
				// delivered M96 pairs.
				notVisible = pair.Local == null &&
							 pair.External != null &&
							 pair.External.FromM96 &&
							 ((pair.External.StateInRf == ReseptStatus.Tilbakekalt ||
							  pair.External.NotRecalledInRF) ||
							 pair.External.IsFullyDelivered);
			}
			return !notVisible;
		}

		public bool IsNotFullyDelivered(object obj)
		{
			var notVisible = true;

			var pair = GetPair(obj);
			if (pair != null)
			{
				notVisible = pair.Local == null &&
							 pair.External != null &&
							 pair.External.FromM96 &&
							 pair.External.IsFullyDelivered;
			}
			return !notVisible;
		}

		public bool IsNotFullyDeliveredNorDiscarded(object obj)
		{
			return IsNotFullyDelivered(obj) && IsNotDiscarded(obj);
		}

		static SamstemmingLibPair GetPair(object obj)
		{
			// A row's own Pair is tried first. The object itself is then tried as a pair. Any
			// other type gives null.
			var row = obj as SamstemmingRowViewer;
			var pair = row?.Pair;
			if (pair == null)
			{
				pair = obj as SamstemmingLibPair;
			}

			return pair;
		}
	}
}
