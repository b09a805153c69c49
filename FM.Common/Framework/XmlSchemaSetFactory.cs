using System.Xml.Schema;
using Xml.Schema.Linq;

namespace FM.Common.Framework
{
    /// <summary>
    /// The one schema set documents are validated against: the set the message classes' type manager
    /// (MsgHead, which knows every message class) holds. The schema files themselves are not among the
    /// sources, so the set holds what is added to it at run time.
    /// </summary>
    public static class XmlSchemaSetFactory
    {
        public static XmlSchemaSet GetInstance()
        {
            return ((ILinqToXsdTypeManager)DataModel.MsgHead.V2006_05_24.LinqToXsdTypeManager.Instance).Schemas;
        }
    }
}
