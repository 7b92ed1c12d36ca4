using System.Threading.Tasks;

namespace VelraTix.Services.Interfaces;

/// <summary>
/// Supplies Bearer tokens for outbound calls; a token set by the host counts as the cached token
/// until invalidated or expired.
/// </summary>
public interface ITokenService
{
    /// <summary>
    /// Returns a valid (non-expired) Bearer token, refreshing either from the
    /// configured token endpoint or, as a fallback, the session service if
    /// needed.
    /// </summary>
    Task<string> GetAccessTokenAsync(bool forceRefresh = false);

    /// <summary>
    /// Programmatically set a token on the service. Intended for host
    /// projects (WPF/MAUI/Web) that want to provide their own way of
    /// acquiring an access token.
    /// </summary>
    void SetToken(string token);

    /// <summary>
    /// Invalidates the cached token, forcing the next call to fetch a new one.
    /// </summary>
    void InvalidateToken();

    /// <summary>
    /// Clears all tokens from memory and invalidates any delegated token source.
    /// </summary>
    void ClearAllTokens();

    /// <summary>
    /// Returns true if there's a valid non-expired non-empty Bearer token.
    /// </summary>
    bool HasValidToken();
}
