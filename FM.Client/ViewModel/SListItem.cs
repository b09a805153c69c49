/*
 * Wraps application list entries for display. The base ListItem exposes the entry's name and its
 * status time as a short date. The two subclasses cast the wrapped entry to their own entry type
 * to read its id and status fields, and their constructors only accept that type, so the casts
 * hold. ListItemWithHeader groups one item with a header and a list of strings.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.Framework.I18N;
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
    public class ListItemWithHeader
    {
        public ListItem Value { get; set; }

        public string Header { get; set; }

        public List<string> Items { get; set; }
    }

    public abstract class ListItem
    {
        public abstract Guid Id { get; }
        public ApplicationListItem ApplicationListItem { get; private set; }

        public string Name { get { return ApplicationListItem.Name; } }
        public string FormattedDate { get { return I18NProperties.Instance.ShortDate(ApplicationListItem.StatusTime); } }

        protected ListItem(ApplicationListItem applicationListItem)
        {
            ApplicationListItem = applicationListItem;
        }
    }

    public class HelfoListItem : ListItem
    {
        public string StatusText
        {
            get
            {
                var val = ((HelfoApplicationListItem) ApplicationListItem);
                // Priority order: a coded status shows its DN. Without one, a draft shows the
                // draft text, a non-draft with IsFailed true shows the failed decision's DN, and a
                // non-draft with IsFailed false or null shows the sent text.
                var statusT = ApplicationListItem.Status != null ? ApplicationListItem.Status.DN :
                    (!val.IsDraft ? val.IsFailed ?? false ? CodingSystems.ReimbursementDecision.Failed.DN : I18NProperties.Instance.S10StatusSent : I18NProperties.Instance.S10StatusDraft);

                // When a valid-until date exists, the status text, the localized "until" word and
                // the short date are joined by single spaces. Otherwise the result is the status
                // text alone.
                return val.StatusValidUntil != null ? string.Format("{0} {1} {2}", statusT, I18NProperties.Instance.S10Until, I18NProperties.Instance.ShortDate(val.StatusValidUntil.Value)) : statusT;
            }
        }

        public override Guid Id { get { return ((HelfoApplicationListItem) ApplicationListItem).HelfoApplicationId; } }

        public bool IsManual { get { return ((HelfoApplicationListItem) ApplicationListItem).IsManual; } }

        public bool HasReply { get { return ((HelfoApplicationListItem)ApplicationListItem).HasReply; } }

        public FM.Common.DataModel.CodedValue RefHjemmel { get { return ((HelfoApplicationListItem) ApplicationListItem).RefHjemmel; } }

        public FM.Common.DataModel.CodedValue RefKode { get { return ((HelfoApplicationListItem) ApplicationListItem).RefKode; } }

        /// <summary>
        /// The cast to ManualHelfoApplicationListItem runs only when IsManual is true; any other
        /// entry returns an empty string.
        /// </summary>
        public string ApplicantName { get { return IsManual ? ((ManualHelfoApplicationListItem) ApplicationListItem).ApplicantName : String.Empty; } }

        public bool IsDraft { get { return ((HelfoApplicationListItem) ApplicationListItem).IsDraft; } }

        public string Justification { get { return IsManual ? ((ManualHelfoApplicationListItem)ApplicationListItem).Justification : String.Empty; } }

        public HelfoListItem(HelfoApplicationListItem applicationListItem) : base(applicationListItem)
        { }
    }

    public class SlvListItem : ListItem
    {
        public override Guid Id { get { return ((SlvApplicationListItem) ApplicationListItem).PrescriptionId; } }

        /// <summary>
        /// Without a coded status, the entry is shown with the sent text.
        /// </summary>
        public string StatusText { get { return ApplicationListItem.Status == null ? I18NProperties.Instance.S10StatusSent : ApplicationListItem.Status.DN; } }

        public FM.Common.DataModel.CodedString Status { get { return ApplicationListItem.Status; } }

        public SlvListItem(SlvApplicationListItem applicationListItem) : base(applicationListItem)
        {}
    }
}
