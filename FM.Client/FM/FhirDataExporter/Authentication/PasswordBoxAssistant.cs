/*
 * Lets a WPF PasswordBox take part in data binding by mirroring its Password into the attached
 * BoundPassword property and back. Setting BindPassword to true on a box subscribes
 * HandlePasswordChanged, so each edit copies Password into BoundPassword. A change to
 * BoundPassword from the binding source is written into Password only while BindPassword is true.
 * The private UpdatingPassword flag is raised around the copy from the box, so
 * OnBoundPasswordChanged can tell an echo of the user's own typing from an outside change and
 * leave the box alone.
 */
using System.Windows;
using System.Windows.Controls;

namespace FM.FhirDataExporter.Authentication
{
    public static class PasswordBoxAssistant
    {
        public static readonly DependencyProperty BoundPassword =
            DependencyProperty.RegisterAttached("BoundPassword", typeof(string), typeof(PasswordBoxAssistant), 
                new PropertyMetadata(string.Empty, OnBoundPasswordChanged));

        public static readonly DependencyProperty BindPassword = DependencyProperty.RegisterAttached("BindPassword", 
            typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false, OnBindPasswordChanged));

        /// <summary>
        /// Per-box guard flag, private so that only HandlePasswordChanged raises it.
        /// </summary>
        private static readonly DependencyProperty UpdatingPassword =
            DependencyProperty.RegisterAttached("UpdatingPassword", typeof(bool), typeof(PasswordBoxAssistant), 
                new PropertyMetadata(false));

        private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as PasswordBox;
            if (d == null || box == null || !GetBindPassword(d))
            {
                return;
            }

            // Detaching before assigning Password keeps that assignment from raising
            // PasswordChanged and feeding the same value back into BoundPassword; reattaching
            // afterward leaves a single subscription.
            box.PasswordChanged -= HandlePasswordChanged;

            var newPassword = (string) e.NewValue;

            // When the change came from the box itself, writing it back is skipped.
            if (!GetUpdatingPassword(box))
            {
                box.Password = newPassword;
            }

            box.PasswordChanged += HandlePasswordChanged;
        }

        private static void OnBindPasswordChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            var box = dp as PasswordBox;
            if (box == null)
            {
                return;
            }

            // An old value of true removes the handler and a new value of true adds it, so
            // toggling on and off keeps at most one subscription.
            var wasBound = (bool)(e.OldValue);
            var needToBind = (bool)(e.NewValue);

            if (wasBound)
            {
                box.PasswordChanged -= HandlePasswordChanged;
            }

            if (needToBind)
            {
                box.PasswordChanged += HandlePasswordChanged;
            }
        }

        private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = sender as PasswordBox;
            if (box != null)
            {
                // The flag brackets the write so OnBoundPasswordChanged does not set Password back
                // on this box.
                SetUpdatingPassword(box, true);
                SetBoundPassword(box, box.Password);
                SetUpdatingPassword(box, false);
            }
        }

        public static void SetBindPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(BindPassword, value);
        }

        public static bool GetBindPassword(DependencyObject dp)
        {
            return (bool) dp.GetValue(BindPassword);
        }

        public static string GetBoundPassword(DependencyObject dp)
        {
            return (string) dp.GetValue(BoundPassword);
        }

        public static void SetBoundPassword(DependencyObject dp, string value)
        {
            dp.SetValue(BoundPassword, value);
        }

        private static bool GetUpdatingPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(UpdatingPassword);
        }

        private static void SetUpdatingPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(UpdatingPassword, value);
        }
    }
}
