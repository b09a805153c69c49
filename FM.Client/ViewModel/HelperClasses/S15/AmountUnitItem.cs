/*
 * Holds one selectable amount-unit choice: a display description, an outdated flag and the
 * prescribable item behind it. A private constructor sets the description and flag, and each
 * public constructor chains to it and then sets PrescribableItem. Three of them wrap their
 * medication input in a new S15Legemiddel, and the fourth stores an existing S15Preparation as it
 * is.
 */
using FM.Common.DataModel;
namespace FM.Client.ViewModel.HelperClasses.S15
{
    using System;
    using FM.Common.DataModel;

    public class AmountUnitItem
    {
        public IS15PrescribableItem PrescribableItem { get; private set; }

        public string Description { get; private set; }

        public bool IsOutdated { get; private set; }

        /// <summary>
        /// Only the public constructors call this, so every instance gets its description and flag
        /// here before PrescribableItem is set.
        /// </summary>
        private AmountUnitItem(string description, bool isOutdated)
        {
            Description = description;
            IsOutdated = isOutdated;
        }

        public AmountUnitItem(IOppfLegemiddel legemiddel, string description, bool isOutdated) : this(description, isOutdated)
        {
            PrescribableItem = new S15Legemiddel(legemiddel);
        }

        /// <summary>
        /// Unlike the IOppfLegemiddel variant, isOutdated is optional here and defaults to false.
        /// </summary>
        public AmountUnitItem(ILegemiddel legemiddel, string festId, string description, bool isOutdated = false) : this(description, isOutdated)
        {
            PrescribableItem = new S15Legemiddel(legemiddel, festId);
        }

        /// <summary>
        /// The free-text medication is wrapped with a null second argument and with its Guid as the
        /// identifier.
        /// </summary>
        public AmountUnitItem(ILegemiddel freeTextMedication, Guid freeTextMedicationId, string description, bool isOutdated = false) : this(description, isOutdated)
        {
            PrescribableItem = new S15Legemiddel(freeTextMedication, null, freeTextMedicationId);
        }

        public AmountUnitItem(S15Preparation preparation, string description, bool isOutdated = false) : this(description, isOutdated)
        {
            PrescribableItem = preparation;
        }
    }
}
