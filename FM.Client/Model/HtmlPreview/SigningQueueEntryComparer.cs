/*
 * Orders signing queue entries for display. When both entries carry LIB items of the same kind,
 * they are sorted by their NavnFormStyrke text; otherwise an entry holding an M1 item sorts after
 * one holding an M5 item.
 */
using VALMEBEX.Common.DataModel.Viewer;
namespace FM.Client.Model.HtmlPreview
{
    using System.Collections.Generic;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel.Viewer;

    public class SigningQueueEntryComparer : IComparer<SigningQueueEntry>
    {
        public int Compare(SigningQueueEntry x, SigningQueueEntry y)
        {
            if (x.M1VibItem != null && y.M1VibItem != null)
            {
                if (x.M1VibItem.IsLib && y.M1VibItem.IsLib)
                {
                    LibViewer li1 = new LibViewer(x.M1VibItem);
                    LibViewer li2 = new LibViewer(y.M1VibItem);

                    // string.Compare without a comparison type uses culture-sensitive ordering of
                    // the names.
                    return string.Compare(li1.NavnFormStyrke, li2.NavnFormStyrke);
                }
            }

            if (x.M5VibItem != null && y.M5VibItem != null)
            {
                if (x.M5VibItem.IsLib && y.M5VibItem.IsLib)
                {
                    LibViewer li1 = new LibViewer(x.M5VibItem);
                    LibViewer li2 = new LibViewer(y.M5VibItem);

                    return string.Compare(li1.NavnFormStyrke, li2.NavnFormStyrke);
                }
            }

            // This is reached for mixed pairs or for items that are not LIB. For example, if x has
            // an M1 item and y has an M5 item, the result is 1, which places x after y.
            if (x.M1VibItem != null && y.M5VibItem != null)
            {
                return 1;
            }

            if (x.M5VibItem != null && y.M1VibItem != null)
            {
                return -1;
            }

            // Every other combination, including entries that hold neither item, counts as equal,
            // and List.Sort does not preserve their input order.
            return 0;
        }
    }
}
