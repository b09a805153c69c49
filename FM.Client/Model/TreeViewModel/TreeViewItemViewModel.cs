/*
 * Base view model for lazily loaded tree items whose colours and font are bound in WPF. A node
 * created with lazyLoadChildren holds a single shared placeholder child so that the tree shows an
 * expander. The first time IsExpanded is set, the placeholder is removed and LoadChildren lets a
 * subclass fill Children. Expanding a node also expands all of its ancestors. Both kinds of
 * selection recompute Background, Foreground and FontWeight through SetFont, and each property
 * raises PropertyChanged only when its value actually changes.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace FM.Client.Model.TreeViewModel
{
    /// <summary>
    /// A tree view model that can be used to represent or data in a tree view control.
    /// </summary>
    public class TreeViewItemViewModel : INotifyPropertyChanged
    {
        private static readonly SolidColorBrush DefaultBackground = SystemColors.WindowBrush;
        private static readonly SolidColorBrush DefaultForeground = SystemColors.WindowTextBrush;
        private static readonly FontWeight DefaultFontWeight = FontWeights.Normal;
        /// <summary>
        /// One placeholder instance is shared by every node; it is built with the private
        /// constructor, so it has no children, no parent and no font set.
        /// </summary>
        private static readonly TreeViewItemViewModel DummyChild = new TreeViewItemViewModel();

        private readonly ObservableCollection<TreeViewItemViewModel> children;
        private readonly TreeViewItemViewModel parent;
        private readonly bool isSelectableForPrescribing;

        private bool isExpanded;
        private bool isSelected;
        private bool isSelectedForPrescribing;
        private Brush background;
        private Brush foreground;
        private FontWeight fontWeight;

        protected TreeViewItemViewModel(TreeViewItemViewModel parent, bool lazyLoadChildren, bool isSelectableForPrescribing)
        {
            this.parent = parent;
            this.isSelectableForPrescribing = isSelectableForPrescribing;

            children = new ObservableCollection<TreeViewItemViewModel>();
            if (lazyLoadChildren)
            {
                this.children.Add(DummyChild);
            }

            // Runs last, so that a new node starts with the unselected look: default background,
            // and grey text if it cannot be selected for prescribing.
            SetFont();
        }

        /// <summary>
        /// Used only to build DummyChild; this leaves the children collection null.
        /// </summary>
        private TreeViewItemViewModel()
        {
        }

        public ObservableCollection<TreeViewItemViewModel> Children
        {
            get { return children; }
        }

        public bool HasDummyChild
        {
            // True only while the placeholder is the sole child; once it is removed this stays
            // false, so children load at most once.
            get { return this.Children.Count == 1 && this.Children[0] == DummyChild; }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            // The lazy load below runs on any set while the placeholder is present, including a
            // set to false. Setting true on a child sets true on each ancestor in turn.
            set
            {
                if (value != this.isExpanded)
                {
                    this.isExpanded = value;
                    this.OnPropertyChanged("IsExpanded");
                }

                // Expand all the way up to the root.
                if (this.isExpanded && this.parent != null)
                    this.parent.IsExpanded = true;

                // Lazy load the child items, if necessary.
                if (this.HasDummyChild)
                {
                    // Removing the placeholder first makes HasDummyChild false before LoadChildren
                    // runs, so the load is not triggered again.
                    this.Children.Remove(DummyChild);
                    this.LoadChildren();
                }
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (value != this.isSelected)
                {
                    this.isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                    SetFont();
                }
            }
        }

        public bool IsSelectedForPrescribing
        {
            get { return isSelectedForPrescribing; }
            set
            {
                // Clearing the flag is always allowed; only setting it on a node created as not
                // selectable throws.
                if (!isSelectableForPrescribing && value)
                {
                    throw new System.ArgumentException("Cannot select this node for prescribing", "value");
                }

                if (value != this.isSelectedForPrescribing)
                {
                    this.isSelectedForPrescribing = value;
                    this.OnPropertyChanged("IsSelectedForPrescribing");
                    SetFont();
                }
            }
        }

        // Solution for proper databinding to look good with their default selection colours
        public Brush Background
        {
            get { return background; }
            set
            {
                // Brushes are compared by reference, so a different brush instance with the same
                // colour still raises a change.
                if (value != this.background)
                {
                    this.background = value;
                    this.OnPropertyChanged("Background");
                }
            }
        }

        public Brush Foreground
        {
            get { return foreground; }
            set
            {
                if (value != this.foreground)
                {
                    this.foreground = value;
                    this.OnPropertyChanged("Foreground");
                }
            }
        }

        public FontWeight FontWeight
        {
            get { return fontWeight; }
            set
            {
                if (value != fontWeight)
                {
                    fontWeight = value;
                    OnPropertyChanged("FontWeight");
                }
            }
        }

        /// <summary>
        /// Invoked when the child items need to be loaded on demand.
        /// Subclasses can override this to populate the Children collection.
        /// </summary>
        protected virtual void LoadChildren()
        {
        }

        /// <summary>
        /// The parent of this view model, or null if it's a root.
        /// </summary>
        public TreeViewItemViewModel Parent
        {
            get { return this.parent; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Selected nodes use the highlight background when selectable and the inactive caption
        /// background when not, and turn bold if also selected for prescribing. An unselected node
        /// chosen for prescribing uses the hot-track background in bold. Any other node gets
        /// default colours, with grey text when it is not selectable.
        /// </summary>
        private void SetFont()
        {
            if (IsSelected)
            {
                Background = isSelectableForPrescribing
                                 ? SystemColors.HighlightBrush
                                 : SystemColors.InactiveCaptionBrush;
                Foreground = SystemColors.HighlightTextBrush;
                FontWeight = IsSelectedForPrescribing ? FontWeights.Bold : FontWeights.Normal;
            }
            else
            {
                if (IsSelectedForPrescribing)
                {
                    Background = SystemColors.HotTrackBrush;
                    Foreground = SystemColors.HighlightTextBrush;
                    FontWeight = FontWeights.Bold;
                }
                else
                {
                    Background = DefaultBackground;
                    Foreground = isSelectableForPrescribing ? DefaultForeground : SystemColors.GrayTextBrush;
                    FontWeight = DefaultFontWeight;
                }
            }
        }
    }
}
