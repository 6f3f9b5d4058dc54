/*
 * Exposes each bookmarking service interface through the shared discovery base class. Each of the
 * six classes reads its ServiceName from its own BookmarkingContract instance and passes that same
 * name to the base GetServiceAsync overload. All six therefore resolve against one contract name
 * and differ only in the interface type they request. The constructors only hand the service
 * provider and configuration to the base.
 */
using Microsoft.Extensions.Configuration;
using ServiceRegister;
using System;
using System.Threading.Tasks;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.Bookmarking.Contract.Services;

/// <summary>
/// The five classes below repeat this pattern, so a change to how the name is resolved has to be
/// made in each.
/// </summary>
[SingletonService(isDefault: false)]
public class DiscoverableBookmarkRuleService : DiscoverableService<IBookmarkRuleService>, IDiscoverableService<IBookmarkRuleService>
{
    /// <summary>
    /// Created per instance only to read its ServiceName.
    /// </summary>
    private readonly BookmarkingContract _contract = new();

    public DiscoverableBookmarkRuleService(IServiceProvider services, IConfiguration configuration) : base(services, configuration)
    {
    }

    /// <summary>
    /// This property and the name passed in GetServiceAsync come from the same contract, keeping
    /// them in step.
    /// </summary>
    public override string ServiceName => _contract.ServiceName;

    public override Task<IBookmarkRuleService> GetServiceAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        // Forwards to the base overload that takes an explicit service name, passing the
        // cancellation token through unchanged.
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}

/// <summary>
/// Same pattern, typed to IBookmarkRuleGroupService.
/// </summary>
[SingletonService(isDefault: false)]
public class DiscoverableBookmarkRuleGroupService : DiscoverableService<IBookmarkRuleGroupService>, IDiscoverableService<IBookmarkRuleGroupService>
{
    private readonly BookmarkingContract _contract = new();

    public DiscoverableBookmarkRuleGroupService(IServiceProvider services, IConfiguration configuration) : base(services, configuration)
    {
    }

    public override string ServiceName => _contract.ServiceName;

    public override Task<IBookmarkRuleGroupService> GetServiceAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}

/// <summary>
/// Same pattern, typed to IBookmarkEventService.
/// </summary>
[SingletonService(isDefault: false)]
public class DiscoverableBookmarkEventService : DiscoverableService<IBookmarkEventService>, IDiscoverableService<IBookmarkEventService>
{
    private readonly BookmarkingContract _contract = new();

    public DiscoverableBookmarkEventService(IServiceProvider services, IConfiguration configuration) : base(services, configuration)
    {
    }

    public override string ServiceName => _contract.ServiceName;

    public override Task<IBookmarkEventService> GetServiceAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}

/// <summary>
/// Same pattern, typed to IBookmarkQuestionService.
/// </summary>
[SingletonService(isDefault: false)]
public class DiscoverableBookmarkQuestionService : DiscoverableService<IBookmarkQuestionService>, IDiscoverableService<IBookmarkQuestionService>
{
    private readonly BookmarkingContract _contract = new();

    public DiscoverableBookmarkQuestionService(IServiceProvider services, IConfiguration configuration) : base(services, configuration)
    {
    }

    public override string ServiceName => _contract.ServiceName;

    public override Task<IBookmarkQuestionService> GetServiceAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}

/// <summary>
/// Same pattern, typed to IBookmarkEventActionService.
/// </summary>
[SingletonService(isDefault: false)]
public class DiscoverableBookmarkEventActionService : DiscoverableService<IBookmarkEventActionService>, IDiscoverableService<IBookmarkEventActionService>
{
    private readonly BookmarkingContract _contract = new();

    public DiscoverableBookmarkEventActionService(IServiceProvider services, IConfiguration configuration) : base(services, configuration)
    {
    }

    public override string ServiceName => _contract.ServiceName;

    public override Task<IBookmarkEventActionService> GetServiceAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}

/// <summary>
/// Discoverable wrapper for the checklist v2 contract.
/// </summary>
[SingletonService(isDefault: false)]
public class DiscoverableCheckListServiceV2 : DiscoverableService<ICheckListServiceV2>, IDiscoverableService<ICheckListServiceV2>
{
    /// <summary>
    /// Despite the v2 interface, the lookup uses the same contract name as the other bookmark
    /// services.
    /// </summary>
    private readonly BookmarkingContract _contract = new();

    public DiscoverableCheckListServiceV2(IServiceProvider services, IConfiguration configuration) : base(services, configuration)
    {
    }

    public override string ServiceName => _contract.ServiceName;

    public override Task<ICheckListServiceV2> GetServiceAsync(System.Threading.CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}
