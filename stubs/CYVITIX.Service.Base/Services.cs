/*
 * Stand-in for the discovery and request-context parts of the CYVITIX.Service.Base library, which
 * no registry serves: a discoverable service reads the address configured for a service name
 * (Discovery:NAME) and hands out a code-first gRPC client of it, or null with no address.
 */
using Grpc.Net.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ProtoBuf.Grpc.Client;
using ProtoBuf.Grpc.Configuration;
using ProtoBuf.Meta;

namespace CYVITIX.Service.Base.Services.Context
{
    /// <summary>Who makes the current request; the host fills it from the signed-in user.</summary>
    public interface IRequestData
    {
        string? UserId { get; }

        string? TenantCode { get; }
    }

    /// <summary>The gRPC headers that carry <see cref="IRequestData"/> to a service.</summary>
    public static class RequestDataHeaders
    {
        public const string UserId = "x-user-id";
        public const string TenantCode = "x-tenant-code";
    }
}

namespace CYVITIX.Service.Base.Services.Discovery
{
    /// <summary>
    /// The protobuf-net setting that clients and servers share: every value is written, zero and false
    /// included, so a member whose initializer is not zero (<c>IsActive = true</c>) keeps a false that is sent.
    /// </summary>
    public static class GrpcSerialization
    {
        static GrpcSerialization()
        {
            RuntimeTypeModel model = RuntimeTypeModel.Create();
            model.UseImplicitZeroDefaults = false;
            Binder = BinderConfiguration.Create([ProtoBufMarshallerFactory.Create(model)]);
        }

        public static BinderConfiguration Binder { get; }
    }

    public interface IDiscoverableService<T> where T : class
    {
        /// <summary>A client of the service, or null when discovery knows no address for it.</summary>
        Task<T> GetServiceAsync(CancellationToken cancellationToken = default);
    }

    public abstract class DiscoverableService<T>(IServiceProvider services, IConfiguration configuration) : IDiscoverableService<T> where T : class
    {
        private readonly Lock _gate = new();
        private (string Address, T Client)? _client;

        public abstract string ServiceName { get; }

        public abstract Task<T> GetServiceAsync(CancellationToken cancellationToken = default);

        protected Task<T> GetServiceAsync(string serviceName, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            string? address = configuration[$"Discovery:{serviceName}"];
            if (string.IsNullOrWhiteSpace(address))
            {
                return Task.FromResult<T>(null!);
            }

            lock (_gate)
            {
                if (_client?.Address != address)
                {
                    GrpcChannel channel = GrpcChannel.ForAddress(address, new GrpcChannelOptions
                    {
                        LoggerFactory = services.GetService<ILoggerFactory>()
                    });
                    _client = (address, channel.CreateGrpcService<T>(ClientFactory.Create(GrpcSerialization.Binder)));
                }

                return Task.FromResult(_client.Value.Client);
            }
        }
    }
}
