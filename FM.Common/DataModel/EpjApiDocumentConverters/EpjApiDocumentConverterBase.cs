/*
 * Shared base for EpjApi converters. Subclasses set Document first, because ReplaceNamespace,
 * FindElement and FindElements all act on it. ConvertNonRecursive and ConvertSvarNonRecursive pass
 * a document to the converter registered in the service locator under its root namespace string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using FM.Common.DataModel.Xsd;
using FM.Common.Framework;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
	public abstract class EpjApiDocumentConverterBase : IEpjApiDocumentConverter
	{
		protected readonly IServiceLocator serviceLocator;
		/// <summary>
		/// Set by each Convert method and read by the helpers; it keeps the last document assigned.
		/// </summary>
		protected XElement Document { get; set; }

		public EpjApiDocumentConverterBase(IServiceLocator serviceLocator)
		{
			this.serviceLocator = serviceLocator;
		}

		public abstract XElement ConvertDocument(XElement document);

		protected void ReplaceNamespace(XNamespace oldNamespace, XNamespace newNamespace)
		{
			// DescendantsAndSelf includes the root, so the root element also goes through
			// ReplaceNamespace.
			var descendants = Document.DescendantsAndSelf();
			foreach (var descendant in descendants)
			{
				descendant.ReplaceNamespace(oldNamespace, newNamespace);
			}
		}

		protected XElement ConvertNonRecursive(XElement document)
		{
			var documentConverter = GetConverter(document);
			if (documentConverter == null)
			{
				// When no converter is registered for the root namespace, this throws rather than
				// returning the input unchanged.
				throw new ArgumentException(string.Format("No EPJ API document converter found for element {0} in namespace {1}", document.Name.LocalName, document.Name.NamespaceName));
			}

			return documentConverter.ConvertDocument(document);
		}

		protected XElement ConvertSvarNonRecursive(XElement document, XNamespace requiredNamespace)
		{
			var documentConverter = GetConverter(document);
			if (documentConverter == null)
			{
				throw new ArgumentException(string.Format("No EPJ API document converter found for element {0} in namespace {1}", document.Name.LocalName, document.Name.NamespaceName));
			}

			return documentConverter.ConvertSvar(document, requiredNamespace);
		}

		protected IEpjApiDocumentConverter GetConverter(XElement document)
		{
			// The key is only the root's namespace string, so one converter covers every element
			// name in that namespace; callers treat a null result as no converter found.
			return serviceLocator.TryGetNamed<IEpjApiDocumentConverter>(GetConverterName(document));
		}

		public static string GetConverterName(XElement xElement)
		{
			return GetConverterName(xElement.Name.Namespace);
		}

		public static string GetConverterName(XNamespace nameSpace)
		{
			return nameSpace.NamespaceName;
		}

		public abstract XElement ConvertSvar(XElement document, XNamespace requiredNamespace);

		public XElement FindElement(string xpath, IXmlNamespaceResolver nsMgr, string elementLocalName = null)
		{
			XElement result = Document.XPathSelectElement(xpath, nsMgr);

			// When the XPath query finds nothing and a local name is given, the root itself is
			// returned if its local name matches; the namespace is not compared.
			if (result == null && !string.IsNullOrEmpty(elementLocalName))
			{
				result = Document.Name.LocalName.Equals(elementLocalName) ? Document : null;
			}

			return result;
		}
		public IEnumerable<XElement> FindElements(string xpath, IXmlNamespaceResolver nsMgr)
		{
			return Document.XPathSelectElements(xpath, nsMgr);
		}
	}
}
