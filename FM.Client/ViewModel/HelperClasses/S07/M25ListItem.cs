/*
 * Wraps an M25Item for display in a list, building one text line from its timestamp and a
 * localized description chosen by message type. M25 holds a MsgHead beside the item, and nothing
 * in this class reads it.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.S07
{
    public class M25ListItem
    {
        /// <summary>
        /// Reads the singleton on every access rather than caching it.
        /// </summary>
        private I18NProperties I18N
        {
            get { return I18NProperties.Instance; }
        }

        public M25ListItem(M25Item item)
        {
            this.Item = item;
        }

        public M25Item Item { get; set; }

        public string ItemDescription
        {
            get
            {
                // Stays empty when Item is null or its message type is not M251, M252 or M253.
                var description = string.Empty;
                if (Item != null)
                {
                    switch (Item.MessageType)
                    {
                        case M25MessageType.M251:
                            // Produces "<short date> - <M251 description>", with the date in the
                            // current culture's short format; the other two cases differ only in
                            // the description.
                            description = string.Format("{0} - {1}", Item.Timestamp.ToShortDateString(), I18N.S07M251Description);
                            break;
                        case M25MessageType.M252:
                            description = string.Format("{0} - {1}", Item.Timestamp.ToShortDateString(), I18N.S07M252Description);
                            break;
                        case M25MessageType.M253:
                            description = string.Format("{0} - {1}", Item.Timestamp.ToShortDateString(), I18N.S07M253Description);
                            break;
                        default:
                            description = string.Empty;
                            break;
                    }
                }
                return description;
            }
        }

        public MsgHead M25 { get; set; }
    }
}
