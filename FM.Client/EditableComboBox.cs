/*
 * Lets XAML or code set a maximum text length and a character casing on a combo box, and copies
 * each value onto the TextBox named PART_EditableTextBox inside the combo box's applied template.
 * Each attached property has a change callback that builds a small action. The action walks from
 * the combo box to its first visual child, looks up that named part and sets the matching TextBox
 * property. The action is queued on the dispatcher, either at once or after the Loaded event,
 * because the template's visual children only exist after the template has been applied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MethodInvoker = System.Windows.Forms.MethodInvoker;

namespace FM.Client
{
    /// <summary>
    ///     These attached properties allow to set
    ///     the attributes of the edit part in a combo box
    ///     either in XAML or imperatively.
    /// </summary>
    public class EditableComboBox
    {
        /// <summary>
        /// The callback runs on every change of the value, whether it is set from XAML or through
        /// SetMaxLength.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.RegisterAttached(
                "MaxLength",
                typeof(int),
                typeof(ComboBox),
                new PropertyMetadata(
                    (obj, e) => OnMaxLengthChanged(obj, e)
                )
            );

        public static int GetMaxLength(DependencyObject obj)
        {
            return (int)obj.GetValue(MaxLengthProperty);
        }

        public static void SetMaxLength(DependencyObject obj, int value)
        {
            obj.SetValue(MaxLengthProperty, value);
        }

        private static void OnMaxLengthChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // On any element that is not a ComboBox the value is still stored, but it has no
            // effect.
            ComboBox comboBox = obj as ComboBox;
            if (comboBox == null)
            {
                return;
            }

            MethodInvoker applyMaxLength = () =>
            {
                // A combo box whose template has not been applied yet has no visual children, so
                // there is nothing to search.
                if (VisualTreeHelper.GetChildrenCount(comboBox) <= 0)
                {
                    return;
                }

                // The first visual child is taken as the template root, and FindName on it
                // searches the names declared in that template.
                FrameworkElement comboBoxTemplate = VisualTreeHelper.GetChild(comboBox, 0) as FrameworkElement;
                if (comboBoxTemplate == null)
                {
                    return;
                }

                TextBox editableTextBox = comboBoxTemplate.FindName("PART_EditableTextBox") as TextBox;
                if (editableTextBox != null)
                {
                    // The closure captures e, so the value applied is the one from this change
                    // even when the action runs later.
                    editableTextBox.SetValue(
                        TextBox.MaxLengthProperty,
                        e.NewValue
                    );
                }
            };
            // Applying the value is deferred because, before loading, the template and its text
            // box may not exist yet.
            RunWhenLoaded(comboBox, applyMaxLength);
        }

        /// <summary>
        /// This mirrors MaxLength but carries a CharacterCasing value, which is copied onto
        /// TextBox.CharacterCasing.
        /// </summary>
        public static readonly DependencyProperty CharacterCasingProperty =
            DependencyProperty.RegisterAttached(
                "CharacterCasing",
                typeof(CharacterCasing),
                typeof(ComboBox),
                new PropertyMetadata(
                    (obj, e) => OnCharacterCasingChanged(obj, e)
                )
            );

        public static int GetCharacterCasing(DependencyObject obj)
        {
            return (int)obj.GetValue(CharacterCasingProperty);
        }

        public static void SetCharacterCasing(DependencyObject obj, CharacterCasing value)
        {
            obj.SetValue(CharacterCasingProperty, value);
        }

        private static void OnCharacterCasingChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            ComboBox comboBox = obj as ComboBox;
            if (comboBox == null)
            {
                return;
            }

            MethodInvoker applyCharacterCasing = () =>
            {
                // This uses the same template walk as the MaxLength action, so the same early
                // exits apply when there are no children or no template root.
                if (VisualTreeHelper.GetChildrenCount(comboBox) <= 0)
                {
                    return;
                }

                FrameworkElement comboBoxTemplate = VisualTreeHelper.GetChild(comboBox, 0) as FrameworkElement;
                if (comboBoxTemplate == null)
                {
                    return;
                }
                TextBox editableTextBox = comboBoxTemplate.FindName("PART_EditableTextBox") as TextBox;
                if (editableTextBox != null)
                {
                    editableTextBox.SetValue(
                        TextBox.CharacterCasingProperty,
                        e.NewValue
                    );
                }
            };
            RunWhenLoaded(comboBox, applyCharacterCasing);
        }

        /// <summary>
        /// Runs the action through the dispatcher now if the combo box has already loaded, else
        /// once it loads.
        /// </summary>
        private static void RunWhenLoaded(ComboBox comboBox, MethodInvoker action)
        {
            if (comboBox.IsLoaded)
            {
                comboBox.Dispatcher.BeginInvoke(action);
            }
            else
            {
                comboBox.Loaded += (sender, eArgs) => comboBox.Dispatcher.BeginInvoke(action);
            }
        }
    }
}
