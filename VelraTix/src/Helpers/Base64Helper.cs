using System.Text;

namespace VelraTix.Helpers;

/// <summary>
/// The broker and the SystmOne relays carry XML as UTF-8 text in base64.
/// </summary>
public static class Base64Helper
{
    public static string Encode(string text)
    {
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? string.Empty));
    }

    public static string Decode(string base64)
    {
        return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? string.Empty));
    }
}
