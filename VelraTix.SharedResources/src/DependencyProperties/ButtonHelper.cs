/*
 * Declares an attached string property named Icon that any UIElement can carry, with static
 * accessors for XAML and code.
 */
using System.Windows;
using System.Windows.Controls;

namespace VelraTix.SharedResources.DependencyProperties
{
    public static class ButtonHelper
    {
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.RegisterAttached(
                "Icon",
                typeof(string),
                typeof(ButtonHelper),
                new PropertyMetadata(null));

        public static void SetIcon(UIElement element, string value)
        {
            element.SetValue(IconProperty, value);
        }

        public static string GetIcon(UIElement element)
        {
            // Returns null for an element where the value was never set, because the registered
            // default is null.
            return (string)element.GetValue(IconProperty);
        }
    }
}
