/*
 * Add-action reply built from either the action or a GrpcError; the other property stays null.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.Bookmarking.Contract.Models.Actions;

[DataContract]
public class AddActionResponse : GrpcResponse
{
    public AddActionResponse(ActionItemData action) => Action = action;
    public AddActionResponse(GrpcError error) => Error = error;
    protected AddActionResponse() { }

    /// <summary>
    /// Error is hidden from JSON yet still written as data-contract member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public ActionItemData? Action { get; set; }
}
