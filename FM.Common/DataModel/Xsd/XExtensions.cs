/*
 * LINQ to XML helpers: serialize a document or element with its XML declaration on one unformatted
 * line, rename the namespace of a single element, and build a sorted copy of an element tree.
 */
using System.Linq;
using System.Xml.Linq;

namespace FM.Common.DataModel.Xsd
{
	public static class XExtensions
	{
		public static string ToStringWithDeclaration(this XDocument document)
		{
			// XDocument.ToString omits the declaration, hence the prepending; a declaration added
			// only for this output is removed again, so the caller's document is left unchanged.
			bool hadNoDeclaration = false;
			if (document.Declaration == null)
			{
				hadNoDeclaration = true;
				document.Declaration = new XDeclaration(StringConstants.XmlVersion, StringConstants.XmlEncoding, null);
			}

		    var result = document.Declaration + document.ToString(SaveOptions.DisableFormatting | SaveOptions.OmitDuplicateNamespaces);

			if (hadNoDeclaration)
			{
				document.Declaration = null;
			}

			return result;
		}

		public static string ToStringWithDeclaration(this XElement element)
		{
            return new XDocument(element) {Declaration = new XDeclaration(StringConstants.XmlVersion, StringConstants.XmlEncoding, null) }.ToStringWithDeclaration();
		}

		/// <summary>
		/// Affects only this element: any namespace declaration whose value equals the old
		/// namespace, and the element's own name; descendants keep the old namespace.
		/// </summary>
		public static void ReplaceNamespace(this XElement xElement, XNamespace oldNamespace, XNamespace newNamespace)
		{
			var xNamespaceAttribute = xElement.Attributes().FirstOrDefault(x => x.IsNamespaceDeclaration && x.Value == oldNamespace);

			if (xNamespaceAttribute != null)
			{
				xNamespaceAttribute.Value = newNamespace.NamespaceName;
			}

			if (xElement.Name.NamespaceName == oldNamespace.NamespaceName)
			{
				xElement.Name = newNamespace + xElement.Name.LocalName;
			}
		}

	    /// <summary>
	    /// Builds a copy with children and attributes ordered by expanded name, so
	    /// &lt;r&gt;&lt;b/&gt;&lt;a/&gt;&lt;/r&gt; becomes &lt;r&gt;&lt;a/&gt;&lt;b/&gt;&lt;/r&gt;.
	    /// Elements with children keep only prefixed xmlns declarations and lose their text, while
	    /// leaves keep all attributes and their text.
	    /// </summary>
	    public static XElement Normalize(this XElement element)
	    {
	        if (element.HasElements)
	        {
	            return new XElement(element.Name,
	                element.Attributes().Where(a => a.Name.Namespace == XNamespace.Xmlns).OrderBy(a => a.Name.ToString()),
	                element.Elements().OrderBy(a => a.Name.ToString()).Select(Normalize));
	        }
	        if (element.IsEmpty)
	        {
	            return new XElement(element.Name, element.Attributes().OrderBy(a => a.Name.ToString()));
	        }
	        return new XElement(element.Name, element.Attributes().OrderBy(a => a.Name.ToString()), element.Value);
	    }
    }
}
