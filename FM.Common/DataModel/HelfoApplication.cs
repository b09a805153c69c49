/*
 * A Helfo application is modelled as its request data plus a list of versioned replies, and the
 * effective RefHjemmel and RefKode are resolved against the date from an IClock. Only the reply
 * with the highest Version is considered. It counts as active when it has no ValidUntil or when
 * ValidUntil is not before clock.Today. A non-null value on the active reply overrides the value
 * on ApplicationInfo, and otherwise the application's own value is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;

namespace FM.Common.DataModel
{
	[DataContract]
	public class HelfoApplication
	{
		[DataMember]
		public ApplicationInfo ApplicationInfo { get; set; }

		[DataMember]
		public IList<Reply> Reply { get; set; }

		public HelfoApplication()
		{
			Reply = new List<Reply>();
		}

		/// <summary>
		/// ApplicationInfo must be set, because it is read before any reply is checked. A reply
		/// overrides the application's value only when it is active and its own RefHjemmel is
		/// non-null.
		/// </summary>
		public CodedValue GetRefHjemmel(IClock clock)
		{
			var result = ApplicationInfo.RefHjemmel;

			var activeReply = GetActiveReply(clock);

			if (activeReply != null && activeReply.RefHjemmel != null)
			{
				result = activeReply.RefHjemmel;
			}

			return result;
		}

		/// <summary>
		/// Same resolution as GetRefHjemmel but for RefKode, so both codes can come from different
		/// sources when the active reply sets only one of them.
		/// </summary>
		public CodedValue GetRefKode(IClock clock)
		{
			var result = ApplicationInfo.RefKode;

			var activeReply = GetActiveReply(clock);

			if (activeReply != null && activeReply.RefKode != null)
			{
				result = activeReply.RefKode;
			}

			return result;
		}

		/// <summary>
		/// An expired latest reply gives null even when an older reply is still valid, because
		/// older versions are never considered. The ValidUntil date itself still counts as valid.
		/// </summary>
		public Reply GetActiveReply(IClock clock)
		{
			Reply result = null;

			var mostRecentReply = GetMostRecentReply();

			if (mostRecentReply != null)
			{
				if (mostRecentReply.ValidUntil == null || mostRecentReply.ValidUntil >= clock.Today)
				{
					result = mostRecentReply;
				}
			}

			return result;
		}

		public Reply GetMostRecentReply()
		{
			// An empty list gives null. When two replies share the highest Version, the stable
			// ordering returns the one that comes first in the list.
			return (from reply in Reply orderby reply.Version descending select reply).FirstOrDefault();
		}
	}
	[DataContract]
	public class ApplicationInfo
	{
		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public Guid ApplicationItemId { get; set; }

		[DataMember]
		public string RequestingDoctorHprId { get; set; }

		[DataMember]
		public string ApplicantName { get; set; }

		[DataMember]
		public bool IsManualApplication { get; set; }

		[DataMember]
		public DateTime? Sent { get; set; }

		[DataMember]
		public string ProductGroupId { get; set; }

		[DataMember]
		public string BrandNameId { get; set; }

		[DataMember]
		public CodedValue RefHjemmel { get; set; }

		[DataMember]
		public CodedValue RefKode { get; set; }

		[DataMember]
		public Guid? FreeTextMedicationId { get; set; }

		[DataMember]
		public Guid? PreparationId { get; set; }

		[DataMember]
		public bool? IsFailed { get; set; }

		[DataMember]
		public string AtcCode { get; set; }

		[DataMember]
		public bool IsOpioidApplication  { get; set; }

		[DataMember]
		public XElement LegemiddelMerkevare { get; set; }

	}
	[DataContract]
	public class Reply
	{
		[DataMember]
		public Guid ReplyId { get; set; }

		[DataMember]
		public int Version { get; set; }

		[DataMember]
		public DateTime? DecisionDate { get; set; }

		[DataMember]
		public CodedString Answer { get; set; }

		[DataMember]
		public string Justification { get; set; }

		[DataMember]
		public DateTime? ValidUntil { get; set; }

		[DataMember]
		public CodedValue RefKode { get; set; }

		[DataMember]
		public CodedValue RefHjemmel { get; set; }
	}
}
