/*
 * Returns unprocessed messages for the given idents, typed as whichever XTypedElement subclass the
 * caller names.
 */
using System.Collections.Generic;
using Xml.Schema.Linq;

namespace FM.Core.Repositories
{
    public interface IAsyncMessagePatientsRepository
    {
        List<DocumentAndType<T>> GetUnprocessedMessagesForIdents<T>(IList<string> idents) where T : XTypedElement;
    }
}
