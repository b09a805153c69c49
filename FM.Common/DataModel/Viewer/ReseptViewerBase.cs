/*
 * Base for prescription viewers that wraps a required VibItem, caches its Prescription, and
 * exposes read-only views of message, lock, prescriber and delivery data. Most members forward to
 * the VibItem. The date properties fall back to DateTime.MinValue when there is no prescription.
 * GetHprIdOfHcProfessional looks for the prescriber identifier in two sources, one after the
 * other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Forskrivning;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel.Viewer
{
    public abstract class ReseptViewerBase
	{
		#region Properties

        protected readonly VibItem vibItem;

        /// <summary>
        /// This is set from vibItem.Prescription in the constructor and may be null, which the date
        /// properties handle with the MinValue fallback.
        /// </summary>
        protected Resept resept;
        
        public virtual DateTime GenDate { get { return vibItem.OutgoingMsgHead.MsgInfo.GenDate; } }

        public bool IsLocked { get { return vibItem.PrescriptionProperties.IsLocked; } }

        public DateTime PrescriptionExpires
        {
            get { return resept?.Utloper ?? DateTime.MinValue; }
        }

        public DateTime PrescriptionIssueDate
        {
            get { return resept?.Forskrivningsdato ?? DateTime.MinValue; }
        }

        public VibItem VibItem { get { return vibItem; } }

        #endregion

        protected ReseptViewerBase(VibItem vibItem)
        {
            // The null check has to run before vibItem.Prescription is read a few lines below.
            if (vibItem != null)
                this.vibItem = vibItem;
            else
                throw new ArgumentNullException(nameof(vibItem), @"Cannot pass null to constructor of ReseptViewerBase");
            resept = vibItem.Prescription;
        }

		public string GetHprIdOfHcProfessional()
		{
			// A stored prescriber id with any non-whitespace text wins, and the message header is
			// only consulted otherwise.
			if (!string.IsNullOrWhiteSpace(VibItem.PrescriptionProperties.M8PrescriberHprId))
			{
				return VibItem.PrescriptionProperties.M8PrescriberHprId;
			}

			// Get HPR from MsgHead
			string hprId = null;
			var msgHead = VibItem.M1ConvertedClone;
			if (msgHead?.MsgInfo.Sender?.Organisation?.HealthcareProfessional != null)
			{
				var r = msgHead.MsgInfo.Sender.Organisation.HealthcareProfessional.Idents.Where(ident => ident.TypeId == CodingSystems.Identity.Hpr).ToList();
				// Only an unambiguous match is used: exactly one ident of the Hpr type gives its
				// Id, while none, or two or more, give null.
				hprId = r.Count() == 1 ? r.First().Id : null;
			}

			return hprId;
		}

		public static string MinimizeRefusjonsHjemmel(CodedValue refusjonsHjemmel)
		{
			string s = string.Empty;
			if (refusjonsHjemmel != null && !string.IsNullOrEmpty(refusjonsHjemmel.DN))
			{
				// Find the part of DN that is relevant for this viewer.
				string[] parts = refusjonsHjemmel.DN.Split(' ');

				// Only a DN of exactly two space-separated parts is shortened, to its second part:
				// "A B" gives "B", while "A B C" or "AB" is returned whole. A null value or an
				// empty DN gives an empty string.
				s = parts.Length == 2 ? parts[1] : refusjonsHjemmel.DN;
			}

			return s;
		}

		public string InstitutedByName
		{
			get { return vibItem.InstitutedByName; }
		}

		public string InstitutedByHprId
		{
			get { return vibItem.InstitutedByHprId; }
		}

		public bool IsMerged
		{
			get { return VibItem.IsMerged; }
		}

		public bool IsEpjMerged
		{
			get { return VibItem.IsEpjMerged; }
		}

		public CodedString ItemSource
		{
			get { return VibItem.ItemSource; }
		}

		public string PrescriberName(bool showLastNameFirst)
		{
			return VibItem.PrescriberName(showLastNameFirst);
		}
		
		public IList<DeliveryDetail> DeliveryDetails
        {
            get { return VibItem.DeliveryInfo.GetDeliveryDetails(); }
        }
    }
}
