/*
 * Declares loaders of OppfVilkar lists for a VibItem and an initializer for an IOppfLegemiddel.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.VibItems
{
    public interface IConditionDataLoader
    {
        /// <summary>
        /// productTreeNodeId defaults to -1 when omitted.
        /// </summary>
        IList<OppfVilkar> GetConditions(VibItem item, int productTreeNodeId = -1);
        IList<OppfVilkar> GetConditionsForPharagraph2(VibItem item);
        void InitializePrescribableItem(IOppfLegemiddel prescribableItem);
    }
}
