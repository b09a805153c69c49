/*
 * Marks a converter class with the namespace it handles. The namespace is turned into a name by
 * the base class's naming rule, which is the same rule GetConverter uses to build its lookup key.
 */
using System;
using System.Xml.Linq;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
	[AttributeUsage(AttributeTargets.Class)]
	public class DocumentConverterAttribute : Attribute
	{
		private readonly string converterName;

		public string ConverterName
		{
			get { return converterName; }
		}

		public DocumentConverterAttribute(string nameSpaceName)
		{
			converterName = EpjApiDocumentConverterBase.GetConverterName(XNamespace.Get(nameSpaceName));
		}
	}
}
