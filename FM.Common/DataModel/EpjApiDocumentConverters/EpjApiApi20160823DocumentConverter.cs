/*
 * Handles documents in the 20160823 namespace. ConvertDocument passes every element through
 * ReplaceNamespace into the 20170613 namespace, and ConvertSvar passes them into the 20150901
 * namespace instead; neither method changes the document's structure.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using FM.Common.DataModel.Xsd;
using FM.Common.Framework;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
	[DocumentConverterAttribute(NamespaceConstants.EPJAPI_NAMESPACE_20160823)]
	public class EpjApiApi20160823DocumentConverter : EpjApiDocumentConverterBase
	{
		private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

		public EpjApiApi20160823DocumentConverter(IServiceLocator serviceLocator)
			: base(serviceLocator)
		{
			nsMgr.AddNamespace("epj", NamespaceConstants.EPJAPI_NAMESPACE_20160823);
		}

		public override XElement ConvertDocument(XElement document)
		{
			// Only the root's namespace is checked. A mismatch throws before Document is assigned,
			// so the shared Document keeps whatever value it had before.
			if (!document.Name.NamespaceName.Equals(NamespaceConstants.EPJAPI_NAMESPACE_20160823))
			{
				throw new ArgumentException($"Cannot convert element of type {document.Name}", "document");
			}

			// Document has to be set first, because the base class's ReplaceNamespace works on
			// Document rather than on a parameter.
			Document = document;
			ReplaceNamespace((XNamespace)NamespaceConstants.EPJAPI_NAMESPACE_20160823, (XNamespace)NamespaceConstants.EPJAPI_NAMESPACE_20170613);

			return Document;
		}

		public override XElement ConvertSvar(XElement document, XNamespace requiredNamespace)
		{
			if (!document.Name.NamespaceName.Equals(NamespaceConstants.EPJAPI_NAMESPACE_20160823))
			{
				throw new ArgumentException($"Cannot convert element of type {document.Name}", "document");
			}

			Document = document;
			ReplaceNamespace((XNamespace)NamespaceConstants.EPJAPI_NAMESPACE_20160823, (XNamespace)NamespaceConstants.EPJAPI_NAMESPACE_20150901);

			return Document;
		}
	}
}
