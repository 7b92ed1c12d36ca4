/*
 * Declares an attached bool property named IsInvalid that any DependencyObject can carry, read and
 * written through the static accessors.
 */
using System.Windows;

namespace VelraTix.SharedResources.DependencyProperties
{
    public static class ValidationHelper
    {
        public static readonly DependencyProperty IsInvalidProperty =
            DependencyProperty.RegisterAttached(
                "IsInvalid",
                typeof(bool),
                typeof(ValidationHelper),
                new PropertyMetadata(false)); // Default = false

        public static void SetIsInvalid(DependencyObject element, bool value)
        {
            element.SetValue(IsInvalidProperty, value);
        }

        public static bool GetIsInvalid(DependencyObject element)
        {
            // The cast holds because the property is registered as bool with a default of false,
            // so an element where it was never set yields false.
            return (bool)element.GetValue(IsInvalidProperty);
        }
    }
}
