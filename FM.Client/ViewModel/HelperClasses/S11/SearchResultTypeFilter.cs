using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses.S11
{
    /// <summary>
    /// Which hits of a medication search S11 shows for its "search in" and type check boxes: FEST
    /// hits by FEST and their level (brand, package, active ingredient), internal list hits (the
    /// search service's templates) by the internal list and the level of the item they hold, preparations by the preparation box, and
    /// free text (unregistered) medications with the brand level (the brand box carries the
    /// "unregistered" label).
    /// </summary>
    public class SearchResultTypeFilter
    {
        public bool Fest { get; set; }
        public bool InternalList { get; set; }
        public bool Merkevare { get; set; }
        public bool Pakning { get; set; }
        public bool Virkestoff { get; set; }
        public bool Preparation { get; set; }
        public bool FreeText { get; set; } = true;

        public bool Shows(MedicineSearchResultItem item)
        {
            if (item == null)
            {
                return false;
            }

            if (IsInternalListHit(item))
            {
                return InternalList && item.TemplateType.HasValue && ShowsLevel(item.TemplateType.Value, true);
            }

            return ShowsLevel(item.Type, Fest);
        }

        /// <summary>
        /// The search service marks internal list hits as templates (the item they hold in TemplateType).
        /// </summary>
        public static bool IsInternalListHit(MedicineSearchResultItem item)
        {
            return item.Type == MedicineSearchResultItemType.InternallistItem || item.Type == MedicineSearchResultItemType.Template;
        }

        private bool ShowsLevel(MedicineSearchResultItemType type, bool source)
        {
            switch (type)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                case MedicineSearchResultItemType.Merkevare:
                    return source && Merkevare;
                case MedicineSearchResultItemType.LegemiddelPakning:
                case MedicineSearchResultItemType.Pakning:
                    return source && Pakning;
                case MedicineSearchResultItemType.LegemiddelVirkestoff:
                case MedicineSearchResultItemType.Virkestoff:
                case MedicineSearchResultItemType.VirkestoffIMerkevare:
                case MedicineSearchResultItemType.VirkestoffIVirkestoff:
                    return source && Virkestoff;
                case MedicineSearchResultItemType.FreeTextMedication:
                case MedicineSearchResultItemType.FreeText:
                    return FreeText && Merkevare;
                case MedicineSearchResultItemType.Preparation:
                    return Preparation;
                default:
                    return source;
            }
        }
    }
}
