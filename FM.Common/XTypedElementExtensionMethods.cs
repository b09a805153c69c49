/*
 * Cleans values read from XML-typed elements. GetStrippedValue returns a value only when it is
 * complete and otherwise null. GetStrippedFixedValue and the Ident overload first try to repair an
 * incomplete code by looking up its V in a list of known codes. Null inputs count as not invalid
 * and pass through as null. The file also converts between DateTime and TS date text in yyyy-MM-dd
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Stds;
using TS = FM.Common.DataModel.Stds.TS;

namespace FM.Common
{
	public static class XTypedElementExtensionMethods
	{
		/// <summary>
		/// Each IsPresentButInvalidOrEmpty overload is false for null and true when a required part
		/// is blank. Ident needs an Id and a complete TypeId, CV needs V, DN and S, CS needs V and
		/// DN, and PQ needs U.
		/// </summary>
		private static bool IsPresentButInvalidOrEmpty(Ident ident)
			=> ident != null && (string.IsNullOrWhiteSpace(ident.Id) || IsPresentButInvalidOrEmpty(ident.TypeId));

		private static bool IsPresentButInvalidOrEmpty(CV cv)
			=> cv != null && (string.IsNullOrWhiteSpace(cv.V) || string.IsNullOrWhiteSpace(cv.DN) || string.IsNullOrWhiteSpace(cv.S));

		private static bool IsPresentButInvalidOrEmpty(IPhysicalQuantity pq)
			=> pq != null && string.IsNullOrWhiteSpace(pq.U);

		private static bool IsPresentButInvalidOrEmpty(CS cs)
			=> cs != null && (string.IsNullOrWhiteSpace(cs.V) || string.IsNullOrWhiteSpace(cs.DN));

		public static string GetStrippedValue(this XTypedElement element, string value)
			=> !string.IsNullOrWhiteSpace(value) ? value : null;

		public static CV GetStrippedValue(this XTypedElement element, CV cv)
			=> !IsPresentButInvalidOrEmpty(cv) ? cv : null;

		public static CV GetStrippedFixedValue(this XTypedElement element, CV cv, IList<CodedValue> all)
			=> !IsPresentButInvalidOrEmpty(cv) ? cv : TryAutoCorrect(cv, all);

		/// <summary>
		/// Returns the first known entry whose V equals cv.V exactly, converted to CV, so a code
		/// with a correct V but a missing DN or S gets the list's full entry. A blank V, or a null
		/// or empty list, gives null.
		/// </summary>
		private static CV TryAutoCorrect(CV cv, IList<CodedValue> all) => (cv != null && !string.IsNullOrWhiteSpace(cv.V) && all != null && all.Any())
			? (CV)all.FirstOrDefault(y => y.V == cv.V)
			: null;

		private static Ident TryAutoCorrect(Ident ident)
		{
			// Only a TypeId with some DN or V is repaired; otherwise the ident is returned as it
			// came. An ident with a blank Id is therefore returned, not cleared to null, by this
			// path.
			if (!string.IsNullOrWhiteSpace(ident?.TypeId?.DN) || !string.IsNullOrWhiteSpace(ident?.TypeId?.V))
			{
				ident.TypeId = IsPresentButInvalidOrEmpty(ident.TypeId)
					? TryAutoCorrect(ident.TypeId, DataModel.CodingSystems.Identity.AllIdentities)
					: ident.TypeId;
			}
			return ident;
		}

		public static Ident GetStrippedValue(this XTypedElement element, Ident ident)
			=> !IsPresentButInvalidOrEmpty(ident) ? ident : TryAutoCorrect(ident);

		public static CS GetStrippedValue(this XTypedElement element, CS cs)
			=> !IsPresentButInvalidOrEmpty(cs) ? cs : null;

		public static CS GetStrippedFixedValue(this XTypedElement element, CS cs, IList<CodedString> all)
			=> !IsPresentButInvalidOrEmpty(cs) ? cs : TryAutoCorrect(cs, all);

		public static CS GetStrippedFixedValue(this XTypedElement element, CS cs, IList<DataModel.MsgHead.V2006_05_24.CS> all)
			=> !IsPresentButInvalidOrEmpty(cs) ? cs : TryAutoCorrect(cs, all);

		private static CS TryAutoCorrect(CS cs, IList<CodedString> all) => (cs != null && !string.IsNullOrWhiteSpace(cs.V) && all != null && all.Any())
			? (CS)all.FirstOrDefault(y => y.V == cs.V)
			: null;

		private static CS TryAutoCorrect(CS cs, IList<DataModel.MsgHead.V2006_05_24.CS> all) => (cs != null && !string.IsNullOrWhiteSpace(cs.V) && all != null && all.Any())
			? (CS)all.FirstOrDefault(y => y.V == cs.V)
			: null;

		public static PQ GetStrippedValue(this XTypedElement element, PQ pq)
			=> !IsPresentButInvalidOrEmpty(pq) ? pq : null;

		public static TS ToTs(this DateTime time) => new TS { V = time.ToString("yyyy'-'MM'-'dd") };

		public static TS ToTs(this DateTime? time) => !time.HasValue ? null : time.Value.ToTs();

		public static DateTime? ToDateTime(this TS dateTime)
		{
			if (dateTime == null || string.IsNullOrEmpty(dateTime.V))
			{
				return null;
			}

			// Plain dates are tried first; the "s" pattern then accepts the sortable
			// yyyy-MM-ddTHH:mm:ss date-and-time form.
			if (DateTime.TryParseExact(dateTime.V, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None,
						out DateTime dateResult))
			{
				return dateResult;
			}
			return DateTime.TryParseExact(dateTime.V, "s", null, System.Globalization.DateTimeStyles.None,
						   out DateTime dateTimeResult)
				? (DateTime?)dateTimeResult
				: null;
		}
	}
}
