/*
 * Delete-action request naming the action by Id; Id defaults to empty.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.Actions;

[DataContract]
public class DeleteActionRequest
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;
}
