/*
 * A WPF list entry whose caption, completed flag, selection flag and index live in registered
 * dependency properties, so bindings and styles can observe their changes. The CLR properties only
 * wrap GetValue and SetValue. Index comes from the constructor and has a private setter, while the
 * other three can be changed by anyone.
 */
using System.Windows;

namespace FM.Client.ViewModel
{
    public class ConfigListItem : DependencyObject
    {
        public ConfigListItem(int index)
        {
            Index = index;
        }

        /// <summary>
        /// Each property is registered once for the type. The defaults are a null caption, false
        /// for both flags and 0 for the index, which the constructor then overwrites.
        /// </summary>
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(
            "Caption", typeof(string), typeof(ConfigListItem), new PropertyMetadata(null));

        public static readonly DependencyProperty CompletedProperty = DependencyProperty.Register(
            "Completed", typeof(bool), typeof(ConfigListItem), new PropertyMetadata(false));

        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
            "IsSelected", typeof(bool), typeof(ConfigListItem), new PropertyMetadata(false));

        public static readonly DependencyProperty IndexProperty = DependencyProperty.Register(
            "Index", typeof(int), typeof(ConfigListItem), new PropertyMetadata(0));

        public string Caption
        {
            get
            {
                return (string)GetValue(CaptionProperty);
            }
            set
            {
                SetValue(CaptionProperty, value);
            }
        }

        public bool Completed
        {
            get
            {
                return (bool) GetValue(CompletedProperty);
            }
            set
            {
                SetValue(CompletedProperty, value);
            }
        }

        public bool IsSelected
        {
            get
            {
                return (bool) GetValue(IsSelectedProperty);
            }
            set
            {
                SetValue(IsSelectedProperty, value);
            }
        }

        public int Index
        {
            get
            {
                return (int) GetValue(IndexProperty);
            }
            // Private, so callers can't move the item through the property. The public
            // IndexProperty field still lets a caller call SetValue directly on the
            // DependencyObject.
            private set
            {
                SetValue(IndexProperty, value);
            }
        }
    }
}
