/*
 * Produces the display text for a combo box selection and returns an empty string in place of a
 * view model or an exception. The text comes from a ComboBoxItem's content, a plain string, or a
 * Title or Term property read by reflection. It is then shortened to a length set by the converter
 * parameter.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace VelraTix.SharedResources.Converters
{
    public class ComboBoxContentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || value == DependencyProperty.UnsetValue)
                return string.Empty;

            try
            {
                string? text = null;

                // Check if value looks like a ViewModel (simple heuristic)
                // This prevents a ViewModel from being shown as text in the field.
                var typeName = value.GetType().Name;
                // This check runs before the others, so a view model type comes back blank even if
                // it has a Title property.
                if (typeName.EndsWith("ViewModel") || value.GetType().Namespace?.Contains("ViewModels") == true)
                {
                    return string.Empty;
                }

                // 1. Standard ComboBoxItem
                if (value is ComboBoxItem item)
                {
                    text = item.Content?.ToString();
                }
                // 2. String
                else if (value is string str)
                {
                    text = str;
                }
                // 3. Reflection for objects with 'Title' or 'Term'
                else
                {
                    var type = value.GetType();
                    // Term is read only when the type has no Title property at all. A Title
                    // property whose value is null gives empty text and does not fall back to
                    // Term.
                    var prop = type.GetProperty("Title");
                    if (prop != null)
                    {
                        text = prop.GetValue(value)?.ToString();
                    }
                    else
                    {
                        var termProp = type.GetProperty("Term");
                        if (termProp != null)
                        {
                            text = termProp.GetValue(value)?.ToString();
                        }
                    }
                }

                if (string.IsNullOrEmpty(text)) return string.Empty;

                // Truncation
                int length = 60;
                // The parameter can be any object whose ToString parses as an int, such as "30"
                // from XAML; otherwise the limit stays at 60.
                if (parameter != null && int.TryParse(parameter.ToString(), out int customLen))
                {
                    length = customLen;
                }

                if (text.Length > length)
                {
                    // Example: with the default limit, 75 characters become the first 60 plus
                    // "...", 63 in all. A limit of 0 gives just "...".
                    return text.Substring(0, length) + "...";
                }
                return text;
            }
            catch
            {
                // Also catches a negative limit, which makes Substring throw, and a property
                // getter that throws.
                return string.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
