/*
 * Declares a contract for dosing arithmetic: it yields CalculationResults per reiteration, a
 * nullable end date, package results for a needed amount, and a unit match check. Dosing comes
 * either as a list of Dosering or as a map from DayOfWeek to a double amount. The prescribed
 * quantity comes either as one PhysicalQuantity or as a package count plus a list of Pakningsinfo.
 * Galenic form and dose unit are passed with every calculation.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using System;
using System.Collections.Generic;

namespace FM.Client.ViewModel.HelperClasses.StructuredDosing
{
	public interface ICalculateAmountForStructuredDosing
	{
		/// <summary>
		/// endDate is optional and defaults to null.
		/// </summary>
		CalculationResults CalculateDosingPerReiteration(IList<Dosering> doserings, PhysicalQuantity prescribedAmount, int reiteration, CodedValue galenicForm, CodedValue doseUnit, DateTime? endDate = null);
		/// <summary>
		/// Takes the same parameters as the overload above but returns only a bool.
		/// </summary>
		bool TestCalculateDosingPerReiteration(IList<Dosering> doserings, PhysicalQuantity prescribedAmount, int reiteration, CodedValue galenicForm, CodedValue doseUnit,DateTime? endDate = null);

		CalculationResults CalculateDosingPerReiteration(IList<Dosering> doserings, double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiteration, CodedValue galenicForm, CodedValue doseUnit, DateTime? endDate = null);
		/// <summary>
		/// Unlike the other Test overload, this one has no endDate parameter.
		/// </summary>
		bool TestCalculateDosingPerReiteration(IList<Dosering> doserings, double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiteration, CodedValue galenicForm, CodedValue doseUnit);

		/// <summary>
		/// Weekday-map overloads add an optional startDate, which the list overloads do not have.
		/// </summary>
		CalculationResults CalculateDosingPerReiteration(Dictionary<DayOfWeek, double> doserings, PhysicalQuantity prescribedAmount, int reiteration, CodedValue galenicForm, CodedValue doseUnit,DateTime? startDate = null, DateTime? endDate = null);
		CalculationResults CalculateDosingPerReiteration(Dictionary<DayOfWeek, double> doserings, double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiteration, CodedValue galenicForm, CodedValue doseUnit,DateTime? startDate = null, DateTime? endDate = null);

		DateTime? CalculateEndDate(IList<Dosering> doserings, PhysicalQuantity prescribedAmount, int reIteration, CodedValue galenicForm, CodedValue doseUnit);
		DateTime? CalculateEndDate(IList<Dosering> doserings, double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reIteration, CodedValue galenicForm, CodedValue doseUnit);

		/// <summary>
		/// startDate has no default here, so callers must pass it, even as null; the package-based
		/// overload below defaults it.
		/// </summary>
		DateTime? CalculateEndDate(Dictionary<DayOfWeek, double> doserings, PhysicalQuantity prescribedAmount, int reIteration, CodedValue galenicForm, CodedValue doseUnit, DateTime? startDate);
		DateTime? CalculateEndDate(Dictionary<DayOfWeek, double> doserings, double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reIteration, CodedValue galenicForm, CodedValue doseUnit, DateTime? startDate = null);

		/// <summary>
		/// amountNeeded is a bare double, with no unit of its own apart from galenicForm and
		/// doseUnit.
		/// </summary>
		CalculationResults CalculatePakningsForAmount(IList<Pakningsinfo> pakningsinfos, CodedValue galenicForm, CodedValue doseUnit, double amountNeeded);
		bool MatchUnits(PhysicalQuantity prescribedAmount, CodedValue galenicForm, CodedValue doseUnit);
	}
}
