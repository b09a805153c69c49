using System.Collections.Generic;
using Xml.Schema.Linq;

namespace FM.Core.Framework
{
    /// <summary>
    /// This interface is to be implemented for every type of entity class.
    /// The implementation is responsible for creating concrete <see cref="EntityLink"/>
    /// instances and providing them as a collection.
    /// </summary>
    /// <typeparam name="T">The type of entity from which to create links.</typeparam>
    public interface IEntityLinkBuilder<in T> where T : XTypedElement
    {
        /// <summary>
        /// Builds a collection of <see cref="EntityLink"/> objects for the provided entity.
        /// </summary>
        /// <param name="obj">The the entity which contains the wanted <see cref="EntityLink"/> objects.</param>
        /// <returns>A collection of <see cref="EntityLink"/> objects. May not be <c>null</c>.</returns>
        IEnumerable<EntityLink> GetObjectLinks(T obj);
    }
}
