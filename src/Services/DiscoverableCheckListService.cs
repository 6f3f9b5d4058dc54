/*
 * Hands out a checklist service client found through discovery. The name given to the base lookup
 * comes from a fresh BookmarkingContract, so it matches the name this class reports and the three
 * sibling services.
 */
using Microsoft.Extensions.Configuration;
using ServiceRegister;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Services;

[SingletonService(false)]
public class DiscoverableCheckListService(IServiceProvider services, IConfiguration configuration)
    : DiscoverableService<ICheckListService>(services, configuration), IDiscoverableService<ICheckListService>
{
    private readonly BookmarkingContract _contract = new();
    public override string ServiceName => _contract.ServiceName;
    public override Task<ICheckListService> GetServiceAsync( CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}
