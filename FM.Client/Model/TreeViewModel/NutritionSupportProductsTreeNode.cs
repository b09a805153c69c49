/*
 * Presents a ProductTreeNode as a lazily expanded tree item for nutrition support products. Its
 * text gets " *" appended when any descendant is prescribable, and child loading is left to a
 * caller-supplied callback. The parent must be a node of the same type, or null for a root.
 */
using System;
using FM.Common.ClientServerApi;


namespace FM.Client.Model.TreeViewModel
{
    public class NutritionSupportProductsTreeNode : TreeViewItemViewModel
    {
        private readonly Action<NutritionSupportProductsTreeNode> callback;

        /// <summary>
        /// HasChildren decides whether the base class adds a placeholder child, and IsPrescribable
        /// decides whether the node may be selected for prescribing.
        /// </summary>
        public NutritionSupportProductsTreeNode(NutritionSupportProductsTreeNode parent, ProductTreeNode productTreeNode,
            Action<NutritionSupportProductsTreeNode> callback)
            : base(parent, productTreeNode.HasChildren, productTreeNode.IsPrescribable)
        {
            ProductTreeNode = productTreeNode;
            this.callback = callback;
        }

        public ProductTreeNode ProductTreeNode { get; private set; }

        public int Id
        {
            get { return ProductTreeNode.Id; }
        }

        public string Text
        {
            get
            {
                return string.Format("{0}{1}", 
                    ProductTreeNode.Text, 
                    ProductTreeNode.HasPrescribableDescendant ? " *" : string.Empty);
            }
        }

        /// <summary>
        /// This is reached once, on first expansion, after the base class removes the placeholder;
        /// leaf nodes skip the callback.
        /// </summary>
        protected override void LoadChildren()
        {
            if (ProductTreeNode.HasChildren)
            {
                callback(this);
            }
        }
    }
}
