/*
 * Carries dosing details across the data contract. The dosing entries are stored as raw XElement
 * values, and a converting property exposes typed views of them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Common.ClientServerApi
{
	[DataContract]
	public class AdvancedStructuredDosingInfo
	{
		[DataMember]
		public IList<XElement> DoseringsXml { get; set; }

		/// <summary>
		/// Not serialized. Each get casts the stored elements into a new list, so edits to that
		/// list are lost until it is assigned back; the setter stores each item's Untyped element.
		/// </summary>
		public IList<Dosering> Doserings
		{
			get { return DoseringsXml.Select(d => (Dosering) d).ToList(); }
			set { DoseringsXml = value.Select(v => v.Untyped).ToList(); }
		}

		[DataMember]
		public DataModel.CodedString DoseBy { get; set; }

		[DataMember]
		public string DoseByComment { get; set; }

		[DataMember]
		public bool NotToBeCombinedWithOtherMedications { get; set; }

		[DataMember]
		public DataModel.CodedValue DoseUnit { get; set; }

		public KortdoseAndDoseUnit KortdoseToLinkToMedicine { get; set; }

		public bool ShowS72 { get; set; }
	}

}
