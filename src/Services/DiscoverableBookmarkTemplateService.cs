/*
 * Obtains a bookmark template service client from the discovery base. The lookup runs under the
 * bookmarking contract's name, as it does in the sibling classes. Changing the contract's
 * ServiceName therefore moves all four lookups together.
 */
using Microsoft.Extensions.Configuration;
using ServiceRegister;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Services;

[SingletonService(false)]
public class DiscoverableBookmarkTemplateService(IServiceProvider services, IConfiguration configuration)
    : DiscoverableService<IBookmarkTemplateService>(services, configuration), IDiscoverableService<IBookmarkTemplateService>
{
    private readonly BookmarkingContract _contract = new();
    public override string ServiceName => _contract.ServiceName;
    public override Task<IBookmarkTemplateService> GetServiceAsync( CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}
