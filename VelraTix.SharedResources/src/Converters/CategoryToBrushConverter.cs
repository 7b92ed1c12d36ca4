/*
 * Turns a service category name into a shared, frozen brush for binding. A bound string is first
 * looked up in the child-to-parent table. If it is found there, it is replaced by its parent name,
 * and the result is then looked up in the parent-to-brush table. Both tables are static, are built
 * once when the type initializes, and compare keys without regard to case. A value that is not a
 * non-blank string, or that matches neither table, gets a transparent brush.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace VelraTix.SharedResources.Converters
{
    public class CategoryToBrushConverter : IValueConverter
    {
        /// <summary>
        /// Maps specific category names to the parent names used as keys in ParentBrushMap, and
        /// every parent named here has an entry there. Entries are added through the indexer, so a
        /// repeated key would keep its last value instead of throwing. Parents with no child here,
        /// such as "Volunteering", match only when the bound value is the parent name itself.
        /// </summary>
        private static readonly Dictionary<string, string> CategoryParentMap = new(StringComparer.OrdinalIgnoreCase)
        {
            ["Day centres"] = "Connecting with others",
            ["free"] = "Connecting with others",
            ["Sports facilities"] = "Getting active",
            ["Exercise and fitness classes"] = "Getting active",
            ["Sports clubs and groups"] = "Getting active",
            ["Assisted garden maintenance"] = "Day to day helping hand",
            ["Care at home"] = "Day to day helping hand",
            ["Mobile meals"] = "Day to day helping hand",
            ["Welfare rights advice"] = "Helping with money",
            ["Debt counselling"] = "Helping with money",
            ["Benefits advice and assessment"] = "Helping with money",
            ["Financial advice and support"] = "Helping with money",
            ["Legal advice"] = "Information and advice",
            ["Asylum seekers and refugee support"] = "Information and advice",
            ["Consumer advice"] = "Information and advice",
            ["Advice to businesses and voluntary organisations"] = "Information and advice",
            ["Community and accessible transport"] = "Transport and getting around",
            ["Affordable housing"] = "Support with housing",
            ["Housing advice"] = "Support with housing",
            ["Hostels and emergency accommodation"] = "Support with housing",
            ["Council tenant advice"] = "Support with housing",
            ["Homelessness support"] = "Support with housing",
            ["Housing legal advice"] = "Support with housing",
            ["Careers advice"] = "Support with employment",
            ["Computers and IT skills"] = "Support with employment",
            ["Employment and training initiatives"] = "Support with employment",
            ["Adult education and learning"] = "Support with employment",
            ["Adult carers advice and support"] = "Support for carers",
            ["Carers support groups"] = "Support for carers",
            ["Young carers support"] = "Support for carers",
            ["Drugs advice and support"] = "Healthy lifestyle",
            ["Stopping smoking"] = "Healthy lifestyle",
            ["Alcohol advice and support"] = "Healthy lifestyle",
            ["Health advice"] = "Healthy lifestyle",
            ["Midwifery and maternity services"] = "Healthy lifestyle",
            ["Children's centres"] = "Youth support",
            ["Family support groups and organisations"] = "Youth support",
            ["Activities for children and young people"] = "Youth support",
            ["Advice for young people"] = "Youth support",
            ["Preventative services for children and young people"] = "Youth support",
            ["Activities for older people"] = "Services for older people",
            ["Advocacy for carers"] = "Advocacy",
            ["Advocacy for social care clients"] = "Advocacy",
            ["Arts and creative classes"] = "Arts and creativity",
            ["Arts organisations and events"] = "Arts and creativity",
            ["Bereavement support"] = "Mental health",
            ["Counselling"] = "Mental health",
            ["Mental health support"] = "Mental health",
            ["Outdoor activities"] = "Connecting with nature",
            ["Food banks"] = "Basic necessities (food/clothes)"
        };

        /// <summary>
        /// Maps parent names to brushes. Some entries share the same colour string, for example
        /// "Mental health" and "Transport and getting around", so those categories render
        /// identically.
        /// </summary>
        private static readonly Dictionary<string, SolidColorBrush> ParentBrushMap = new(StringComparer.OrdinalIgnoreCase)
        {
            ["Connecting with others"] = Create("#dff6dd"),
            ["Getting active"] = Create("#90CAF9"),
            ["Losing weight"] = Create("#80DEEA"),
            ["Support with anxiety/depression"] = Create("#CE93D8"),
            ["Day to day helping hand"] = Create("#FFCC80"),
            ["Helping with money"] = Create("#BCAAA4"),
            ["Information and advice"] = Create("#B0BEC5"),
            ["Transport and getting around"] = Create("#9FA8DA"),
            ["Support with housing"] = Create("#F48FB1"),
            ["Volunteering"] = Create("#C5E1A5"),
            ["Support with employment"] = Create("#80CBC4"),
            ["Support for carers"] = Create("#B39DDB"),
            ["Managing a long-term health condition"] = Create("#EF9A9A"),
            ["Healthy lifestyle"] = Create("#B2DFDB"),
            ["Youth support"] = Create("#FFAB91"),
            ["Services for older people"] = Create("#E0E0E0"),
            ["Advocacy"] = Create("#F06292"),
            ["Arts and creativity"] = Create("#CE93D8"),
            ["Mental health"] = Create("#9FA8DA"),
            ["Connecting with nature"] = Create("#A5D6A7"),
            ["Basic necessities (food/clothes)"] = Create("#FFD54F"),
            ["Veterans"] = Create("#B0BEC5"),
            ["Palliative Care"] = Create("#D1C4E9"),
            ["End of Life Support"] = Create("#BDBDBD"),
        };

        /// <summary>
        /// Parses a colour string with BrushConverter and freezes the result. Freezing makes the
        /// brush read-only, so one static instance can be handed to many elements and threads. A
        /// string the converter cannot parse would throw while the static tables are built, and the
        /// type would then fail to initialize.
        /// </summary>
        private static SolidColorBrush Create(string hex)
        {
            var c = (SolidColorBrush)new BrushConverter().ConvertFrom(hex)!;
            c.Freeze();
            return c;
        }

        /// <summary>
        /// Example: "food banks" matches "Food banks" despite the case difference, becomes "Basic
        /// necessities (food/clothes)", and returns that parent's brush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, non-string and blank values go straight to a transparent brush.
            if (value is not string category || string.IsNullOrWhiteSpace(category))
                return Brushes.Transparent;

            // Map to parent category if known
            if (CategoryParentMap.TryGetValue(category, out var parent))
                category = parent;

            // Get brush from parent name
            if (ParentBrushMap.TryGetValue(category, out var brush))
                return brush;

            // Reached for names found in neither table, such as an unknown "Gardening".
            return Brushes.Transparent;
        }

        /// <summary>
        /// A binding that writes back to its source reaches this and gets NotImplementedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
