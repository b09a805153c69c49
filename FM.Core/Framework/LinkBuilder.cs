namespace FM.Core.Framework
{
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.Framework;

    using Xml.Schema.Linq;

    /// <summary>
    /// The link rows stored beside a document or catalogue record (DocumentEntity.SetTypeObjectData,
    /// FestRecordRepository.AddRecords), built by the IEntityLinkBuilder&lt;T&gt; of the object's type (CoreRegistry
    /// connects them). A type without a link builder gets no links: its rows are found by id only.
    /// </summary>
    public class LinkBuilder : ILinkBuilder
    {
        private readonly IServiceLocator serviceLocator;

        public LinkBuilder(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        public IEnumerable<EntityLink> GetObjectLinks<T>(T obj) where T : XTypedElement
        {
            var builder = serviceLocator.TryGet<IEntityLinkBuilder<T>>();
            return builder != null ? builder.GetObjectLinks(obj) : Enumerable.Empty<EntityLink>();
        }
    }
}
