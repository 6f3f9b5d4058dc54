/*
 * Resolves a bookmark service client through the discovery base. It passes the contract's fixed
 * name, so ServiceName and the lookup key always agree. Each instance holds its own contract
 * object, which is its only state.
 */
using Microsoft.Extensions.Configuration;
using ServiceRegister;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Services;

[SingletonService(false)]
public class DiscoverableBookmarkService(IServiceProvider services, IConfiguration configuration)
    : DiscoverableService<IBookmarkService>(services, configuration), IDiscoverableService<IBookmarkService>
{
    private readonly BookmarkingContract _contract = new();
    public override string ServiceName => _contract.ServiceName;
    public override Task<IBookmarkService> GetServiceAsync( CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}
