/*
 * Defines the entries of a dose combo box, all deriving from one abstract base that gives each a
 * GroupName for grouping and a KortdoseAndDoseUnit. A blank-line entry has an empty group and a
 * new empty item, and a button entry is grouped as "Link". Real dose entries choose their group
 * from the item's data.
 */
using FM.Common.ClientServerApi;
namespace FM.Client.ViewModel.HelperClasses.S15
{
    using FM.Common.ClientServerApi;
    using Framework;

    public class S15KortdoseBlankLine : S15KortdoseComboboxItem
    {
        public S15KortdoseBlankLine()
        {
            // A fresh empty KortdoseAndDoseUnit means a blank line never has a null Item.
            this.Item = new KortdoseAndDoseUnit();
        }

        public override KortdoseAndDoseUnit Item { get; set; }

        public override string GroupName
        {
            get { return string.Empty; }
        }
    }

    public class S15KortdoseButton : S15KortdoseComboboxItem
    {
        public FM.Common.Framework.I18N.I18NProperties I18N
        {
			get { return FM.Common.Framework.I18N.I18NProperties.Instance; }
        }

        public override string GroupName
        {
            get { return "Link"; }
        }

        public override KortdoseAndDoseUnit Item { get; set; }
    }

    public abstract class S15KortdoseComboboxItem : ViewModelBase<S15KortdoseComboboxItem>
    {
        public abstract string GroupName { get; }
        public abstract KortdoseAndDoseUnit Item { get; set; }

	    /// <summary>
	    /// Base defaults: entries are not outdated and are linked to medication unless a subclass
	    /// says otherwise.
	    /// </summary>
	    public virtual bool IsOutdated
	    {
		    get { return false; }
	    }

		public virtual bool IsLinkedToMedication
		{
			get { return true; }
		}
    }
    public class S15KortdoseItem : S15KortdoseComboboxItem
    {
        public FM.Client.ViewModel.I18NProperties I18N
        {
            get { return FM.Client.ViewModel.I18NProperties.Instance; }
        }

        public bool IsOutdated { get; set; }
		public bool IsLinkedToMedication { get; set; }
        public override KortdoseAndDoseUnit Item { get; set; }

        /// <summary>
        /// Item is read by GroupName, so passing null makes that getter throw.
        /// </summary>
        public S15KortdoseItem(KortdoseAndDoseUnit item)
        {
            this.Item = item;
        }

        public override string GroupName
        {
            get
            {
				// The FEST link takes priority. For example, an item with IsLinkFromFest false and
				// Kortdose "2x1" is grouped as local, while one with only whitespace in Kortdose
				// gets an empty group.
				return Item.IsLinkFromFest ? I18N.S15KortdoseFromFest :
					!string.IsNullOrWhiteSpace(Item.Kortdose) ? I18N.S15KortdoseLocal : string.Empty;
            }
        }
    }
}
