/*
 * Data contract linking one action to its trigger, type, reference and remote id. Members
 * serialise by Order number, and Id defaults to a new GUID string.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class ActionItemData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = $"{Guid.NewGuid()}";
    [DataMember(Order = 2)]
    public string ActionTriggerId { get; set; } = string.Empty;
    [DataMember(Order = 3)]
    public string ActionType { get; set; } = string.Empty;
    [DataMember(Order = 4)]
    public string ReferenceId { get; set; } = string.Empty;
    [DataMember(Order = 5)]
    public string RemoteId { get; set; } = string.Empty;
}
