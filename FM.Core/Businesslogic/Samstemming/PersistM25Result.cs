/*
 * Plain settable data holder that groups M25 items, a duplicate-ID flag, the message type and
 * package info, with no logic of its own.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Samstemming
{
    public class PersistM25Result
    {
        public List<SamstemmingItem> M25Items { get; set; }
        public bool ContainsDuplicateIds { get; set; }

        public M25MessageType MessageType { get; set; }
        public Pakkeinfo PakkeInfo { get; set; }
    }
}
