/*
 * Processes one XML message element together with its string message id.
 */
using System.Xml.Linq;

namespace FM.Core.MessageHandlers
{
    public interface IDuplicatesResolvedHandler
    {
        void ProcessMessage(XElement message, string messageId);
    }
}
