namespace FM.Common.DataModel
{
	/// <summary>
	/// The numeric values are written out as text, as the summaries show, so existing members must
	/// keep their numbers.
	/// </summary>
	public enum M95PeriodType
	{
		/// <summary>
		/// "0"
		/// </summary>
		Day = 0,

		/// <summary>
		/// "1"
		/// </summary>
		Week = 1,

		/// <summary>
		/// "2"
		/// </summary>
		Month = 2,

		/// <summary>
		/// "3"
		/// </summary>
		Year = 3,
		Days = Day,
		Weeks = Week,
		Months = Month,
		Years = Year
	}
}
