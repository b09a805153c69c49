namespace FM.Common.DataModel.DocumentConverter
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;
    using MsgHead.V2006_05_24;
    using Xml.Schema.Linq;

    /// <summary>
    /// The root document converter of the xml document
    /// which acts as a middle man between the source and destination
    /// converter.
    /// </summary>
    public class RootConverter : DocumentConverterBase, IRootDocumentConverter
    {
        /// <summary>
        /// This holds every namespace known to the generated schema types, and a document in one of
        /// these namespaces is treated as needing no conversion.
        /// </summary>
        private static readonly HashSet<string> CurrentNamespaces;

        private static readonly string MsgHeadElementName;
        /// <summary>
        /// Initializes static members of the <see cref="RootConverter"/> class.
        /// </summary>
        static RootConverter()
        {
            ILinqToXsdTypeManager instance = LinqToXsdTypeManager.Instance;
            CurrentNamespaces = new HashSet<string>();
            foreach (var kvp in instance.GlobalElementDictionary)
            {
                // Only the first global element typed as MsgHead is kept, so its local name
                // decides which current root element gets payload-level handling.
                if (MsgHeadElementName == null && kvp.Value == typeof(MsgHead))
                {
                    MsgHeadElementName = kvp.Key.LocalName;
                }

                var nameSpace = kvp.Key.NamespaceName;
                if (!CurrentNamespaces.Contains(nameSpace))
                {
                    CurrentNamespaces.Add(nameSpace);
                }
            }
        }

        /// <inheritdoc/>
        public override XElement ConvertDocument(XElement document)
        {
            var converted = document;
            var nameSpace = document.Name.NamespaceName;
            // A current document that is not MsgHead is returned unchanged, and its children are
            // not inspected.
            if (CurrentNamespaces.Contains(nameSpace))
            {
                // We need special recursive handling of MsgHead messages to only edit the Payload which contains
                // the eresept messages:
                if (document.Name.LocalName == MsgHeadElementName)
                {
                    converted = Convert((MsgHead)document);
                }
            }
            else
            {
                // Need full recursive convert whole document:
                converted = ConvertNonRecursive(document);
                // The result is fed back in so that an older version can be upgraded step by step
                // until it reaches a current namespace; a converter whose output is still in an
                // unknown namespace with no converter ends in an exception.
                converted = ConvertDocument(converted);
            }
            return converted;
        }
        public RootConverter(Framework.IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        /// <summary>
        /// Converts the specified msg head.
        /// </summary>
        /// <param name="msgHead">The msg head.</param>
        /// <returns>An <see cref="XElement"/></returns>
        private XElement Convert(MsgHead msgHead)
        {
            if (msgHead.Document != null)
            {
                foreach (Document document in msgHead.Document)
                {
                    // Documents without content, or with empty "any" content, are skipped and left
                    // as they are.
                    if (document.RefDoc.Content
                        ?.Any != null)
                    {
                        // Due to the fact that the container content is an "any" element which gives no information
                        // about what element(s) it contains we end up in a situation that the container element has
                        // no compile-type handling of subelements. This means that we must use an xml element node
                        // directly to convert the content:
                        var processed = new List<XElement>();
                        foreach (XElement element in document.RefDoc.Content.Any)
                        {
                            // Convert needed to convert each element recursively
                            XElement converted = this.ConvertDocument(element);
                            // Converted elements are collected first and swapped in afterwards,
                            // because replacing nodes while the Any sequence is being enumerated
                            // would change the collection under the loop.
                            processed.Add(converted);
                        }

                        // since Content is of type AnyType
                        document.RefDoc.Content.Untyped.ReplaceNodes(processed.ToArray());
                    }
                }
            }

            // The untyped view is returned so callers get the same tree that the payload
            // replacement changed.
            return msgHead.Untyped;
        }
    }
}
