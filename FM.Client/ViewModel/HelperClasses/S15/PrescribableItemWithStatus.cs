/*
 * Pairs one prescribable item with a display description and an outdated flag. Each public
 * constructor wraps a different medication source as the item, and they all chain to the private
 * constructor for the text and flag.
 */
namespace FM.Client.ViewModel.HelperClasses.S15
{
	public class PrescribableItemWithStatus
	{
		public IS15PrescribableItem PrescribableItem { get; private set; }

		public string Description { get; private set; }

		public bool IsOutdated { get; private set; }

		/// <summary>
		/// Called first by every public constructor, so Description and IsOutdated are already set
		/// when PrescribableItem is created.
		/// </summary>
		private PrescribableItemWithStatus(string description, bool isOutdated)
		{

			Description = description;
			IsOutdated = isOutdated;
		}

		public PrescribableItemWithStatus(FM.Common.DataModel.IOppfLegemiddel legemiddel, string description, bool isOutdated)
			: this(description, isOutdated)
		{
			PrescribableItem = new S15Legemiddel(legemiddel);
		}

		public PrescribableItemWithStatus(FM.Common.DataModel.ILegemiddel legemiddel, string festId, string description, bool isOutdated)
			: this(description, isOutdated)
		{
			// The festId goes in the second argument and the third is null.
			PrescribableItem = new S15Legemiddel(legemiddel, festId, null);
		}

		public PrescribableItemWithStatus(FM.Common.DataModel.ILegemiddel freeTextMedication, System.Guid freeTextMedicationId, string description, bool isOutdated)
			: this(description, isOutdated)
		{
			// This overload is chosen by the Guid type instead of a string. The Guid goes in the
			// third argument and the second is null.
			PrescribableItem = new S15Legemiddel(freeTextMedication, null, freeTextMedicationId);
		}

		public PrescribableItemWithStatus(FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding preparation, string description, bool isOutdated)
			: this(description, isOutdated)
		{
			PrescribableItem = new S15Preparation(preparation);
		}

	}
}
