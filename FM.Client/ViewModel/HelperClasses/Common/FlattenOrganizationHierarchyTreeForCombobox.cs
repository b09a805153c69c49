/*
 * Flattens an organization hierarchy into a list for a combobox using depth-first pre-order
 * recursion, with display names indented by depth. The older methods build (Id, indented name,
 * plain name) tuples, and the newer ones build OrgItemInfo objects. The recursive helpers append
 * to a list field that the public method has just replaced. Each call therefore returns a fresh
 * list, but calls must not overlap.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using Tuple = System.Tuple<System.Guid, string, string>;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class FlattenOrganizationHierarchyTreeForCombobox : IFlattenOrganizationHierarchyTreeForCombobox
    {
        private IList<Tuple> list;
        private IList<OrgItemInfo> infoList;

        /// <summary>
        /// When a nothing-selected entry is given, it becomes the first element, ahead of the root.
        /// </summary>
        public IList<Tuple> FlattenOld(FM.Common.DataModel.OrganizationHierarchy root, Tuple nothingSelectedItem)
        {
            list = new List<Tuple> { nothingSelectedItem };
            FlattenTreeForComboboxOld(root, 0);
            return list;
        }

        public IList<Tuple> FlattenOld(FM.Common.DataModel.OrganizationHierarchy root)
        {
            list = new List<Tuple>();
            FlattenTreeForComboboxOld(root, 0);
            return list;
        }

        public IList<OrgItemInfo> Flatten(FM.Common.DataModel.OrganizationHierarchy root, OrgItemInfo nothingSelectedItem)
        {
            infoList = new List<OrgItemInfo> { nothingSelectedItem };
            FlattenTreeForCombobox(root, 0);
            return infoList;
        }

        public IList<OrgItemInfo> Flatten(FM.Common.DataModel.OrganizationHierarchy root)
        {
            infoList = new List<OrgItemInfo>();
            FlattenTreeForCombobox(root, 0);
            return infoList;
        }

        /// <summary>
        /// Makes no recursive walk: only the given nodes are added, with no indent, and their
        /// children are ignored.
        /// </summary>
        public IList<OrgItemInfo> Flatten(IList<FM.Common.DataModel.OrganizationHierarchy> hierarchyList)
        {
            infoList = new List<OrgItemInfo>();
            foreach (var hierarchy in hierarchyList)
            {
                infoList.Add(new OrgItemInfo(hierarchy, String.Empty));
            }

            return infoList;
        }

        private void FlattenTreeForCombobox(FM.Common.DataModel.OrganizationHierarchy hierarchy, int level)
        {
            string toAdd = String.Empty;
            // Runs level + 1 times, so the root gets 3 spaces, its children 6, and level 2 gets 9.
            for (int i = 0; i <= level; i++)
            {
                toAdd += "   ";
            }

            infoList.Add(new OrgItemInfo(hierarchy, toAdd));

            // A parent always comes before its subtree, and siblings keep their order in Children.
            foreach (var child in hierarchy.Children)
            {
                FlattenTreeForCombobox(child, level + 1);
            }
        }

        private void FlattenTreeForComboboxOld(FM.Common.DataModel.OrganizationHierarchy hierarchy, int level)
        {
            string toAdd = String.Empty;
            for (int i = 0; i <= level; i++)
            {
                toAdd += "   ";
            }

            list.Add(
            new Tuple
            (
                   hierarchy.Id,
                   $"{toAdd}{hierarchy.Name}",
                   hierarchy.Name
            )
            );

            foreach (var child in hierarchy.Children)
            {
                FlattenTreeForComboboxOld(child, level + 1);
            }
        }
    }

    public class OrgItemInfo
    {
        public OrgItemInfo(FM.Common.DataModel.OrganizationHierarchy node, string indentToAdd)
        {
            Id = node.Id;
            Name = node.Name;
            DisplayName = $"{indentToAdd}{node.Name}";
            ReshId = node.ReshId;
            // True only when the node's type is Avdeling.
            IsAvdeling = (node.NodeType == FM.Common.DataModel.NodeType.Avdeling);
        }

        /// <summary>
        /// Leaves ReshId null and IsAvdeling false.
        /// </summary>
        public OrgItemInfo(Guid id, string name, string displayName)
        {
            Id = id;
            Name = name;
            DisplayName = displayName;
        }

        public Guid Id { get; private set; }
        public string Name { get; private set;  }
        public string DisplayName { get; private set; }
        public string ReshId { get; private set; }
        public bool IsAvdeling { get; private set; }
    }
}
