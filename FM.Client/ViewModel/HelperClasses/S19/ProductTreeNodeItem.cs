/*
 * Wraps a product tree node for a tree view and loads its children lazily. When the node reports
 * children, construction adds a null placeholder child so the view shows the node as expandable.
 * Setting IsExpanded to true calls LoadChildren, which asks the product tree service once for the
 * node's children. Those children replace the placeholder as new items built with the same
 * service, patient id and selection callback. Setting IsSelected to true passes the item to that
 * callback, so each child reports to the same handler as its parent.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses.S19
{
    /// <summary>
    /// One node of the product tree of foodstuffs (S19) or medical disposables (S20). Its children
    /// are fetched from the product tree service the first time it is expanded; selecting it tells
    /// the screen (onSelected).
    /// </summary>
    public class ProductTreeNodeItem : ViewModelBase<ProductTreeNodeItem>
    {
        private readonly IProductTreeService productTreeService;
        private readonly Guid? patientId;
        private readonly Action<ProductTreeNodeItem> onSelected;
        private bool isExpanded;
        private bool isSelected;
        /// <summary>
        /// This flag is set before the request is sent, so expanding again while the request is
        /// pending does not request twice. It is never reset, so a failed load leaves this item
        /// without children.
        /// </summary>
        private bool childrenLoaded;

        public ProductTreeNodeItem(ProductTreeNode node, IProductTreeService productTreeService, Guid? patientId, Action<ProductTreeNodeItem> onSelected)
        {
            Node = node;
            this.productTreeService = productTreeService;
            this.patientId = patientId;
            this.onSelected = onSelected;
            Children = new ObservableCollection<ProductTreeNodeItem>();
            if (node.HasChildren)
            {
                // A placeholder, so that the tree shows the node as expandable until its children come.
                Children.Add(null);
            }
        }

        public ProductTreeNode Node { get; private set; }

        public string Text
        {
            get { return Node.Text; }
        }

        public ObservableCollection<ProductTreeNodeItem> Children { get; private set; }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                isExpanded = value;
                RaisePropertyChanged(x => x.IsExpanded);
                // Only expanding triggers a load; collapsing keeps the children already loaded.
                if (value)
                {
                    LoadChildren();
                }
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                RaisePropertyChanged(x => x.IsSelected);
                // Deselecting does not call back, and a null callback is skipped.
                if (value && onSelected != null)
                {
                    onSelected(this);
                }
            }
        }

        private void LoadChildren()
        {
            if (childrenLoaded || !Node.HasChildren)
            {
                return;
            }

            childrenLoaded = true;
            productTreeService.GetChildrenOfNode(patientId, Node.Id, result =>
            {
                // Clearing removes the null placeholder. On a failed, unsuccessful or null result
                // the node ends up with no children, and null entries in the result are skipped.
                Children.Clear();
                if (result != null && result.Successful && result.Value != null)
                {
                    foreach (var child in result.Value.Where(x => x != null))
                    {
                        Children.Add(new ProductTreeNodeItem(child, productTreeService, patientId, onSelected));
                    }
                }
            });
        }
    }
}
