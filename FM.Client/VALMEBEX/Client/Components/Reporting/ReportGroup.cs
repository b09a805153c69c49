/*
 * ReportGroup is a ReportSection that splits its source into groups with a CollectionViewSource
 * and runs its Body over one group at a time. Headers and page templates come from ReportSection;
 * this class gives the header the current group's items and, once a group's last page fits with
 * its footer, advances GroupIndex and re-initializes Body with the next group. IsEof reports the
 * end only after every group is done.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace VALMEBEX.Client.Components.Reporting
{
    public class ReportGroup : ReportSection
    {
        public ObservableCollection<GroupDescription> GroupDescriptions
        {
            get { return (ObservableCollection<GroupDescription>)GetValue(GroupDescriptionsProperty); }
            set { SetValue(GroupDescriptionsProperty, value); }
        }
        
        public static DependencyProperty GroupDescriptionsProperty = DependencyProperty.Register("GroupDescriptions", typeof(ObservableCollection<GroupDescription>), typeof(ReportGroup), new PropertyMetadata());


        /// <summary>
        /// Index into SourceView.Groups of the group being laid out; advanced in
        /// CurrentItemSourceReachesEnd.
        /// </summary>
        internal int GroupIndex;

        /// <summary>
        /// Only the getter is overridden: reads compare GroupIndex with the group count, while
        /// assignments still go through ReportSection's setter to Body.
        /// </summary>
        internal override bool IsEof
        {
            get
            {
                return GroupIndex >= SourceView.Groups.Count;
            }
        }

        public ReportGroup()
        {
            GroupDescriptions = new ObservableCollection<GroupDescription>();
        }


        protected ListCollectionView SourceView;
        public override void Initialize(object mainSource, object pDataContext)
        {
            parentDataContext = pDataContext;

            // Each GroupDescription is copied onto a new view source, so the report's own
            // GroupDescriptions collection is left as it is.
            var groupedViewSource = new CollectionViewSource { Source = mainSource };

            if (GroupDescriptions != null)
            {
                foreach (var grouping in GroupDescriptions)
                {
                    groupedViewSource.GroupDescriptions.Add(grouping);
                }
            }

            // Assigning IsEof here sets Body's flag; GroupIndex and the page counter restart so
            // the first page shows the section Header.
            IsEof = false;
            this.GroupIndex = 0;
            this.currentPage = 0;

            SourceView = groupedViewSource.View as ListCollectionView;

            // With no group descriptions, Groups is null and the whole source goes to the body as
            // one list.
            if (SourceView.Groups != null && SourceView.Groups.Count > 0)
            {
                var firstGroup = SourceView.Groups[GroupIndex] as CollectionViewGroup;
                this.Body.Initialize(firstGroup.Items, pDataContext);
            }
            else
            {
                this.Body.Initialize(mainSource, pDataContext);
            }
        }

        protected override object GetCurrentItemsSource()
        {
            var currentGroup = SourceView.Groups[GroupIndex] as CollectionViewGroup;
            return currentGroup.Items;
        }

        protected override bool CurrentItemSourceReachesEnd(FrameworkElement body, out FrameworkElement footer, ReportDataContext headerFooterContent, double pageHeight)
        {
            var tmpGroup = SourceView.Groups[GroupIndex] as CollectionViewGroup;
            headerFooterContent.IsLastPage = true;

            // If body plus footer reach the page height, the whole section is asked to shrink by
            // the footer height before the fit test below.
            if (Footer != null && body.ActualHeight + body.Margin.Top + body.Margin.Bottom + FooterSize.Height >= pageHeight)
            {
                this.ShrinkControl(FooterSize.Height);
            }

            // Fits: the group is finished, so page counting and ItemIndex restart and Body is
            // pointed at the next group's items if any remain.
            if (body.ActualHeight + FooterSize.Height <= pageHeight)
            {
                this.currentPage = 0;
                GroupIndex++;
                ItemIndex = 0;

                if (GroupIndex < SourceView.Groups.Count)
                {
                    var nextGroup = SourceView.Groups[GroupIndex] as CollectionViewGroup;
                    this.Body.Initialize(nextGroup.Items, parentDataContext);
                }

                if (Footer != null)
                {
                    var selfFooter = new ContentControl { ContentTemplate = Footer, Height = FooterSize.Height };
                    pageHeight -= HeaderSize.Height;
                    selfFooter.Content = headerFooterContent;
                    footer = selfFooter;
                }
                else
                {
                    footer = null;
                }

                return true;
            }
            
            // Does not fit: one item goes back to Body's source for a continuation page of the
            // same group, and false keeps the footer off this page.
            Body.ShrinkData();
            this.currentPage++;
            footer = null;

            return false;
        }
    }
}
