/*
 * Add-action request; Action starts as an empty item, not null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models.Actions;

[DataContract]
public class AddActionRequest
{
    [DataMember(Order = 1)]
    public ActionItemData Action { get; set; } = new();
}
