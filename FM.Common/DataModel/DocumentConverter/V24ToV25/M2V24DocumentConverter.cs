/*
 * Turns an M2 SoknadNav document in the 2010-07-01 namespace into a SoknadHelfo element in the
 * 2013-05-30 namespace. ConvertDocument checks the root, stores it in Document before any
 * inherited lookup or rewrite call, adds a missing Instituert element, and replaces each
 * LegemiddelMerkevare under Soknad3a or Soknad3b with a Base64 ForskrivningB64 element. It then
 * renames the root and its namespace. The Base64 step must come before the namespace replacement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using FM.Common.DataModel.M2.DEPRECATED.V2013_05_30;
using FM.Common.DataModel.Xsd;
using FM.Common.Framework;

namespace FM.Common.DataModel.DocumentConverter.V24ToV25
{
    [DocumentConverter("http://www.kith.no/xmlstds/eresept/m2/2010-07-01")]
    public class M2V24DocumentConverter : DocumentConverterBase
    {
        /// <summary>
        /// The XPath strings in this class depend on the m2 and fs prefixes that the constructor
        /// registers here.
        /// </summary>
        private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

    	public M2V24DocumentConverter(IServiceLocator serviceLocator) : base(serviceLocator)
    	{
    		nsMgr.AddNamespace("m2", "http://www.kith.no/xmlstds/eresept/m2/2010-07-01");
			nsMgr.AddNamespace("fs", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01");
		}

		/// <summary>
		/// Converts the document from the specific version to V25
		/// </summary>
		public override XElement ConvertDocument(XElement document)
		{
            if(!document.Name.NamespaceName.Equals("http://www.kith.no/xmlstds/eresept/m2/2010-07-01") ||
                document.Name.LocalName != "SoknadNav")
			{
				throw new ArgumentException("Cannot convert element of type " + document.Name, nameof(document));
			}

			Document = document;
            
            // Instituert is added only when it is missing and RefHjemmel exists, and it goes
            // directly before RefHjemmel. Without a RefHjemmel element, nothing is inserted.
            if (FindElement("m2:Instituert", nsMgr) == null)
            {
                var refHjemmel = FindElement("m2:RefHjemmel", nsMgr);
                if (refHjemmel != null)
                {
                    refHjemmel.AddBeforeSelf(new Instituert().Untyped);
                }
            }

			// These four paths cover both Soknad3a and Soknad3b, for both OmsoktLegemiddel and
			// TidligereBeh.
			ConvertLegemiddelMerkevareToForskrivningB64("m2:Soknad3a/m2:OmsoktLegemiddel/fs:LegemiddelMerkevare");
			ConvertLegemiddelMerkevareToForskrivningB64("m2:Soknad3b/m2:OmsoktLegemiddel/fs:LegemiddelMerkevare");
			ConvertLegemiddelMerkevareToForskrivningB64("m2:Soknad3a/m2:TidligereBeh/fs:LegemiddelMerkevare");
			ConvertLegemiddelMerkevareToForskrivningB64("m2:Soknad3b/m2:TidligereBeh/fs:LegemiddelMerkevare");

			// This rewrites the xmlns declaration that points at the old URI, so its prefix maps
			// to the new namespace. If no declaration has that value, this step is skipped.
			var m2NamespaceAttribute =
				document.Attributes().Where(attribute => attribute.Value == "http://www.kith.no/xmlstds/eresept/m2/2010-07-01")
					.FirstOrDefault();
			if (m2NamespaceAttribute != null)
			{
				m2NamespaceAttribute.Value = "http://www.kith.no/xmlstds/eresept/m2/2013-05-30";
			}
			document.Name =
				XNamespace.Get("http://www.kith.no/xmlstds/eresept/m2/2013-05-30") +
				"SoknadHelfo";

			ReplaceNamespace(
				XNamespace.Get("http://www.kith.no/xmlstds/eresept/m2/2010-07-01"),
				XNamespace.Get("http://www.kith.no/xmlstds/eresept/m2/2013-05-30"));

			return Document;
		}

		private void ConvertLegemiddelMerkevareToForskrivningB64(string xPathToLegemiddelMerkevare)
		{
			var legemiddelCollection = FindElements(xPathToLegemiddelMerkevare, nsMgr);
			if (legemiddelCollection != null)
			{
				foreach (var legemiddel in legemiddelCollection)
				{
					// The merkevare still has a parent, so LINQ to XML puts a copy of it inside
					// the wrapper. The original is then free to be removed below.
					XElement fsNamespaceLegemiddel = new XElement(XName.Get("Forskrivning", "http://www.kith.no/xmlstds/eresept/forskrivning/2010-04-01"), legemiddel);

					// This is encoded before the later namespace replacement, so the embedded text
					// is not touched by it and keeps the fs namespace on its Forskrivning wrapper.
					string base64 = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(fsNamespaceLegemiddel.ToStringWithDeclaration()));
					// The new element is appended at the end of the parent, not at the old
					// merkevare's position.
					legemiddel.Parent.Add(new XElement(XName.Get("ForskrivningB64", "http://www.kith.no/xmlstds/eresept/m2/2013-05-30"), base64));
					legemiddel.Remove();
				}
			}
		}
	}
}
