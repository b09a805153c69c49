/*
 * Holds a shared validator for the built-in XML Schema integer type, and the private constructor
 * prevents instances.
 */
using System.Xml.Schema;
using Xml.Schema.Linq;

namespace FM.Common.DataModel.Stds
{
	public sealed class INT
	{
		private INT()
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), null);
	}
}
