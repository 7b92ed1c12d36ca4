using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace VelraTix.Services.Implementation
{
    internal sealed class StagingHttpEndpointGuard : DelegatingHandler
    {
        internal const string RejectionMessage =
            "Staging request blocked: destination is not an approved staging endpoint.";

        private const string ApprovedMidaToHost = "api-staging.example";
        private const string ApprovedRisingRiskHost = "risk-staging.example";

#if VELRATIX_STAGING_BUILD
        private const bool IsStagingBuild = true;
#else
        private const bool IsStagingBuild = false;
#endif

        private readonly string _approvedHost;

        internal StagingHttpEndpointGuard(StagingServiceEndpoint endpoint)
        {
            _approvedHost = endpoint switch
            {
                StagingServiceEndpoint.MidaTo => ApprovedMidaToHost,
                StagingServiceEndpoint.RisingRisk => ApprovedRisingRiskHost,
                _ => throw new ArgumentOutOfRangeException(nameof(endpoint))
            };
        }

        internal static bool IsRequired(string? environment) =>
            IsRequired(environment, IsStagingBuild);

        internal static bool IsRequired(string? environment, bool isStagingBuild) =>
            isStagingBuild ||
            string.Equals(environment?.Trim(), "staging", StringComparison.OrdinalIgnoreCase);

        internal static IHttpClientBuilder Configure(
            IHttpClientBuilder builder,
            StagingServiceEndpoint endpoint,
            bool enabled)
        {
            if (!enabled)
            {
                return builder;
            }

            return builder
                .ConfigurePrimaryHttpMessageHandler(() => new HttpClientHandler
                {
                    AllowAutoRedirect = false
                })
                .AddHttpMessageHandler(() => new StagingHttpEndpointGuard(endpoint));
        }

        protected override Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request,
            System.Threading.CancellationToken cancellationToken)
        {
            ValidateDestination(request);
            return base.SendAsync(request, cancellationToken);
        }

        protected override HttpResponseMessage Send(
            HttpRequestMessage request,
            System.Threading.CancellationToken cancellationToken)
        {
            ValidateDestination(request);
            return base.Send(request, cancellationToken);
        }

        private void ValidateDestination(HttpRequestMessage request)
        {
            var uri = request.RequestUri;
            if (uri is null ||
                !uri.IsAbsoluteUri ||
                uri.Scheme != Uri.UriSchemeHttps ||
                uri.Port != 443 ||
                uri.UserInfo.Length != 0 ||
                !string.Equals(uri.Host, _approvedHost, StringComparison.OrdinalIgnoreCase))
            {
                throw new HttpRequestException(RejectionMessage);
            }
        }
    }
}
