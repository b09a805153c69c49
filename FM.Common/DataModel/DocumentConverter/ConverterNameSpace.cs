namespace FM.Common.DataModel.DocumentConverter
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using Xml.Schema.Linq;

    /// <summary>
    /// The namespaces of older message versions: those a document converter is registered for
    /// (its [DocumentConverter] attribute) that are not among the current namespaces of the
    /// generated schema types.
    /// </summary>
    public static class ConverterNameSpace
    {
        public static readonly ICollection<string> OldNameSpaces = FindOldNameSpaces();

        private static ICollection<string> FindOldNameSpaces()
        {
            ILinqToXsdTypeManager typeManager = LinqToXsdTypeManager.Instance;
            var current = new HashSet<string>(typeManager.GlobalElementDictionary.Keys.Select(k => k.NamespaceName));
            var old = new HashSet<string>();
            foreach (var type in typeof(ConverterNameSpace).Assembly.GetTypes())
            {
                foreach (var attribute in CustomAttributeData.GetCustomAttributes(type))
                {
                    if (attribute.AttributeType != typeof(DocumentConverterAttribute))
                        continue;
                    var nameSpace = (string)attribute.ConstructorArguments[0].Value;
                    if (!current.Contains(nameSpace))
                        old.Add(nameSpace);
                }
            }
            return old;
        }
    }
}
