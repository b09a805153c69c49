using System;
using System.Linq;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using Xml.Schema.Linq;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Stores XML documents as string data together with a type label, and loads them back as LINQ
    /// to XSD typed elements.
    /// </summary>
    public class DocumentRepository : IDocumentRepository
    {
        private readonly IDataContextProvider dataContextProvider;

        /// <summary>
        /// Creates a new instance of the <see cref="DocumentRepository"/> with the specified <see cref="IDataContextProvider"/>.
        /// </summary>
        /// <param name="dataContextProvider">An instance of an <see cref="IDataContextProvider"/> that provides access to the persistent data store.</param>
        public DocumentRepository(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }

        /// <summary>
        /// Loads a typed xml document with xml root element type T.
        /// </summary>
        /// <typeparam name="T">Constraint to ensure that the object loaded from the document store is an XTypedElement.</typeparam>
        /// <param name="id">Id of the document to load.</param>
        /// <returns>Typed xml object represented by type T.</returns>
        public Tuple<string, T> LoadByDocumentId<T>(Guid id) where T : XTypedElement
        {
            var context = dataContextProvider.GetNewDataContext();
            Tuple<string, T> returnObject = null;

            var entity = context.DocumentEntities.Where(document => document.Id == id).FirstOrDefault();
            if (entity != null)
            {
                returnObject = new Tuple<string, T>(entity.Type, entity.GetTypedObjectData<T>());
            }

            return returnObject;
        }

        /// <summary>
        /// Update existing m1 document for delivery request
        /// </summary>
        /// <param name="id">Id of the document to update.</param>
        /// <param name="data">data to update.</param>
        public void OverwriteExistingM1DocumentForDeliveryRequest (Guid id, string data)
        {
            var context = dataContextProvider.GetNewDataContext();

            var entity = context.DocumentEntities.Where(document => document.Id == id).FirstOrDefault();

            if (entity != null)
            {
                entity.Data = data;
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Stores the document.
        /// </summary>
        /// <param name="data">Document data.</param>
        /// <param name="type">Type of the document.</param>
        /// <returns>
        /// Id of the stored document.
        /// </returns>
        public Guid StoreDocument(string data, string type)
        {
            var context = dataContextProvider.GetNewDataContext();
            // The id is generated on the client, so it is known before the insert and can be
            // returned without reading it back.
            var id = SequentialGuid.NewGuid();

            context.DocumentEntities.InsertOnSubmit(new Impl.DocumentEntity { Id = id, Data = data, Type = type });
            context.SubmitChanges();

            return id;
        }
    }
}
