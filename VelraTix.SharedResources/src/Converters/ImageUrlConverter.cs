/*
 * Turns an image path string into a BitmapImage. A missing path, the placeholder's own name, or a
 * failing load falls back to a packaged placeholder image. Paths in resource form are given the
 * pack scheme before loading.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace VelraTix.SharedResources.Converters
{
    public class ImageUrlConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not string path || string.IsNullOrWhiteSpace(path) || path.Equals("listing_placeholder.png"))
            {
                return new BitmapImage(new Uri("pack://application:,,,/VelraTix.SharedAssets;component/listing_placeholder.png"));
            }

            try
            {
                // Force pack URI if it looks like a WPF resource path (starts with / and contains ;component/)
                // or if it's missing the pack scheme entirely for a local asset.
                if (path.StartsWith("/") && path.Contains(";component/"))
                {
                    path = "pack://application:,,," + path;
                }
                else if (!path.StartsWith("pack://") && !path.StartsWith("http://") && !path.StartsWith("https://") && !path.StartsWith("file://"))
                {
                    // Potential bare resource path
                    if (path.Contains(";component/"))
                        path = "pack://application:,,," + (path.StartsWith("/") ? path : "/" + path);
                }

                // Any other string, such as an http link or a relative path, is passed through as
                // given.
                return new BitmapImage(new Uri(path, UriKind.RelativeOrAbsolute));
            }
            catch
            {
                // Exceptions thrown while building the Uri or the BitmapImage end up here.
                return new BitmapImage(new Uri("pack://application:,,,/VelraTix.SharedAssets;component/listing_placeholder.png"));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }
}
