/*
 * Holds one medication search hit as a bindable view-model item with id, name, strength, unit and
 * category. Each setter stores its value and raises a change notification for that property. The
 * constructor writes the fields directly, so it raises none, and maps the nullable search-result
 * type onto this class's own category enum.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel
{
    public class PreparationItem : ViewModelBase<PreparationItem>
    {
        /// <summary>
        /// FreeTextItem is the fallback category for a null or unmatched search type, separate from
        /// FreeTextMedication.
        /// </summary>
        public enum PreparationItemTypes
        {
            LegemiddelMerkevare,
            Legemiddelpakning,
            LegemiddelVirkestoff,
            Virkestoff,
            FreeTextMedication,
            FreeTextItem
        }

        private string id;

        public string Id
        {
            get => id;
            set
            {
                // There is no equality check, so assigning an unchanged value still raises the
                // notification.
                id = value;
                RaisePropertyChanged(x => x.Id);
            }
        }
        private string name;

        public string Name
        {
            get => name;
            set
            {
                name = value;
                RaisePropertyChanged(x => x.Name);
            }
        }
        private string strength;

        public string Strength
        {
            get => strength;
            set
            {
                strength = value;
                RaisePropertyChanged(x => x.Strength);
            }
        }
        private string strengthUnit;

        public string StrengthUnit
        {
            get => strengthUnit;
            set
            {
                strengthUnit = value;
                RaisePropertyChanged(x => x.StrengthUnit);
            }
        }
        private PreparationItemTypes type;

        public PreparationItemTypes Type
        {
            get => type;
            set
            {
                type = value;
                RaisePropertyChanged(x => x.Type);
            }
        }
        
        /// <summary>
        /// A null type compares unequal to every member, so it falls through all branches to
        /// FreeTextItem.
        /// </summary>
        public PreparationItem(string id, string name, string strength, string strengthUnit, MedicineSearchResultItemType? type)
        {
            this.id = id;
            this.name = name;
            this.strength = strength;
            this.strengthUnit = strengthUnit;
            
            // For example, FreeText becomes FreeTextMedication, the four medicine categories map
            // to same-named members, and any other value becomes FreeTextItem.
            if (type==MedicineSearchResultItemType.FreeText)
                this.type = PreparationItemTypes.FreeTextMedication;
            else if (type == MedicineSearchResultItemType.LegemiddelMerkevare)
                this.type = PreparationItemTypes.LegemiddelMerkevare;
            else if (type == MedicineSearchResultItemType.Legemiddelpakning)
                this.type = PreparationItemTypes.Legemiddelpakning;
            else if (type == MedicineSearchResultItemType.LegemiddelVirkestoff)
                this.type = PreparationItemTypes.LegemiddelVirkestoff;
            else if (type == MedicineSearchResultItemType.Virkestoff)
                this.type = PreparationItemTypes.Virkestoff;
            else 
                this.type = PreparationItemTypes.FreeTextItem;
        }
    }
}
