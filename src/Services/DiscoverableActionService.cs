/*
 * Gives callers a client for the action service through the shared discovery base. The lookup
 * always uses the bookmarking contract's service name, so action calls reach the bookmarking
 * service without the caller supplying a key.
 */
using Microsoft.Extensions.Configuration;
using ServiceRegister;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Services;

[SingletonService(false)]
public class DiscoverableActionService(IServiceProvider services, IConfiguration configuration)
    : DiscoverableService<IActionService>(services, configuration), IDiscoverableService<IActionService>
{
    private readonly BookmarkingContract _contract = new();
    public override string ServiceName => _contract.ServiceName;
    public override Task<IActionService> GetServiceAsync( CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}
