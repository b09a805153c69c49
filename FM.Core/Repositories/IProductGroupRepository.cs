/*
 * Reads nodes of a product group hierarchy by integer id or string code. GetChildrenOfNode takes a
 * parent's integer id to walk downward.
 */
using System.Collections.Generic;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public interface IProductGroupRepository
    {
        ProductGroupNode GetNodeById(int id);
        ProductGroupNode GetNodeByCode(string code);
        IEnumerable<ProductGroupNode> GetNodesByCodes(IEnumerable<string> codes);
        IEnumerable<ProductGroupNode> GetParentNodeByCode(string code);
        IEnumerable<ProductGroupNode> GetChildrenOfNode(int parentId);
    }
}
