/*
 * Stand-in for the models of the CYVITIX.Service.Base library, which no registry serves: the error
 * codes, the gRPC error, the paged request and the service contract marker that the contract uses.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Service.Base.Constants
{
    /// <summary>Codes of a <see cref="Models.GrpcError"/>; each names the HTTP status it answers with.</summary>
    public static class ErrorCodes
    {
        public const string NotFound = "NotFound";
        public const string InvalidInput = "InvalidInput";
        public const string ServiceNotAvailable = "ServiceNotAvailable";
    }
}

namespace CYVITIX.Service.Base.Models
{
    [DataContract]
    public class GrpcError
    {
        public GrpcError()
        {
        }

        public GrpcError(string code, string message)
        {
            Code = code;
            Message = message;
        }

        [DataMember(Order = 1)] public string Code { get; set; } = string.Empty;

        [DataMember(Order = 2)] public string Message { get; set; } = string.Empty;
    }
}

namespace CYVITIX.Service.Base.Models.Request
{
    [DataContract]
    public class GrpcPagedRequest
    {
        [DataMember(Order = 1)] public uint Offset { get; set; }

        [DataMember(Order = 2)] public uint Limit { get; set; } = 25;
    }
}

namespace CYVITIX.Service.Base.Models.Discovery
{
    /// <summary>Describes a service that discovery finds by its name.</summary>
    public interface IServiceContract
    {
        string ServiceName { get; }
    }
}
