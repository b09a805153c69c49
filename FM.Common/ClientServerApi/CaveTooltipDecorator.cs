/*
 * Builds a multi-line tooltip from cave result items. Items are grouped by RegisteredId and then
 * by Message, one item is picked from each group, and each pick becomes an indented "Name:
 * Message" line under the fixed heading text.
 */
using System.Collections.Generic;
using System.Linq;

namespace FM.Common.ClientServerApi
{
    public class CaveTooltipDecorator : ICaveTooltipDecorator
    {
        public string GenerateCaveTooltip(IEnumerable<CaveResultItem> caveResultItems, string caveFixedText)
        {
            // Null or empty input returns an empty string, not a heading with no lines under it.
            if (caveResultItems == null || !caveResultItems.Any())
            {
                return string.Empty;
            }

            var groupedByRegisteredId = caveResultItems.GroupBy(x => x.RegisteredId);
            var lines = new List<string>();

            foreach (var listitem in groupedByRegisteredId
                         .Select(g => g.ToList().GroupBy(x => x.Message))
                         .SelectMany(list => list.Select(group => group.ToList())))
            {
                CaveResultItem itemWithMostPriority;
                // When several items share an id and a message, a hjelpestoff item wins over a
                // virkestoff item, which wins over an ATC item; if none has any of these flags,
                // the group adds no line.
                if (listitem.Count > 1)
                {
                    itemWithMostPriority = 
                        listitem.FirstOrDefault(x => x.IsHjelpestoff) 
                        ?? listitem.FirstOrDefault(x => x.IsVirkestoff) 
                        ?? listitem.FirstOrDefault(x => x.IsAtc);
                }
                else
                {
                    itemWithMostPriority = listitem.FirstOrDefault();
                }

                if (itemWithMostPriority != null)
                {
                    lines.Add($"{itemWithMostPriority.Name}: {itemWithMostPriority.Message}");
                }
            }

            // Example: heading "Cave" with lines "A: x" and "B: y" gives "Cave:\n  A: x\n  B: y".
            return $"{caveFixedText}:\n  {string.Join("\n  ", lines)}";
        }
    }
}
