// Stand-in for the identity server (setting IdSrv:Endpoint), a sign-in service that is not rebuilt here.
// It serves the OpenID discovery document, its RSA signing key (JWKS, made anew at each start) and
// /connect/token, which answers a client-credentials request with an RS256 access token whose audience is
// the requested scope and whose issuer is its own address. It checks no client secret.
using System.Security.Cryptography;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

var app = WebApplication.CreateBuilder(args).Build();
var rsa = RSA.Create(2048);
var key = new RsaSecurityKey(rsa) { KeyId = Guid.NewGuid().ToString("N") };

string Issuer(HttpRequest request) => $"{request.Scheme}://{request.Host}";

app.MapGet("/.well-known/openid-configuration", (HttpRequest request) => Results.Json(new
{
    issuer = Issuer(request),
    jwks_uri = $"{Issuer(request)}/.well-known/openid-configuration/jwks",
    token_endpoint = $"{Issuer(request)}/connect/token",
    grant_types_supported = new[] { "client_credentials" },
    id_token_signing_alg_values_supported = new[] { SecurityAlgorithms.RsaSha256 }
}));

app.MapGet("/.well-known/openid-configuration/jwks", () =>
{
    var parameters = rsa.ExportParameters(false);
    return Results.Json(new
    {
        keys = new[]
        {
            new
            {
                kty = "RSA", use = "sig", alg = SecurityAlgorithms.RsaSha256, kid = key.KeyId,
                n = Base64UrlEncoder.Encode(parameters.Modulus), e = Base64UrlEncoder.Encode(parameters.Exponent)
            }
        }
    });
});

app.MapPost("/connect/token", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    if (form["grant_type"] != "client_credentials")
    {
        return Results.BadRequest(new { error = "unsupported_grant_type" });
    }

    string scope = form["scope"];
    if (string.IsNullOrEmpty(scope))
    {
        return Results.BadRequest(new { error = "invalid_scope" });
    }

    var token = new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
    {
        Issuer = Issuer(request),
        Audience = scope,
        Expires = DateTime.UtcNow.AddHours(1),
        Claims = new Dictionary<string, object> { ["scope"] = scope },
        SigningCredentials = new SigningCredentials(key, SecurityAlgorithms.RsaSha256)
    });
    return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = 3600, scope });
});

app.Run();
