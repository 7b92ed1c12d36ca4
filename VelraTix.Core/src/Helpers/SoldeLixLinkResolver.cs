/*
 * Builds and filters navigation links for listings. The constructor keeps a service origin only
 * when the base URL is an https origin on the default port, with root path and no credentials,
 * query or fragment; in staging it must also be the staging host, and no default is supplied.
 * Resolve prefers a direct URL, then a source on the origin's host with a listing path, then a
 * generated listing link, then the first acceptable source. Every candidate URL first passes
 * through SafeNavigationUrl.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace VelraTix.Core.Helpers;

public sealed class SoldeLixLinkResolver
{
  const string ProductionHost = "services.symero.com";
  const string StagingHost = "services-staging.symero.com";

  /// <summary>
  /// Null when the base URL fails validation; ForListing then returns empty, and staging rejects
  /// production listing links.
  /// </summary>
  readonly Uri? _serviceOrigin;
  readonly bool _staging;

  public SoldeLixLinkResolver(string? serviceBaseUrl, bool staging)
  {
    _staging = staging;
    if (string.IsNullOrWhiteSpace(serviceBaseUrl) && !staging)
      serviceBaseUrl = "https://services.symero.com";

    if (Uri.TryCreate(serviceBaseUrl, UriKind.Absolute, out var serviceBase) &&
        serviceBase.Scheme == Uri.UriSchemeHttps &&
        serviceBase.IsDefaultPort &&
        string.IsNullOrEmpty(serviceBase.UserInfo) &&
        string.IsNullOrEmpty(serviceBase.Query) &&
        string.IsNullOrEmpty(serviceBase.Fragment) &&
        serviceBase.AbsolutePath == "/" &&
        (!staging || serviceBase.Host.Equals(StagingHost, StringComparison.OrdinalIgnoreCase)))
      _serviceOrigin = serviceBase;
  }

  public static SoldeLixLinkResolver FromConfiguration()
  {
    var staging = string.Equals(
      ConfigurationManager.AppSettings["VelraTix.Environment"],
      "staging",
      StringComparison.OrdinalIgnoreCase);
    return new SoldeLixLinkResolver(
      ConfigurationManager.AppSettings["VelraTix.Url"],
      staging);
  }

  public string ForListing(string listingId)
  {
    if (_serviceOrigin is null || string.IsNullOrWhiteSpace(listingId))
      return string.Empty;

    // The origin's path is always "/", so the relative path lands at the root; listing id "a b"
    // becomes en/listings/a%20b.
    return new Uri(_serviceOrigin, $"en/listings/{Uri.EscapeDataString(listingId)}").AbsoluteUri;
  }

  public string Resolve(string? directUrl, IEnumerable<string?>? sources, string listingId)
  {
    var direct = SafeNavigationUrl(directUrl);
    if (direct.Length > 0)
      return direct;

    var trusted = (sources ?? Enumerable.Empty<string?>())
      .Select(SafeNavigationUrl)
      .Where(url => url.Length > 0)
      .ToArray();
    // With no origin the host comparison is against null and fails, so this step finds nothing.
    var exactListing = trusted.FirstOrDefault(url =>
      Uri.TryCreate(url, UriKind.Absolute, out var uri) &&
      uri.Host.Equals(_serviceOrigin?.Host, StringComparison.OrdinalIgnoreCase) &&
      uri.AbsolutePath.StartsWith("/en/listings/", StringComparison.Ordinal));
    if (exactListing is not null)
      return exactListing;

    var generated = ForListing(listingId);
    // ForListing is empty without an origin or with a blank id, so the first filtered source is
    // used instead.
    return generated.Length > 0 ? generated : trusted.FirstOrDefault() ?? string.Empty;
  }

  string SafeNavigationUrl(string? value)
  {
    if (!Uri.TryCreate(value, UriKind.Absolute, out var uri) ||
        (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeHttp) ||
        !string.IsNullOrEmpty(uri.UserInfo))
      return string.Empty;

    // Outside staging, any absolute http or https URL without user info passes unchanged.
    if (!_staging)
      return uri.AbsoluteUri;

    // A trailing-dot host such as "services.symero.com." is rejected below for symero domains
    // rather than treated as the same host.
    var host = uri.IdnHost.TrimEnd('.');
    var symero = host.Equals("symero.com", StringComparison.OrdinalIgnoreCase) ||
                    host.EndsWith(".symero.com", StringComparison.OrdinalIgnoreCase);
    if (symero && !uri.IdnHost.Equals(host, StringComparison.OrdinalIgnoreCase))
      return string.Empty;
    // In staging, a production link is usable only as an https listing URL with a non-empty id and
    // a configured origin.
    if (host.Equals(ProductionHost, StringComparison.OrdinalIgnoreCase))
    {
      if (_serviceOrigin is null ||
          uri.Scheme != Uri.UriSchemeHttps ||
          !uri.IsDefaultPort ||
          !string.IsNullOrEmpty(uri.Query) ||
          !string.IsNullOrEmpty(uri.Fragment) ||
          !uri.AbsolutePath.StartsWith("/en/listings/", StringComparison.Ordinal) ||
          uri.AbsolutePath.Length == "/en/listings/".Length)
        return string.Empty;
      // Only the path is kept and re-rooted on the service origin, so the link points at the
      // configured host.
      return new Uri(_serviceOrigin, uri.AbsolutePath).AbsoluteUri;
    }
    // Other symero hosts pass only over https on the default port and on a "-staging" host;
    // non-symero hosts pass unchanged.
    if (symero)
      return uri.Scheme == Uri.UriSchemeHttps &&
             uri.IsDefaultPort &&
             host.EndsWith("-staging.symero.com", StringComparison.OrdinalIgnoreCase) ?
        uri.AbsoluteUri :
        string.Empty;
    return uri.AbsoluteUri;
  }
}
