using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Implementation of <see cref="FM.Common.DataModel.AdrRegItem" />, specific to <see cref="FM.Common.ClientServerApi.ArItem" />
    /// </summary>
    [DataContract]
    public class AdrRegItemAr : AdrRegItem<FM.Common.ClientServerApi.ArItem>, FM.Common.DataModel.IArItemAr
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdrRegItemAr"/> class.
        /// </summary>
        /// <param name="arItem">The ar item.</param>
        /// <param name="queryTime">The query time.</param>
        public AdrRegItemAr(FM.Common.ClientServerApi.ArItem arItem, DateTime queryTime)
        {
            // Each instance pairs the ar item with the time of the query that produced it.
            ArItem = arItem;
            this.QueryTime = queryTime;
        }
    }
}
