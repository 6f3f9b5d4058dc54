/*
 * Question-and-answer contracts: a request carrying one question, and a response wrapping either
 * an answer payload or an error. The constructor used decides which of Data or Error is set, and
 * the other stays unset.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class QuestionAnswerData
{
    [DataMember(Order = 1)]
    public string Question { get; set; } = string.Empty;
}

[DataContract]
public class QuestionAnswerResponseData
{
    [DataMember(Order = 1)]
    public string Answer { get; set; } = string.Empty;
}

[DataContract]
public class QuestionAnswerResponse : GrpcDataResponse<QuestionAnswerResponseData>
{
    public QuestionAnswerResponse(GrpcError error)
    {
        Error = error;
    }

    public QuestionAnswerResponse(QuestionAnswerResponseData data)
    {
        Data = data;
    }
    
    public QuestionAnswerResponse()
    {
        //Proto-buffer
    }

    /// <summary>
    /// Hidden from JSON output but still serialized as data member 1, so JSON callers see only
    /// Data.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public override QuestionAnswerResponseData Data { get; set; }
}
