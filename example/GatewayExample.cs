/*
 * The gateway example: the host's part and no more. It serves the controllers of the contract
 * assembly with API versioning, registers the module's [SingletonService] classes, signs a request
 * in through a plain stand-in and fills IRequestData from the signed-in user. The discovery
 * address of each service comes from settings (appsettings.json: Discovery:NAME).
 */
using System.Security.Claims;
using System.Text.Encodings.Web;
using Asp.Versioning;
using CYVITIX.Bookmarking.Contract;
using CYVITIX.Service.Base.Services.Context;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Options;
using ServiceRegister;

namespace CYVITIX.Bookmarking.Gateway.Example;

public static class GatewayExample
{
    public static WebApplication Create(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ContentRootPath = AppContext.BaseDirectory
        });
        builder.Services
            .AddControllers(mvc => mvc.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true)
            .AddApplicationPart(typeof(BookmarkingModule).Assembly);
        builder.Services
            .AddApiVersioning(versioning =>
            {
                versioning.AssumeDefaultVersionWhenUnspecified = true;
                versioning.ApiVersionSelector = new CurrentImplementationApiVersionSelector(versioning);
            })
            .AddMvc();
        builder.Services.RegisterModule<BookmarkingModule>();
        builder.Services.AddAuthentication(HeaderSignIn.Scheme)
            .AddScheme<AuthenticationSchemeOptions, HeaderSignIn>(HeaderSignIn.Scheme, null);
        builder.Services.AddAuthorization();
        builder.Services.AddHttpContextAccessor();
        builder.Services.AddScoped<IRequestData, SignedInRequestData>();

        WebApplication app = builder.Build();
        app.UseAuthentication();
        app.UseAuthorization();
        app.MapControllers();
        return app;
    }
}

/// <summary>
/// Sign-in stand-in: a request names its user and tenant in the X-User-Id and X-Tenant-Code headers;
/// without both it stays anonymous and [Authorize] answers 401.
/// </summary>
public class HeaderSignIn(IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder)
    : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder)
{
    public const string Scheme = "Headers";
    public const string TenantClaim = "tenant_code";

    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        string? userId = Request.Headers["X-User-Id"], tenantCode = Request.Headers["X-Tenant-Code"];
        if (string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(tenantCode))
        {
            return Task.FromResult(AuthenticateResult.NoResult());
        }

        var identity = new ClaimsIdentity([new Claim(ClaimTypes.NameIdentifier, userId), new Claim(TenantClaim, tenantCode)], Scheme);
        return Task.FromResult(AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(identity), Scheme)));
    }
}

/// <summary>The request data of the signed-in user.</summary>
public class SignedInRequestData(IHttpContextAccessor accessor) : IRequestData
{
    public string? UserId => accessor.HttpContext?.User.FindFirstValue(ClaimTypes.NameIdentifier);

    public string? TenantCode => accessor.HttpContext?.User.FindFirstValue(HeaderSignIn.TenantClaim);
}
