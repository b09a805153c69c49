/*
 * Renders a sequence of signing-queue entries as one XHTML string.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi;

namespace FM.Client.Model.HtmlPreview
{
    public interface ISigningQueueToHtmlTransformer
    {
        string EntriesToXhtml(IEnumerable<SigningQueueEntry> entries);
    }
}
