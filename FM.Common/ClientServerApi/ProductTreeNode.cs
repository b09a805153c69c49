/*
 * One node of a product tree sent over the API. Its flags tell whether the node has children or
 * conditions, is prescribable, or has a prescribable descendant.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
	/// <summary>
	/// Uses an explicit contract namespace, so serialized elements are qualified by it instead of
	/// by the one derived from the CLR namespace.
	/// </summary>
	[DataContract(Namespace = "http://www.torsaria.com/schemas/eResept/forskrivningsmodul/api#1")]
	public class ProductTreeNode
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Code { get; set; }

		[DataMember]
		public string Text { get; set; }

		[DataMember]
		public bool HasChildren { get; set; }

		[DataMember]
		public bool HasConditions { get; set; }

		[DataMember]
		public bool IsPrescribable { get; set; }

		[DataMember]
		public bool HasPrescribableDescendant {get; set; }
	}
}
