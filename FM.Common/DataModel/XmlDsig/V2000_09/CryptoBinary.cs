/*
 * Holds only a static validator for base64Binary content; the private constructor prevents
 * instances, so TypeDefinition is reached through the type itself.
 */
using Xml.Schema.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Xml.Schema;

namespace FM.Common.DataModel.XmlDsig.V2000_09
{
	public sealed class CryptoBinary {
		private CryptoBinary() {
		}
		
		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary), null);
	}
}
