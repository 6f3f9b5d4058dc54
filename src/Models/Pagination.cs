/*
 * Paging details for list responses; Count, Offset and Limit are nullable, so any may be absent.
 */
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class Pagination
{
    [DataMember(Order = 1)] public int? Count { get; set; }
    [DataMember(Order = 2)] public int? Offset { get; set; }
    [DataMember(Order = 3)] public int? Limit { get; set; }
}
