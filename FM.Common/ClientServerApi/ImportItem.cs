/*
 * Two data contracts for import state: ImportItem ties an optional item id to two flags and an
 * optional ImportData, which groups the imported prescription's application, usage, stop date,
 * structured dosing, administration, intake precaution, comment and Dssn values.
 */
using Alvitia.DoseConverter;
using FM.Common.DataModel;
using System;
using System.Runtime.Serialization;
using FM.Common.Framework;


namespace FM.Common.ClientServerApi
{
	[DataContract]
	public class ImportItem
	{
		[DataMember]
		public Guid? VibItemId { get; set; }
		[DataMember]
		public bool InSamstemming { get; set; }
        [DataMember]
        public bool IsRemovedLocally { get; set; }
		/// <summary>
		/// Null unless import data was added; callers must check it before reading its fields.
		/// </summary>
		[DataMember]
        public ImportData AddedImportData { get; set; }
    }

	[DataContract]
	public class ImportData
	{
		[DataMember]
		public string Application { get; set; }
		[DataMember]
		public CodedString Bruk { get; set; }
		[DataMember]
		public DateTime? StopDate { get; set; }
		[DataMember]
		public AdvancedStructuredDosingInfo StructuredDosing { get; set; }
		[DataMember]
		public char? Administrering { get; set; }
		[DataMember]
		public CodedValue ForholdsRegelVedInntak { get; set; }
		[DataMember]
		public String ForholdsRegelVedInntakText { get; set; }
		[DataMember]
		public string Comment { get; set; }
        [DataMember]
        public String Dssn { get; set; }
    }
}
