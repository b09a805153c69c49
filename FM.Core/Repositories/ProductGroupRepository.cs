/*
 * Looks up product group nodes in a tree where each node's Parent holds its parent's Id. Every
 * method opens a fresh data context from the provider, so calls share no state. Single-node
 * lookups return null when nothing matches, while list lookups are materialized with ToList before
 * returning.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class ProductGroupRepository : IProductGroupRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        public ProductGroupRepository(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }

        public ProductGroupNode GetNodeById(int id)
        {
            // FirstOrDefault yields null when no node has this id.
            return dataContextProvider.GetNewDataContext().ProductGroupNodes.Where(item => item.Id == id).FirstOrDefault();
        }

        public ProductGroupNode GetNodeByCode(string code)
        {
            return dataContextProvider.GetNewDataContext().ProductGroupNodes.Where(item => item.Code == code).FirstOrDefault();
        }

        public IEnumerable<ProductGroupNode> GetNodesByCodes(IEnumerable<string> codes)
        {
            // A null or empty code set returns an empty list without opening a data context.
            if (codes != null && codes.Any())
            {
                return  dataContextProvider.GetNewDataContext().ProductGroupNodes.Where(item => codes.Contains(item.Code)).ToList();
            }

            return new List<ProductGroupNode>();
        }

        public IEnumerable<ProductGroupNode> GetParentNodeByCode(string code)
        {
            var dataContext = dataContextProvider.GetNewDataContext();
            // Self-join pairing each node carrying the code with the node whose Id equals its
            // Parent. For example, two nodes coded "A" with Parent 5 and 7 return nodes 5 and 7,
            // while a node whose Parent matches no Id is dropped by the inner join.
            return (from item in dataContext.ProductGroupNodes
                    join parentItem in dataContext.ProductGroupNodes
                    on item.Parent equals parentItem.Id
                    where item.Code == code
                    select parentItem).ToList();
        }

        public IEnumerable<ProductGroupNode> GetChildrenOfNode(int parentId)
        {
            // Returns direct children only, so deeper levels need repeated calls.
            return dataContextProvider.GetNewDataContext().ProductGroupNodes.Where(item => item.Parent == parentId).ToList();
        }
    }
}
