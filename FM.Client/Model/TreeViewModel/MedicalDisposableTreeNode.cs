/*
 * Presents a ProductTreeNode as a lazily expanded tree item for medical disposables. Its text gets
 * " *" appended when any descendant is prescribable. Loading children is left to a callback
 * supplied by the creator, which receives this node.
 */
using System;
using FM.Common.ClientServerApi;


namespace FM.Client.Model.TreeViewModel
{
    public class MedicalDisposableTreeNode : TreeViewItemViewModel
    {
        private readonly Action<MedicalDisposableTreeNode> callback;

        /// <summary>
        /// HasChildren decides whether the base class adds a placeholder child, which shows an
        /// expander, and IsPrescribable decides whether the node may be selected for prescribing.
        /// </summary>
        public MedicalDisposableTreeNode(TreeViewItemViewModel parent, ProductTreeNode productTreeNode,
            Action<MedicalDisposableTreeNode> callback)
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
        /// The base class calls this on expansion after removing the placeholder; nodes without
        /// children never reach the callback.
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
