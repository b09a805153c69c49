using System.Collections.Generic;
using System.Linq;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public abstract class S15PrescribableItemBase
    {
        public IEnumerable<string> VirkestoffList { get; set; }

        /// <summary>
        /// At most two distinct ingredients, followed by "..." when there are more; for example A,
        /// A, B, C gives A, B, "...".
        /// </summary>
        public IEnumerable<string> VirkestoffListShort
        {
            get
            {
                List<string> virkestoffList;
                if (VirkestoffList == null)
                {
                    virkestoffList = new List<string>();
                }
                else
                {
                    // a drug may have duplicated active ingredients in different concentrations, we only want to display each 
                    // ingredient once because the user doesn't really need to know about the different concentrations, just the 
                    // general ingredient
                    virkestoffList = VirkestoffList.Distinct().Take(2).ToList();
                    if (VirkestoffList.Distinct().Count() > 2)
                        virkestoffList.Add("...");
                }
                return virkestoffList;
            }
        }

        public string VirkestoffListTooltip
        {
            get
            {
                // Values are trimmed before Distinct here, unlike the short list, so " A" and "A"
                // become one tooltip line.
                return VirkestoffList != null && VirkestoffList.Any() ?
                    VirkestoffList.Select(x => x.Trim()).Distinct().Aggregate((current, virkestoff) => current + "\n" + virkestoff)
                    : string.Empty;
            }
        }
    }
}
