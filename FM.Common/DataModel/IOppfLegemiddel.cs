/*
 * Pairs an ILegemiddel with its FestId, FestDate and FestStatus values.
 */
using System;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel
{
    public interface IOppfLegemiddel
    {
        ILegemiddel Legemiddel { get; }
        DateTime FestDate { get; }
        string FestId { get; }
        CS FestStatus { get; }
    }
}
