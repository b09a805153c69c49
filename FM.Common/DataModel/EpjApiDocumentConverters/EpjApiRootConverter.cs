/*
 * Converts a document one step at a time until it reaches a namespace known to the LinqToXsd type
 * manager. Replies are converted the same way until they reach the requested namespace. Each step
 * is delegated to the converter registered for the current root namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
	public class EpjApiRootConverter : EpjApiDocumentConverterBase, IEpjApiRootDocumentConverter
	{
		/// <summary>
		/// Filled once, in the static constructor, with every namespace found in the type manager's
		/// global element dictionary.
		/// </summary>
		private static readonly HashSet<string> CurrentNamespaces;

		public EpjApiRootConverter(IServiceLocator serviceLocator)
			: base(serviceLocator)
		{
		}

		static EpjApiRootConverter()
		{
			var manager = LinqToXsdTypeManager.Instance;

			CurrentNamespaces = new HashSet<string>();
			foreach (var globalElementDictionaryEntry in ((ILinqToXsdTypeManager)manager).GlobalElementDictionary)
			{
				var currentNamespace = globalElementDictionaryEntry.Key.NamespaceName;
				if (!CurrentNamespaces.Contains(currentNamespace))
				{
					CurrentNamespaces.Add(currentNamespace);
				}
			}
		}

		public override XElement ConvertDocument(XElement document)
		{
			XElement result;

			var sourceNamespace = document.Name.NamespaceName;
			if (CurrentNamespaces.Contains(sourceNamespace))
			{
				result = document;
			}
			else
			{
				result = ConvertNonRecursive(document);
				// Each step's output is checked again, so a chain such as 20160823 to 20170613
				// continues until the first namespace found in CurrentNamespaces.
				result = ConvertDocument(result);
			}

			return result;
		}

		public override XElement ConvertSvar(XElement document, XNamespace requiredNamespace)
		{
			XElement result = null;

			if (document.Name.Namespace == requiredNamespace)
			{
				result = document;
			}
			else
			{
				result = ConvertSvarNonRecursive(document, requiredNamespace);
				// Repeats the process for replies, and stops only when the root namespace equals
				// requiredNamespace.
				result = ConvertSvar(result, requiredNamespace);
			}
			return result;
		}
	}
}
