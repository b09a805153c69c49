using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using FM.Common.DataModel.EpjApiDocumentConverters;

namespace FM.Client.Model.EpjApi.EpjApiCom
{
    /// <summary>
    /// The EPJ API schema versions (XML namespaces) the bridge accepts: the current one and every older
    /// one a document converter ([DocumentConverter] in FM.Common) is registered for, back to the oldest one
    /// the converters connect to the current one (OldestConvertibleNameSpace). The namespaces end
    /// in the version's date (".../epjapi/2016-08-23"), so later versions compare greater.
    /// </summary>
    public static class EpjApiConverterNameSpace
    {
        public const string CurrentNameSpace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12";

        /// <summary>
        /// The first version whose answers can carry deleted prescriptions (SlettingsInformasjon).
        /// </summary>
        private const string DeletedItemsNameSpace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2024-08-12";

        /// <summary>
        /// The oldest version with an unbroken converter chain to the current one: the converter for 2014-05-02
        /// (its requests up to 2015-09-01, answers down to 2014-01-14) stands in no part, so the versions below
        /// 2015-09-01 can neither be converted up nor be answered, though their own converters are registered.
        /// </summary>
        private const string OldestConvertibleNameSpace = "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2015-09-01";

        private static readonly IList<string> SupportedNameSpaces =
            typeof(DocumentConverterAttribute).Assembly.GetTypes()
                .SelectMany(t => t.GetCustomAttributes<DocumentConverterAttribute>(false))
                .Select(a => a.ConverterName)
                .Where(n => string.CompareOrdinal(n, OldestConvertibleNameSpace) >= 0)
                .Concat(new[] { CurrentNameSpace })
                .Distinct()
                .OrderBy(n => n, StringComparer.Ordinal)
                .ToList();

        public static bool IsNamespaceSupported(string nameSpace)
        {
            return nameSpace != null && SupportedNameSpaces.Contains(nameSpace);
        }

        /// <summary>
        /// True when the given namespace is the other one or a later version of it.
        /// </summary>
        public static bool IsSameOrNewer(XNamespace nameSpace, string otherNameSpace)
        {
            return nameSpace != null && string.CompareOrdinal(nameSpace.NamespaceName, otherNameSpace) >= 0;
        }

        public static bool SupportsDeletedItems(string nameSpace)
        {
            return nameSpace != null && IsSameOrNewer(XNamespace.Get(nameSpace), DeletedItemsNameSpace);
        }

        public static XNamespace GetOldestSupportedNameSpace()
        {
            return XNamespace.Get(SupportedNameSpaces.First());
        }
    }
}
