/*
 * Declares two sources of external SamstemmingCaveItem lists: one reads a MsgHead of a given
 * M25MessageType, and the other reads an M25Item.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface IProvideExternalCaveSamstemmingList
    {
        List<SamstemmingCaveItem> GetListFromM912(MsgHead m25, M25MessageType m25Type);
        List<SamstemmingCaveItem> GetListFromM25(M25Item m25Message);
    }
}
