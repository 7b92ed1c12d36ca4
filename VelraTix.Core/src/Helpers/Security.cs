using System.Text;
using System.Text.Json;

namespace VelraTix.Core.Helpers;

/// <summary>
/// Reads the claims of a MidaTo access token (a JWT) without verifying it: the organisation, the
/// user's email and the expiry. A token that is not a JWT carries no claims.
/// </summary>
public static class Security
{
    private static readonly string[] OrganizationClaims = { "joy_organization_id", "organization_id" };

    public static bool TryGetJoyOrganizationId(string token, ref string organizationId)
    {
        if (!TryReadPayload(token, out var payload))
            return false;

        foreach (var claim in OrganizationClaims)
        {
            if (payload.TryGetProperty(claim, out var value) && value.ValueKind is JsonValueKind.String or JsonValueKind.Number)
            {
                var text = value.ToString();
                if (!string.IsNullOrWhiteSpace(text))
                {
                    organizationId = text;
                    return true;
                }
            }
        }
        return false;
    }

    public static bool TryGetTokenEmail(string token, out string email)
    {
        email = string.Empty;
        if (!TryReadPayload(token, out var payload)
            || !payload.TryGetProperty("email", out var value)
            || value.ValueKind != JsonValueKind.String)
            return false;

        email = value.GetString() ?? string.Empty;
        return email.Length > 0;
    }

    /// <summary>
    /// True when the token's expiry falls within <paramref name="marginMinutes"/> from now. A token
    /// without a readable expiry is left for the server to judge (false).
    /// </summary>
    public static bool IsTokenExpired(string token, int marginMinutes = 0)
    {
        if (!TryReadPayload(token, out var payload)
            || !payload.TryGetProperty("exp", out var exp)
            || !exp.TryGetInt64(out var seconds))
            return false;

        return DateTimeOffset.FromUnixTimeSeconds(seconds) <= DateTimeOffset.UtcNow.AddMinutes(marginMinutes);
    }

    private static bool TryReadPayload(string token, out JsonElement payload)
    {
        payload = default;
        var parts = token?.Split('.');
        if (parts is not { Length: 3 })
            return false;

        try
        {
            var text = parts[1].Replace('-', '+').Replace('_', '/');
            text = text.PadRight(text.Length + (4 - text.Length % 4) % 4, '=');
            using var document = JsonDocument.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(text)));
            if (document.RootElement.ValueKind != JsonValueKind.Object)
                return false;
            payload = document.RootElement.Clone();
            return true;
        }
        catch (Exception ex) when (ex is FormatException or JsonException)
        {
            return false;
        }
    }
}
