// Stand-in for the BTCPayServer host's login and store permissions: every request is signed in as the data file's
// user, and a store policy (Policies.CanModifyStoreSettings) holds where that user has it for the route's store.
using System.Security.Claims;
using System.Text.Encodings.Web;
using BTCPayServer.Client;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Options;

namespace BTCPayServer.Host;

/// <summary>The data file's user: its email and its permissions, each "policy:storeId".</summary>
public record HostUser(string Email, List<string> Permissions);

public class StandInUser(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory loggerFactory, UrlEncoder encoder, HostData data)
    : AuthenticationHandler<AuthenticationSchemeOptions>(options, loggerFactory, encoder)
{
    public const string SchemeName = "StandInUser";
    private const string PermissionClaim = "permission";

    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        var claims = data.User.Permissions.Select(p => new Claim(PermissionClaim, p)).Append(new Claim(ClaimTypes.Name, data.User.Email));
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(new ClaimsIdentity(claims, SchemeName)), SchemeName)));
    }

    public static void Add(IServiceCollection services)
    {
        services.AddAuthentication(SchemeName).AddScheme<AuthenticationSchemeOptions, StandInUser>(SchemeName, null);
        services.AddAuthorization(o => o.AddPolicy(Policies.CanModifyStoreSettings, p => p.RequireAssertion(c =>
            c.Resource is HttpContext http && c.User.HasClaim(PermissionClaim, $"{Policies.CanModifyStoreSettings}:{http.GetRouteValue("storeId")}"))));
    }
}
