/*
 * Returns an enum value's DescriptionAttribute text, or the value's own name when it has no such
 * attribute.
 */
using System.ComponentModel;
using System.Reflection;

namespace VelraTix.Core.Helpers;

public static class EnumHelper
{
    public static string GetDescription(Enum value)
    {
        // Combined flag values and undefined numbers match no field, so their ToString text is
        // returned as is.
        FieldInfo? field = value.GetType().GetField(value.ToString());
        if (field == null) return value.ToString();

        DescriptionAttribute? attribute =
            Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute))
            as DescriptionAttribute;

        return attribute?.Description ?? value.ToString();
    }
}
