/*
 * Declares conversions between lists of Dosering and other dosing shapes: StructuredDosage,
 * SimpleStructuredDose and AdvancedStructuredDosingInfo.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing
{
	public interface IStructuredDosageConverter
	{
		IList<Dosering> Convert(IList<StructuredDosage> structuredDosage, CS doseBy, string comment);
		/// <summary>
		/// Only this direction takes doseBy and comment together with a nullable start date.
		/// </summary>
		IList<Dosering> Convert(IList<SimpleStructuredDose> structuredDosings, DateTime? startDate, CS doseBy, string comment);
		AdvancedStructuredDosingInfo Convert(IList<Dosering> doserings,bool notToBeCombinedWithOtherMeds);
		/// <summary>
		/// The reverse conversion takes a relative start date instead.
		/// </summary>
		IList<SimpleStructuredDose> ConvertToSimpleDosing(IList<Dosering> structuredDosage, DateTime? relativeStartDate);
		IList<StructuredDosage> Convert(IList<Dosering> structuredDosings);
		AdvancedStructuredDosingInfo Convert(KortdoseAndDoseUnit kortdoseAndDoseUnit);
		/// <summary>
		/// Yields a single unit for a whole sequence of doserings.
		/// </summary>
		CodedValue GetDoseUnitForDosering(IEnumerable<Dosering> doserings);
	}

}
