/*
 * Holds a flat list of coded-value nodes; each node names its parent's V code and lists child
 * coded values, so the hierarchy is carried by references, not nesting.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class CodedValueTree
    {
        public CodedValueTree()
        {
            Tree = new List<CodedValueTreeNode>();
        }

        [DataMember]
        public List<CodedValueTreeNode> Tree { get; set; }
    }

    [DataContract]
    public class CodedValueTreeNode : CodedValue
    {
        [DataMember]
        public string ParentV { get; set; }

        [DataMember]
        public List<CodedValue> ChildrenCodedValues { get; set; }
    }
}
