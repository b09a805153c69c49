/*
 * Converts documents from the 20170613 namespace, working in place on the element passed in
 * through the shared Document property. Going forward, ConvertDocument renames each prescription's
 * Seponeringsdato to Seponeringstidspunkt, adds a date-only Seponeringsdato after it, and then
 * moves everything to the 20171101 namespace. Going back, ConvertSvar removes each prescription's
 * AkInformasjon element and moves everything to the 20160823 namespace.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using FM.Common.DataModel.Xsd;
using FM.Common.Framework;

namespace FM.Common.DataModel.EpjApiDocumentConverters
{
	[DocumentConverterAttribute(NamespaceConstants.EPJAPI_NAMESPACE_20170613)]
	public class EpjApiApi20170613DocumentConverter : EpjApiDocumentConverterBase
	{
		private readonly XmlNamespaceManager nsMgr = new XmlNamespaceManager(new NameTable());

		public EpjApiApi20170613DocumentConverter(IServiceLocator serviceLocator)
			: base(serviceLocator)
		{
			// Binds the epj prefix that the //epj:Resept XPath queries below depend on; without
			// this binding those queries cannot resolve the prefix.
			nsMgr.AddNamespace("epj", NamespaceConstants.EPJAPI_NAMESPACE_20170613);
		}

		public override XElement ConvertDocument(XElement document)
		{
			if (!document.Name.NamespaceName.Equals(NamespaceConstants.EPJAPI_NAMESPACE_20170613))
			{
				throw new ArgumentException($"Cannot convert element of type {document.Name}", "document");
			}

			Document = document;

			// Runs before the namespace change, so the query still matches prescriptions in the
			// 20170613 namespace.
			var prescriptions = FindElements("//epj:Resept", nsMgr);
			foreach (var prescription in prescriptions)
			{
				var seponeringsinformasjon =
					prescription.Element(XName.Get("SeponeringsInfomasjon",
						NamespaceConstants.EPJAPI_NAMESPACE_20170613));
				if (seponeringsinformasjon != null)
				{
					var seponeringsdato =
						seponeringsinformasjon.Element(
							XName.Get("Seponeringsdato", NamespaceConstants.EPJAPI_NAMESPACE_20170613));
					if (seponeringsdato != null)
					{
						// The original element is renamed rather than copied, so it keeps its full
						// value, and the new date element is added after it as a sibling.
						seponeringsdato.Name = XName.Get("Seponeringstidspunkt", NamespaceConstants.EPJAPI_NAMESPACE_20171101);
						// DateTime.Parse uses the current culture and throws on text it cannot
						// read, which stops the whole conversion.
						var oldDate = DateTime.Parse(seponeringsdato.Value);
						var hasTimePart = seponeringsdato.Value.Trim().IndexOf('T') >= 0;
						// A midnight time is taken as an exclusive end, so the date moves back one
						// day: 2017-05-10T00:00 gives 2017-05-09. A date-only value is kept as given.
						// Year 1 (DateTime.MinValue) is left as is so it does not underflow.
						var refillDate = hasTimePart && oldDate.TimeOfDay.Ticks == 0 && oldDate.Year != 1 ? oldDate.Date.AddDays(-1) : oldDate.Date;
						// The round-trip format begins with yyyy-MM-dd, so the first ten
						// characters give, for example, 2017-05-09.
						seponeringsdato.AddAfterSelf(new XElement(XName.Get("Seponeringsdato", NamespaceConstants.EPJAPI_NAMESPACE_20171101), refillDate.ToString("O").Substring(0, 10)));
					}
				}
			}

			ReplaceNamespace((XNamespace)NamespaceConstants.EPJAPI_NAMESPACE_20170613, (XNamespace)NamespaceConstants.EPJAPI_NAMESPACE_20171101);

			return Document;
		}

		public override XElement ConvertSvar(XElement document, XNamespace requiredNamespace)
		{
			if (!document.Name.NamespaceName.Equals(NamespaceConstants.EPJAPI_NAMESPACE_20170613))
			{
				throw new ArgumentException($"Cannot convert element of type {document.Name}", "document");
			}

			Document = document;

			var prescriptions = FindElements("//epj:Resept", nsMgr);
			foreach (var prescription in prescriptions)
			{
				var medicationSummary =
					prescription.Element(XName.Get("AkInformasjon",
						NamespaceConstants.EPJAPI_NAMESPACE_20170613));
				if (medicationSummary != null)
				{
					medicationSummary.Remove();
				}
			}

			ReplaceNamespace((XNamespace)NamespaceConstants.EPJAPI_NAMESPACE_20170613, (XNamespace)NamespaceConstants.EPJAPI_NAMESPACE_20160823);

			return Document;
		}
	}
}
