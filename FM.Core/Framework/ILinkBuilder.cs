using System.Collections.Generic;
using Xml.Schema.Linq;

namespace FM.Core.Framework
{
    /// <summary>
    /// Interface for building entity links at persist
    /// </summary>
    public interface ILinkBuilder
    {
        /// <summary>
        /// Builds a collection of <see cref="EntityLink"/> objects
        /// </summary>
        /// <typeparam name="T">The type of entity that we are creating links for. Must reference <see cref="XTypedElement"/>, and have an implementation of <see cref="IEntityLinkBuilder{T}"/>. </typeparam>
        /// <param name="obj">The instance of the entity which contains the <see cref="EntityLink"/> objects.</param>
        IEnumerable<EntityLink> GetObjectLinks<T>(T obj) where T : XTypedElement;
    }
}
