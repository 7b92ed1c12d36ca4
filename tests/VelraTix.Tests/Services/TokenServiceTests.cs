using System.Net.Http.Headers;
using VelraTix.Core.Models;
using VelraTix.Services.Interfaces;
using VelraTix.SessionManager.Interface;

namespace VelraTix.Tests.Services;

public class TokenServiceTests
{
    /// <summary>Puts the clinician and practice on the session, as the clinical system's login does.</summary>
    internal static void SignOn(ServicesHost host, string norriFen, string identifier)
    {
        var session = host.Get<ISessionManager>();
        session.UpdateOrganization(new ClinicalSystemOrganisation { NorriFen = norriFen });
        session.UpdateUser(new User { Identifier = identifier });
    }

    [Fact]
    public async Task SignsInWithASignedToken_AndTheTokenIsHonoured()
    {
        await using var host = new ServicesHost();
        SignOn(host, "ORG-1001", "S1-USR-0001");

        var token = await host.Get<ITokenService>().GetAccessTokenAsync();

        Assert.False(string.IsNullOrEmpty(token));
        var client = host.Get<IHttpClientFactory>().CreateClient("MidaTo");
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        Assert.Contains("\"given_name\":\"Amira\"", await client.GetStringAsync("person_details"));
    }

    [Fact]
    public async Task RefusedSignIn_GivesNoToken_AndCoolsDown()
    {
        await using var host = new ServicesHost();
        // ORG-2002 has easy login switched off.
        SignOn(host, "ORG-2002", "ALT-5120");
        var tokens = host.Get<ITokenService>();

        Assert.Null(await tokens.GetAccessTokenAsync());
        Assert.False(tokens.HasValidToken());

        // Within the cool-down no new attempt is made, even once the identity would be accepted.
        SignOn(host, "ORG-1001", "S1-USR-0001");
        Assert.Null(await tokens.GetAccessTokenAsync());
        Assert.False(string.IsNullOrEmpty(await tokens.GetAccessTokenAsync(forceRefresh: true)));
    }
}
