/*
 * Checks an incoming XML element against a validator, works out which generated message type it
 * is, and passes it with its id and a context to the message pipeline. A validation failure throws
 * before any type is resolved. The type comes from a name and namespace check for three older
 * versions, or else from the LinqToXsd global element map. A chain of type checks then picks
 * exactly one pipeline call, skips the message, or throws when no branch matches. Every pipeline
 * call except the one for a bare message header gets a context that carries the header.
 */
using System;
using System.Xml.Linq;
using FM.Common.DataModel.M28.V2012_06_11;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds.Base64;
using System.Xml.Schema;
using Xml.Schema.Linq;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.Framework;
using M12_DEPRECATED = FM.Common.DataModel.M12.DEPRECATED;
using M1 = FM.Common.DataModel.M1;
using M6 = FM.Common.DataModel.M6;
using M7 = FM.Common.DataModel.M7;
using M8 = FM.Common.DataModel.M8;
using M12 = FM.Common.DataModel.M12;
using M15 = FM.Common.DataModel.M15;
using M252 = FM.Common.DataModel.M252;
using M253 = FM.Common.DataModel.M253;
using MV = FM.Common.DataModel.MV;
using FM.Core.Framework;
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Core
{
    public class MessageDispatcher : IMessageDispatcher
    {
        /// <summary>
        /// Receives each dispatched message as a typed object, together with its document id and a
        /// context.
        /// </summary>
        private readonly IMessagePipeline pipeline;
        /// <summary>
        /// Checks every message before any type lookup or cast is tried.
        /// </summary>
        private readonly IXDocumentValidator documentValidator;

        public MessageDispatcher(IMessagePipeline pipeline, IXDocumentValidator documentValidator)
        {
            this.pipeline = pipeline;
            this.documentValidator = documentValidator;
        }

        public void DispatchMessage(XElement element, Guid messageDocumentId, MsgHead msgHead)
        {
            // IsValid returns a pair: a flag, and the text that becomes part of the exception when
            // the flag is false.
            var validated = documentValidator.IsValid(new XDocument(new XElement(element)));
            var isValid = validated.Item1;
            var message = validated.Item2;
            if (!isValid)
            {
                throw new Exception("Error validating incoming message: " + message);
            }

            // These deprecated message versions are matched by hand on local name and namespace
            // before the global element lookup. The dictionary lookup would not resolve them to
            // these types.
            // The 2010 M6/M8 schema classes stand in no part: the current classes give the same local names.
            var typeOfLocalName = typeof(M6.V2013_10_08.UtleveringsrapportRekvirent);
            var typeOfFastlege = typeof(M8.V2013_10_08.UtleveringsrapportFastlege);
            var petShortName = typeof(M12_DEPRECATED.V2010_07_01.Soknadssvar);
            Type type;

            // For example, an element whose local name equals the current M6 type's name and whose
            // namespace is the 2010 m6 one resolves to the current M6 type.
            if (typeOfLocalName.Name == element.Name.LocalName && "http://www.kith.no/xmlstds/eresept/m6/2010-05-01" == element.Name.NamespaceName)
            {
                type = typeOfLocalName;
            }
            else if (typeOfFastlege.Name == element.Name.LocalName && "http://www.kith.no/xmlstds/eresept/m8/2010-06-07" == element.Name.NamespaceName)
            {
                type = typeOfFastlege;
            }
            else if (petShortName.Name == element.Name.LocalName && "http://www.kith.no/xmlstds/eresept/m12/2010-07-01" == element.Name.NamespaceName)
            {
                type = petShortName;
            }
            else
            {
                // Every other element is resolved by its full XName (namespace plus local name)
                // through the LinqToXsd map of global elements.
                type = ((ILinqToXsdTypeManager)LinqToXsdTypeManager.Instance).GlobalElementDictionary[element.Name];
            }
            
            // IsAssignableFrom(typeof(X)) is true when the resolved type is X or one of its base
            // types. Branches are tried in order and the first match wins, so a type that would
            // pass several checks goes to the earliest one.
            if (type.IsAssignableFrom(typeof(MsgHead)))
            {
                // The header itself is the message here, so its context is null rather than a
                // context holding msgHead.
                pipeline.ProcessMessage((MsgHead)element, messageDocumentId, null);
            }
            else if (type.IsAssignableFrom(typeof(M1.V2013_10_08.Resept)))
            {
                pipeline.ProcessMessage((M1.V2013_10_08.Resept)element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else if (MsgHead.IsXElementCastableToT<M6.V2013_10_08.UtleveringsrapportRekvirent>(element))
            {
                pipeline.ProcessMessage((M6.V2013_10_08.UtleveringsrapportRekvirent)element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else if (type.IsAssignableFrom(typeof(M7.V2008_05_01.SlettetReseptRF)))
            {
                pipeline.ProcessMessage((M7.V2008_05_01.SlettetReseptRF)element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else if (MsgHead.IsXElementCastableToT<M8.V2013_10_08.UtleveringsrapportFastlege>(element))
            {
                pipeline.ProcessMessage((M8.V2013_10_08.UtleveringsrapportFastlege) element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else if (MsgHead.IsXElementCastableToT<M12.V2017_12_01.Soknadssvar>(element))
            {
                pipeline.ProcessMessage((M12.V2017_12_01.Soknadssvar)element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else if (type.IsAssignableFrom(typeof(M15.V2006_07_01.SvarSLV)))
            {
                pipeline.ProcessMessage((M15.V2006_07_01.SvarSLV)element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else if (type.IsAssignableFrom(typeof(M252.V2013_10_08.LegemidlerIBruk)))
            {
                pipeline.ProcessMessage((M252.V2013_10_08.LegemidlerIBruk) element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else if (type.IsAssignableFrom(typeof(M253.V2013_10_08.LegemidlerIBruk)))
            {
                pipeline.ProcessMessage((M253.V2013_10_08.LegemidlerIBruk) element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else if (type.IsAssignableFrom(typeof(M28)))
            {
                pipeline.ProcessMessage((M28)element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else if (type.IsAssignableFrom(typeof(AppRec)))
            {
                // Include the original message info in the context for an AppRec-message.
                var context = new MessageContext();
                // The header is stored under "OriginalMessage" rather than "MsgHead", so AppRec
                // handlers must read it under that key.
                context.Set(msgHead, "OriginalMessage");
                pipeline.ProcessMessage((AppRec)element, messageDocumentId, context);
            }
            else if (type.IsAssignableFrom(typeof(Base64Container)))
            {
                // Ignore messages of type Base64Container.
            }
            else if (type.IsAssignableFrom(typeof(MV.V2017_01_01.Verify)))
            {
                pipeline.ProcessMessage((MV.V2017_01_01.Verify)element, messageDocumentId, CreateContextForMsgHead(msgHead));
            }
            else
            {
                // Reached by any resolved type that no branch above accepts; the text carries the
                // type's full name and the whole element XML.
                throw new ArgumentException(
                    $"Couldn't dispatch message. Type [{type.FullName}] is not defined\nMessage element:\n{element}");
            }
        }

        /// <summary>
        /// Builds a new context on each call and stores the header under the key "MsgHead", as
        /// given and with no checks.
        /// </summary>
        private static MessageContext CreateContextForMsgHead(MsgHead msgHead)
        {
            var context = new MessageContext();
            context.Set(msgHead, "MsgHead");
            return context;
        }
    }
}
