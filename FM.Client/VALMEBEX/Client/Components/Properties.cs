using System.Windows;

namespace VALMEBEX.Client.Components
{
    /// <summary>
    /// Attached properties for the client's controls. ValidationRule is a bindable property any element can
    /// carry: ViewModelBinder gives a binding to it the same data validation as a TextBox's Text.
    /// </summary>
    public static class Properties
    {
        public static readonly DependencyProperty ValidationRuleProperty =
            DependencyProperty.RegisterAttached("ValidationRule", typeof(object), typeof(Properties), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static object GetValidationRule(DependencyObject element)
        {
            return element.GetValue(ValidationRuleProperty);
        }

        public static void SetValidationRule(DependencyObject element, object value)
        {
            element.SetValue(ValidationRuleProperty, value);
        }
    }
}
