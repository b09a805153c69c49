/*
 * Turns a dose code into a fixed consumption pattern and uses it to convert between a prescribed
 * quantity and the days that quantity covers, in both directions. The constructor builds a lookup
 * table keyed by the code's V string, and each entry gives one or two periods of amount over days
 * plus whether the duration is capped. CalculateLastUntil goes from a quantity to the last covered
 * date, converting package quantity to dose units first. CalculateAmountToPrescribe goes from a
 * date range back to a per-dispensing quantity and then to packages. The overloads taking package
 * lists first reduce a single package description to a quantity and then call the quantity-based
 * overload.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01;
using FM.Common.Framework;

namespace FM.Common.Utilities {
	/// <summary>
	/// After the constructor runs, every method only reads the fields and none of them changes the
	/// table or the injected services, so results depend only on the arguments, the converters and
	/// the clock's date.
	/// </summary>
	public class AmountAndLastUntilCalculator : IAmountAndLastUntilCalculator {
		/// <summary>
		/// Turns a prescribed package quantity into an amount in dose units. CalculateLastUntil and
		/// CalculateTotalPrescribed use it, and both return null when it yields null.
		/// </summary>
		private readonly IConvertPackageQuantityToDoseAmount converterPq2Da;
		/// <summary>
		/// Turns a whole dose-unit amount back into a quantity in a given prescription unit; only
		/// CalculateAmountToPrescribe uses it.
		/// </summary>
		private readonly IConvertDoseAmountToPackageQuantity converterDa2Pq;
		/// <summary>
		/// Supplies today's date, which CalculateLastUntil uses as the earliest possible start, so
		/// a last date is never counted from a start before today.
		/// </summary>
		private readonly IClock clock;
		/// <summary>
		/// Code-to-pattern table, filled once in the constructor and never changed afterwards. Keys
		/// are matched with the default ordinal, case-sensitive string comparison, so a code must
		/// equal its key exactly; "010" would not find "10".
		/// </summary>
		private readonly IDictionary<string, ShortDoseEncoding> shortDoseEncoding;

		/// <summary>
		/// One stretch of a dose pattern: Amount dose units used over Days days, so the daily rate
		/// is Amount / Days. Every table entry has a positive Amount and Days, and the duration,
		/// amount and yearly formulas divide by these values.
		/// </summary>
		private class ShortDosePeriod {
			/// <summary>
			/// Dose units consumed over the whole period. It may be fractional, as in 0.5 for code
			/// "1".
			/// </summary>
			public double Amount { get; set; }
			/// <summary>
			/// Length of the period in days. For example, code "47" spreads 1 unit over 60 days.
			/// </summary>
			public int Days { get; set; }
		}

		/// <summary>
		/// A dose pattern. When Period2 is null, Period1's rate applies throughout. When Period2 is
		/// set, Period1 is used once and Period2's rate covers everything after it.
		/// </summary>
		private class ShortDoseEncoding {
			/// <summary>
			/// Always set in the table. It is the only period for single-period codes and the
			/// opening period for two-period codes.
			/// </summary>
			public ShortDosePeriod Period1 { get; set; }
			/// <summary>
			/// Null for single-period codes; the methods check it to choose between the one-period
			/// and two-period formulas.
			/// </summary>
			public ShortDosePeriod Period2 { get; set; }
			/// <summary>
			/// When true, the pattern is a finite course. CalculateLastUntil caps the day count at
			/// the total days of the periods, and CalculateYearlyUsage returns the course amount
			/// rather than scaling it to a year.
			/// </summary>
			public bool LimitedMaxDays { get; set; }
		}

		/// <summary>
		/// Stores the collaborators and builds the table. None of the arguments is checked here, so
		/// a null converter or clock only surfaces when a method that uses it runs.
		/// </summary>
		public AmountAndLastUntilCalculator(IConvertPackageQuantityToDoseAmount converterPq2Da, IConvertDoseAmountToPackageQuantity converterDa2Pq, IClock clock) {
			this.converterPq2Da = converterPq2Da;
			this.converterDa2Pq = converterDa2Pq;
			this.clock = clock;

			// Collection-initializer entries go through Dictionary.Add, which throws
			// ArgumentException on a repeated key, so adding a code that is already listed makes
			// construction fail. Entries are sorted as strings, not as numbers, which is why "10"
			// comes before "109" and "2" follows "195".
			shortDoseEncoding = new Dictionary<string, ShortDoseEncoding> {
				{ "1", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 0.5, Days = 1 }, LimitedMaxDays = false } },
				{ "10", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "109", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 10 }, LimitedMaxDays = true } },
				{ "11", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 0.6, Days = 1 }, LimitedMaxDays = true } },
				{ "110", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 14, Days = 14 }, LimitedMaxDays = true } },
				{ "111", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 42, Days = 42 }, LimitedMaxDays = true } },
				{ "112", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 21, Days = 28 }, LimitedMaxDays = true } },
				{ "113", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 21, Days = 21 }, Period2 = new ShortDosePeriod { Amount = 2, Days = 7 }, LimitedMaxDays = false } },
				{ "114", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 21, Days = 28 }, LimitedMaxDays = true } },
				{ "115", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 3 }, LimitedMaxDays = true } },
				{ "116", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 5 }, LimitedMaxDays = true } },
				{ "117", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 6 }, Period2 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "118", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 7, Days = 7 }, Period2 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "119", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 7, Days = 7 }, LimitedMaxDays = true } },
				{ "12", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 0.7, Days = 1 }, LimitedMaxDays = false } },
				{ "120", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 7, Days = 7 }, LimitedMaxDays = true } },
				{ "121", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "122", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 28, Days = 14 }, LimitedMaxDays = true } },
				{ "123", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 56, Days = 28 }, LimitedMaxDays = true } },
				{ "124", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 56, Days = 28 }, LimitedMaxDays = true } },
				{ "129", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 12, Days = 4 }, LimitedMaxDays = true } },
				{ "13", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 0.5, Days = 1 }, LimitedMaxDays = false } },
				{ "130", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "132", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 56, Days = 28 }, LimitedMaxDays = true } },
				{ "14", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "141", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "146", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 28, Days = 14 }, LimitedMaxDays = true } },
				{ "147", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 28, Days = 14 }, LimitedMaxDays = true } },
				{ "148", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 6 }, LimitedMaxDays = true } },
				{ "149", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 6 }, LimitedMaxDays = true } },
				{ "15", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1.5, Days = 1 }, LimitedMaxDays = false } },
				{ "150", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 5 }, LimitedMaxDays = true } },
				{ "151", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 5 }, LimitedMaxDays = true } },
				{ "152", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 14, Days = 7 }, LimitedMaxDays = true } },
				{ "153", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 14, Days = 7 }, LimitedMaxDays = true } },
				{ "154", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "16", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "160", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "161", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "17", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 0.5, Days = 1 }, LimitedMaxDays = false } },
				{ "170", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 30, Days = 10 }, LimitedMaxDays = true } },
				{ "171", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 21, Days = 7 }, LimitedMaxDays = true } },
				{ "172", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "174", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "18", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "181", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "185", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 25, Days = 5 }, LimitedMaxDays = true } },
				{ "186", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "188", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1.25, Days = 1 }, LimitedMaxDays = false } },
				{ "189", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3.75, Days = 1 }, LimitedMaxDays = false } },
				{ "19", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1.2, Days = 1 }, LimitedMaxDays = false } },
				{ "190", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1.5, Days = 1 }, LimitedMaxDays = false } },
				{ "191", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "192", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "193", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3.6, Days = 1 }, LimitedMaxDays = false } },
				{ "194", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "195", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "2", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "20", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "201", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "202", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 3 }, LimitedMaxDays = true } },
				{ "21", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "212", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 14, Days = 7 }, LimitedMaxDays = true } },
				{ "213", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "214", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "215", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "216", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "217", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "218", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "219", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 30, Days = 1 }, LimitedMaxDays = false } },
				{ "22", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1.5, Days = 1 }, LimitedMaxDays = false } },
				{ "220", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 1 }, LimitedMaxDays = false } },
				{ "221", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "222", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 20, Days = 1 }, LimitedMaxDays = false } },
				{ "223", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 30, Days = 1 }, LimitedMaxDays = false } },
				{ "224", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 50, Days = 1 }, LimitedMaxDays = false } },
				{ "225", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 1 }, LimitedMaxDays = false } },
				{ "226", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 30, Days = 3 }, LimitedMaxDays = true } },
				{ "227", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 20, Days = 1 }, LimitedMaxDays = false } },
				{ "228", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 200, Days = 10 }, LimitedMaxDays = true } },
				{ "229", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 40, Days = 1 }, LimitedMaxDays = false } },
				{ "230", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 40, Days = 1 }, LimitedMaxDays = false } },
				{ "233", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "234", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "235", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "237", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "240", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "243", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "244", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "249", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 37.5, Days = 1 }, LimitedMaxDays = false } },
				{ "250", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "251", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 26, Days = 1 }, LimitedMaxDays = false } },
				{ "252", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 15, Days = 1 }, LimitedMaxDays = false } },
				{ "253", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 30, Days = 1 }, LimitedMaxDays = false } },
				{ "254", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 45, Days = 1 }, LimitedMaxDays = false } },
				{ "255", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 15, Days = 1 }, LimitedMaxDays = false } },
				{ "256", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 30, Days = 1 }, LimitedMaxDays = false } },
				{ "257", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 52.5, Days = 1 }, LimitedMaxDays = false } },
				{ "258", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 21, Days = 5 }, LimitedMaxDays = true } },
				{ "259", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "260", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 12, Days = 1 }, LimitedMaxDays = false } },
				{ "261", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 12, Days = 1 }, LimitedMaxDays = false } },
				{ "262", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 7 }, LimitedMaxDays = false } },
				{ "263", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "264", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "266", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "271", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 28, Days = 14 }, LimitedMaxDays = true } },
				{ "272", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 2 }, Period2 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "273", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 3 }, LimitedMaxDays = true } },
				{ "274", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 5 }, LimitedMaxDays = true } },
				{ "275", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "276", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 2 }, Period2 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "278", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 84, Days = 21 }, LimitedMaxDays = true } },
				{ "279", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 20, Days = 5 }, LimitedMaxDays = true } },
				{ "28", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "280", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "281", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "283", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "284", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "285", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "286", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2.5, Days = 1 }, LimitedMaxDays = false } },
				{ "287", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "288", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 7.5, Days = 1 }, LimitedMaxDays = false } },
				{ "289", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 1 }, LimitedMaxDays = false } },
				{ "290", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 12.5, Days = 1 }, LimitedMaxDays = false } },
				{ "291", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "292", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 7.5, Days = 1 }, LimitedMaxDays = false } },
				{ "293", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 1 }, LimitedMaxDays = false } },
				{ "294", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 1 }, LimitedMaxDays = false } },
				{ "295", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "297", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "298", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "299", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 12, Days = 3 }, LimitedMaxDays = true } },
				{ "3", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "301", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "302", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "303", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "304", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "305", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "306", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 20, Days = 1 }, LimitedMaxDays = false } },
				{ "307", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 40, Days = 1 }, LimitedMaxDays = false } },
				{ "308", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 60, Days = 1 }, LimitedMaxDays = false } },
				{ "309", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 67.5, Days = 1 }, LimitedMaxDays = false } },
				{ "31", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 10 }, LimitedMaxDays = true } },
				{ "312", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "313", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 9, Days = 3 }, LimitedMaxDays = true } },
				{ "314", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "319", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 11.25, Days = 1 }, LimitedMaxDays = false } },
				{ "32", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 3 }, LimitedMaxDays = true } },
				{ "320", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "321", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "322", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 9, Days = 1 }, LimitedMaxDays = false } },
				{ "323", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "324", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 12, Days = 3 }, LimitedMaxDays = true } },
				{ "325", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "328", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 12, Days = 1 }, LimitedMaxDays = false } },
				{ "329", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 9, Days = 1 }, LimitedMaxDays = false } },
				{ "33", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 6 }, LimitedMaxDays = true } },
				{ "330", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "331", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "332", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 12, Days = 1 }, LimitedMaxDays = false } },
				{ "333", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 40, Days = 1 }, LimitedMaxDays = false } },
				{ "334", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "335", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 1 }, LimitedMaxDays = false } },
				{ "336", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 15, Days = 1 }, LimitedMaxDays = false } },
				{ "337", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 105, Days = 7 }, LimitedMaxDays = true } },
				{ "338", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 20, Days = 1 }, LimitedMaxDays = false } },
				{ "339", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 1 }, LimitedMaxDays = false } },
				{ "34", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 7, Days = 7 }, LimitedMaxDays = true } },
				{ "340", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 30, Days = 3 }, LimitedMaxDays = true } },
				{ "341", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 20, Days = 1 }, LimitedMaxDays = false } },
				{ "342", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 15, Days = 1 }, LimitedMaxDays = false } },
				{ "343", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 20, Days = 1 }, LimitedMaxDays = false } },
				{ "344", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "345", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 12, Days = 1 }, LimitedMaxDays = false } },
				{ "346", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 252, Days = 14 }, LimitedMaxDays = true } },
				{ "347", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 14, Days = 1 }, LimitedMaxDays = false } },
				{ "348", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 15, Days = 1 }, LimitedMaxDays = false } },
				{ "349", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 22.5, Days = 1 }, LimitedMaxDays = false } },
				{ "35", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "350", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 15, Days = 1 }, LimitedMaxDays = false } },
				{ "351", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 30, Days = 1 }, LimitedMaxDays = false } },
				{ "352", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 7, Days = 1 }, LimitedMaxDays = false } },
				{ "353", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 7 }, LimitedMaxDays = false } },
				{ "354", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "355", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "356", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 8, Days = 1 }, LimitedMaxDays = false } },
				{ "357", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "358", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 7 }, LimitedMaxDays = false } },
				{ "359", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 7 }, LimitedMaxDays = false } },
				{ "361", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 24, Days = 4 }, LimitedMaxDays = true } },
				{ "365", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 2 }, LimitedMaxDays = false } },
				{ "366", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 7 }, LimitedMaxDays = false } },
				{ "367", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 7 }, LimitedMaxDays = false } },
				{ "37", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 3 }, LimitedMaxDays = true } },
				{ "373", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "374", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "375", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "376", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "377", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 50, Days = 1 }, LimitedMaxDays = false } },
				{ "378", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "379", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "38", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2.5, Days = 1 }, LimitedMaxDays = false } },
				{ "380", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 100, Days = 3 }, LimitedMaxDays = true } },
				{ "381", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "39", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "4", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2.5, Days = 1 }, LimitedMaxDays = false } },
				{ "40", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "41", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 2 }, LimitedMaxDays = false } },
				{ "43", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "44", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 7 }, LimitedMaxDays = false } },
				{ "45", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 10 }, LimitedMaxDays = true } },
				{ "46", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 2 }, LimitedMaxDays = false } },
				{ "47", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 60 }, LimitedMaxDays = false } },
				{ "48", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 14 }, LimitedMaxDays = false } },
				{ "49", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "5", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "52", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 7 }, LimitedMaxDays = false } },
				{ "53", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 7 }, LimitedMaxDays = false } },
				{ "5323", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "5326", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = true } },
				{ "54", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 7 }, LimitedMaxDays = false } },
				{ "55", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 7 }, LimitedMaxDays = false } },
				{ "56", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "57", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 90 }, LimitedMaxDays = false } },
				{ "58", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 21 }, LimitedMaxDays = false } },
				{ "59", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 28 }, LimitedMaxDays = false } },
				{ "6", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "60", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "61", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "62", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 7 }, LimitedMaxDays = false } },
				{ "63", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 7 }, LimitedMaxDays = false } },
				{ "7", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "79", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "8", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 10, Days = 1 }, LimitedMaxDays = false } },
				{ "82", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 1 }, LimitedMaxDays = false } },
				{ "84", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 5, Days = 1 }, LimitedMaxDays = false } },
				{ "85", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "87", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 4, Days = 28 }, LimitedMaxDays = true } },
				{ "88", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "89", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "9", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 2, Days = 1 }, LimitedMaxDays = false } },
				{ "90", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "91", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 3, Days = 1 }, LimitedMaxDays = false } },
				{ "92", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 6, Days = 1 }, LimitedMaxDays = false } },
				{ "93", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 1, Days = 1 }, LimitedMaxDays = false } },
				{ "95", new ShortDoseEncoding { Period1 = new ShortDosePeriod { Amount = 77, Days = 77 }, LimitedMaxDays = true } },
			};            
		}

		/// <summary>
		/// Forward calculation from a prescribed quantity to the last date it covers. The quantity
		/// is converted to dose units, and the day count comes from the code's pattern across all
		/// dispensings. A finite course is capped, and the result counts from the later of the
		/// treatment start and today. Example with code "10" (1 unit per day), 30 units and 2
		/// repeats: floor(30 / 1 * 1 * 3) = 90 days, so the result is the start date plus 89 days.
		/// </summary>
		public DateTime? CalculateLastUntil(CodedValue kortDose, PhysicalQuantity prescribedAmount, int reiterations, CodedValue galenicForm, CodedValue doseUnit,
		                                    DateTime? treatmentStartDate) {
			// Stays null when the code is unknown or the quantity cannot be converted, which the
			// caller sees as no computable date.
			DateTime? lastUntil = null;
			// This conversion runs before the lookup check, so the converter is called even for
			// codes that are not in the table.
			var dosingAmount = converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);

			// Unknown codes and failed conversions stop here rather than reaching the day
			// formulas, which need a non-null quantity object.
			if(!shortDoseEncoding.ContainsKey(kortDose.V) || dosingAmount == null)
				return lastUntil;

			var encoding = shortDoseEncoding[kortDose.V];
			// The single-period formula treats the code's rate as constant. The two-period formula
			// applies Period1 first and Period2 afterwards, and falls back to Period1 alone when
			// the total does not get past the first period. Both round down to whole days.
			var numberOfDays = (encoding.Period2 == null)
			                   	? CalculateDurationForOnePeriod(dosingAmount, encoding.Period1, reiterations)
			                   	: CalculateDurationForTwoPeriods(dosingAmount, encoding.Period1, encoding.Period2, reiterations);

			// Caps the day count for finite courses. Code "31" is 10 units over 10 days and
			// capped: with 30 units and no repeats the formula gives floor(30 / 10 * 10) = 30,
			// which the cap cuts to 10, so surplus quantity never extends the course.
			if(encoding.LimitedMaxDays) {
				// The cap is the total of both periods' days when Period2 is present, and
				// otherwise Period1's days alone.
				int maxDays = encoding.Period1.Days + ((encoding.Period2 != null) ? encoding.Period2.Days : 0);
				numberOfDays = Math.Min(numberOfDays, maxDays);
			}

			// A start date in the past is replaced by today, and a start later than today is kept.
			var startDate = MaxDate(treatmentStartDate, clock.Today);
			// The start day counts as the first covered day, hence the minus one: 90 days end 89
			// days after the start. A quantity too small for a full day gives 0, which is raised
			// to 1, so the result is the start date itself rather than the day before it.
			return startDate.AddDays((numberOfDays < 1 ? 1 : numberOfDays) - 1);
		}

		/// <summary>
		/// Returns a when it has a value strictly later than b, and b otherwise, including when a
		/// is null or equal to b.
		/// </summary>
		private DateTime MaxDate(DateTime? a, DateTime b) {
			return ((a.HasValue && a.Value > b) ? a.Value : b);
		}

		/// <summary>
		/// Package-based variant. It works out the total quantity from one package description and
		/// the number of packages, then uses the quantity overload. It returns null when the
		/// package list does not hold exactly one entry.
		/// </summary>
		public DateTime? CalculateLastUntil(CodedValue kortDose, double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiterations, CodedValue galenicForm, CodedValue doseUnit, 
											DateTime? treatmentStartDate) {
			// The amount comes back in the package's own unit, which the converter then turns into
			// dose units inside the other overload.
			var prescribedAmount = GetPrescribedAmountForPackage(pakningsinfos, numberOfPackages);

			if (prescribedAmount != null)
				return CalculateLastUntil(kortDose, prescribedAmount, reiterations, galenicForm, doseUnit, treatmentStartDate);
			return null;
		}

		/// <summary>
		/// Expected dose-unit use over 365 days for a code, or null for an unknown code. Finite
		/// courses are counted once, and ongoing patterns are scaled to a year. Examples: code "1"
		/// (0.5 per day) gives 365 * 0.5 / 1 = 182.5; code "31", a capped course of 10 units, gives
		/// 10; code "113" gives 21 + (365 - 21) * 2 / 7 ≈ 119.29.
		/// </summary>
		public double? CalculateYearlyUsage(CodedValue kortDose) {
			double? amount = null;
			// Unlike the first CalculateAmountToPrescribe overload, an unknown code gives null
			// here rather than an exception.
			if (!shortDoseEncoding.ContainsKey(kortDose.V))
				return amount;

			var encoding = shortDoseEncoding[kortDose.V];
			if (encoding.Period2 == null) {
				// A capped single-period course contributes its whole Amount once, whatever its
				// Days.
				if (encoding.LimitedMaxDays)
					amount = encoding.Period1.Amount;
				else
					amount = 365*encoding.Period1.Amount/encoding.Period1.Days;
			} else if (encoding.LimitedMaxDays) {
				// A capped two-period course counts both periods' amounts once.
				amount = encoding.Period1.Amount + encoding.Period2.Amount;
			} else {
				// Period1 is counted in full, and the remaining 365 - Period1.Days days are
				// charged at Period2's rate. The int day difference is multiplied by a double, so
				// the division is not truncated.
				amount = encoding.Period1.Amount + (365 - encoding.Period1.Days) * encoding.Period2.Amount / encoding.Period2.Days;
			}
			return amount;
		}

		/// <summary>
		/// Total dose-unit amount over the first dispensing and all repeats. The converted
		/// quantity's V is multiplied by reiterations + 1, and that same object is returned; for 30
		/// units and 2 repeats, V becomes 90. A null conversion is returned as null.
		/// </summary>
		public PhysicalQuantity CalculateTotalPrescribed(PhysicalQuantity prescribedAmount, int reiterations, CodedValue galenicForm, CodedValue doseUnit) {
			var dosingAmount = converterPq2Da.Convert(prescribedAmount, galenicForm, doseUnit);
			// If V itself is null, the lifted multiplication leaves it null rather than throwing.
			if (dosingAmount != null)
				dosingAmount.V = dosingAmount.V * (reiterations + 1);
			return dosingAmount;
		}

		/// <summary>
		/// Package-based variant of the total. It returns null when there is not exactly one
		/// package description.
		/// </summary>
		public PhysicalQuantity CalculateTotalPrescribed(double numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiterations, CodedValue galenicForm, CodedValue doseUnit) {
			var prescribedAmount = GetPrescribedAmountForPackage(pakningsinfos, numberOfPackages);
			if (prescribedAmount != null)
				return CalculateTotalPrescribed(prescribedAmount, reiterations, galenicForm, doseUnit);
			return null;
		}

		/// <summary>
		/// Days covered when the first period has its own amount and the second period follows at a
		/// different rate. A total across the dispensings that does not exceed the first period's
		/// amount is handled as a single period. For example, with a first period of 21 units over
		/// 21 days, a second period of 2 units per 7 days, a quantity of 25 and no repeats, the
		/// result is 21 + floor(4 / 2 * 7) = 35 days.
		/// </summary>
		private static int CalculateDurationForTwoPeriods(PhysicalQuantity dosingAmount, ShortDosePeriod period1, ShortDosePeriod period2, int reiterations) {
			// The only caller passes a non-null quantity object, but its V may still be null; that
			// case is rejected here instead of reaching the arithmetic.
			if (dosingAmount.V == null)
				throw new ArgumentException("dosingAmount.V == null");

			// The comparison uses the total across the first dispensing and its repeats.
			if (dosingAmount.V * (reiterations + 1) <= period1.Amount)
				return CalculateDurationForOnePeriod(dosingAmount, period1, reiterations);
			else
				return period1.Days + (int)Math.Floor((dosingAmount.V.Value * (reiterations + 1) - period1.Amount) / period2.Amount * period2.Days);
		}

		/// <summary>
		/// Starts from the one-period amount at the first period's rate. It switches to the
		/// two-period formula only when the days run past the first period. Past that point, the
		/// remaining days are charged at the second period's rate, and the total is spread over the
		/// dispensings. The result is rounded up.
		/// </summary>
		private static int CalculateAmountForTwoPeriods(int numberOfDays, ShortDosePeriod period1, ShortDosePeriod period2, int reiterations) {
			// Starting from the one-period amount means spans that stay inside Period1 are priced
			// at Period1's rate only. Example with code "113" (21 units over 21 days, then 2 per
			// 7), 35 days and no repeats: the one-period value is 35, but since 35 > 21 it is
			// replaced by ceil(21 + 14 * 2 / 7) = 25. This is the inverse of the duration example
			// for 25 units.
			var amount = CalculateAmountForOnePeriod(numberOfDays, period1, reiterations);
			// The strict comparison keeps a span of exactly Period1.Days on the one-period amount.
			// For code "113", 21 days gives 21 units either way.
			if (numberOfDays > period1.Days)
				amount = (int) Math.Ceiling((period1.Amount + (numberOfDays - period1.Days)*period2.Amount/period2.Days)/(reiterations + 1));
			return amount;
		}

		/// <summary>
		/// Days covered at a constant rate by the quantity across all dispensings, rounded down.
		/// Example with code "1" (0.5 units per day), 10 units and 1 repeat: floor(10 / 0.5 * 1 *
		/// 2) = 40 days. A quantity that covers less than a day gives 0, which CalculateLastUntil
		/// raises to 1.
		/// </summary>
		private static int CalculateDurationForOnePeriod(PhysicalQuantity dosingAmount, ShortDosePeriod period, int reiterations) {
			// The caller has only checked the object, not its value, so a missing value is
			// rejected before the division.
			if (dosingAmount.V == null)
				throw new ArgumentException("dosingAmount.V == null");
			return (int) Math.Floor(dosingAmount.V.Value  / period.Amount * period.Days * (reiterations + 1));
		}

		/// <summary>
		/// Per-dispensing quantity needed to cover numberOfDays at a constant rate, rounded up so
		/// the supply is not short. The numerator is a double, so the integer denominator does not
		/// truncate. Example with code "1", 31 days and 2 repeats: 31 * 0.5 / (1 * 3) ≈ 5.17,
		/// rounded up to 6. Zero days gives 0.
		/// </summary>
		private static int CalculateAmountForOnePeriod(int numberOfDays, ShortDosePeriod period, int reiterations) {
			return (int) Math.Ceiling(numberOfDays * period.Amount / (period.Days * (reiterations + 1)));
		}

		/// <summary>
		/// Total quantity held by numberOfPackages packages of the single package description, in
		/// that package's unit. Multippel and Antall default to 1 when missing. Example: 2 packages
		/// with no Multippel, Antall 3 and Mengde 10 give 2 * 1 * 3 * 10 = 60.
		/// </summary>
		private static PhysicalQuantity GetPrescribedAmountForPackage(IList<Pakningsinfo> pakningsinfos, double numberOfPackages) {
			// Zero or several package descriptions give no single size to multiply by, so the
			// result is null, and the callers pass that null on.
			if (pakningsinfos.Count != 1)
				return null;

			// The count check above guarantees exactly one element, so Single does not throw here.
			var pakningsinfo = pakningsinfos.Single();
			var amount = numberOfPackages * (pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1) * (double)pakningsinfo.Mengde;
			// U takes the package unit code, so the converter that receives this quantity reads it
			// in package units.
			return new PhysicalQuantity { V = amount, U = pakningsinfo.EnhetPakning.V };
		}

		/// <summary>
		/// Inverse of GetPrescribedAmountForPackage. It divides an amount in package units by the
		/// units per package and rounds up with Math.Ceiling, so the packages cover the whole
		/// amount. With no Multippel or Antall and a Mengde of 28, an amount of 56 gives 2. It
		/// returns null unless there is exactly one package description.
		/// </summary>
		private static int? GetNumberOfPackagesForAmount(IList<Pakningsinfo> pakningsinfos, int amount) {
			if (pakningsinfos.Count != 1)
				return null;

			var pakningsinfo = pakningsinfos.Single();

			// Multippel and Antall default to 1 here just as in GetPrescribedAmountForPackage, so
			// both directions use the same units per package.
			return (int) (Math.Ceiling(amount / ((pakningsinfo.Multippel ?? 1) * (pakningsinfo.Antall ?? 1) * pakningsinfo.Mengde)));
		}

		/// <summary>
		/// Quantity per dispensing, in the prescription unit, needed to last from the start date to
		/// the target date. The day count is the whole number of days between the two dates plus
		/// the start day, and a time of day below a full day is dropped. Looking up the code with the indexer throws
		/// KeyNotFoundException when the code has no entry in the table.
		/// </summary>
		public int? CalculateAmountToPrescribe(DateTime treatmentStartDate, DateTime toLastUntil, CodedValue kortDose, CodedValue form, 
											   CodedValue doseUnit, int reiterations, string prescriptionUnit) {  
			// A target on the start date gives 1 day. A target before the start gives zero or
			// fewer days; for example, a target one day earlier gives 0 days and an amount of 0.
			int numberOfDays = (toLastUntil.Subtract(treatmentStartDate)).Days + 1;
			var encoding = shortDoseEncoding[kortDose.V];
			int amount;
			
			// As in CalculateLastUntil, whether Period2 is present decides the formula.
			// LimitedMaxDays plays no part in this direction.
			if (encoding.Period2 == null)
				amount = CalculateAmountForOnePeriod(numberOfDays, encoding.Period1, reiterations);
			else
				amount = CalculateAmountForTwoPeriods(numberOfDays, encoding.Period1, encoding.Period2, reiterations);
			
			// The whole dose-unit amount is converted to the requested prescription unit, and a
			// null from the converter is returned as it is.
			return converterDa2Pq.Convert(amount, form, doseUnit, prescriptionUnit);
		}

		/// <summary>
		/// Package-based variant. It computes the per-dispensing amount in the package's unit and
		/// turns it into a whole number of packages. Example: a target 27 days after the start
		/// gives 28 days; with code "10" and 1 repeat that is ceil(28 * 1 / (1 * 2)) = 14 per
		/// dispensing. If the converter returns 14 and a package holds 7, the result is 2 packages.
		/// </summary>
		public int? CalculateAmountToPrescribe(DateTime treatmentStartDate, DateTime toLastUntil, CodedValue kortDose, IList<Pakningsinfo> pakningsinfos,
		                                       int reiterations, CodedValue galenicForm, CodedValue doseUnit) {
			// This check runs before anything else, so with zero or several package descriptions
			// neither the code lookup nor the converter runs, and an unknown code does not throw.
			if (pakningsinfos.Count != 1)
				return null;

			// The first package's unit is the target unit, so the converted amount is in the same
			// unit that GetNumberOfPackagesForAmount divides by.
			var prescriptionUnit = pakningsinfos[0].EnhetPakning.V;
			var amount = CalculateAmountToPrescribe(treatmentStartDate, toLastUntil, kortDose, galenicForm, doseUnit, reiterations, prescriptionUnit);
			// A null conversion gives null instead of a package count.
			return amount.HasValue ? GetNumberOfPackagesForAmount(pakningsinfos, amount.Value) : null;
		}

	}
}
