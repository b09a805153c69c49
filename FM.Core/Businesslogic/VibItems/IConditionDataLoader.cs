/*
 * Contract for loading a prescription item's conditions, where -1 as the node id means no product
 * tree node.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Businesslogic.VibItems
{
	public interface IConditionDataLoader
	{
		IList<OppfVilkar> GetConditions(VibItem item, int productTreeNodeId = -1);
		IList<OppfVilkar> GetConditionsForPharagraph2(VibItem item);
		void InitializePrescribableItem(IOppfLegemiddel prescribableItem);
	}
}
