/*
 * Stores documents from text and a type, returning a Guid. It loads a document by Guid as a string
 * paired with a typed XML element.
 */
using System;
using Xml.Schema.Linq;

namespace FM.Core.Repositories
{
    public interface IDocumentRepository
    {
        Tuple<string, T> LoadByDocumentId<T>(Guid id) where T : XTypedElement;
        Guid StoreDocument(string data, string type);

        void OverwriteExistingM1DocumentForDeliveryRequest(Guid id, string data);
    }
}
