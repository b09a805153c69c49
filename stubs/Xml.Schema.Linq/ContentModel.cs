// Stand-in for an outside library (the LinqToXsd typed-XML runtime), which no package registry serves.
// The content model of a generated class: the order its child elements take in the XML.
using System.Collections.Generic;
using System.Xml.Linq;

namespace Xml.Schema.Linq
{
    /// <summary>A piece of a content model. <see cref="Default"/> says nothing about order: new children go last.</summary>
    public class ContentModelEntity
    {
        public static readonly ContentModelEntity Default = new ContentModelEntity();

        /// <summary>Adds the element names of this piece, in document order.</summary>
        internal virtual void CollectNames(List<XName> names)
        {
        }
    }

    /// <summary>One named child element.</summary>
    public class NamedContentModelEntity : ContentModelEntity
    {
        public NamedContentModelEntity(XName name)
        {
            Name = name;
        }

        public XName Name { get; private set; }

        internal override void CollectNames(List<XName> names)
        {
            if (!names.Contains(Name))
                names.Add(Name);
        }
    }

    /// <summary>A group of pieces.</summary>
    public abstract class SchemaAwareContentModelEntity : ContentModelEntity
    {
        protected SchemaAwareContentModelEntity(params ContentModelEntity[] items)
        {
            Items = items ?? new ContentModelEntity[0];
        }

        public ContentModelEntity[] Items { get; private set; }

        internal override void CollectNames(List<XName> names)
        {
            foreach (ContentModelEntity item in Items)
                if (item != null)
                    item.CollectNames(names);
        }
    }

    /// <summary>Pieces that follow each other in this order.</summary>
    public class SequenceContentModelEntity : SchemaAwareContentModelEntity
    {
        public SequenceContentModelEntity(params ContentModelEntity[] items)
            : base(items)
        {
        }
    }

    /// <summary>Pieces of which one stands; they keep the place of the choice among their siblings.</summary>
    public class ChoiceContentModelEntity : SchemaAwareContentModelEntity
    {
        public ChoiceContentModelEntity(params ContentModelEntity[] items)
            : base(items)
        {
        }
    }

    /// <summary>Pieces that may stand in any order.</summary>
    public class AllContentModelEntity : SchemaAwareContentModelEntity
    {
        public AllContentModelEntity(params ContentModelEntity[] items)
            : base(items)
        {
        }
    }
}
