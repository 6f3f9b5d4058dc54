/*
 * Contracts for generating a smart bookmark: the request gives a bookmark name and what to look
 * for, and the response holds a description plus three string lists. Each response constructor
 * sets either Data or Error, and the parameterless one leaves both unset.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class SmartBookmarkData
{
    [DataMember(Order = 1)] public string BookmarkName { get; set; } = string.Empty;

    [DataMember(Order = 2)] public string LookingFor { get; set; } = string.Empty;
}

[DataContract]
public class SmartBookmarkResponseData
{
    [DataMember(Order = 1)] public string Description { get; set; } = string.Empty;

    /// <summary>
    /// The three lists start empty rather than null, so readers can enumerate them without checks.
    /// </summary>
    [DataMember(Order = 2)] public List<string> FastFind { get; set; } = new();

    [DataMember(Order = 3)] public List<string> SmartMatch { get; set; } = new();

    [DataMember(Order = 4)] public List<string> DeepFind { get; set; } = new();
}

[DataContract]
public class SmartBookmarkResponse : GrpcDataResponse<SmartBookmarkResponseData>
{
    public SmartBookmarkResponse(GrpcError error)
    {
        Error = error;
    }

    public SmartBookmarkResponse(SmartBookmarkResponseData data)
    {
        Data = data;
    }
    
    public SmartBookmarkResponse()
    {
        //Proto-buffer
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override SmartBookmarkResponseData Data { get; set; }
}
