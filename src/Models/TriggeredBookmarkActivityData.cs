/*
 * Flat data contract describing one triggered bookmark occurrence, combining user, call and
 * customer details with the bookmark's own fields. Data member orders run from 1 to 23 without
 * gaps, and no property has a default, so the strings, lists and dictionary all start null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.Bookmarking.Contract.Models;

[DataContract]
public class TriggeredBookmarkActivityData
{
    [DataMember(Order = 1)] public string UserId { get; set; }

    [DataMember(Order = 2)] public string TeamId { get; set; }

    [DataMember(Order = 3)] public string UserFirstName { get; set; }

    [DataMember(Order = 4)] public string UserLastName { get; set; }

    /// <summary>
    /// Both dates are nullable, so a missing timestamp stays null rather than DateTime.MinValue.
    /// </summary>
    [DataMember(Order = 5)] public DateTime? CreatedDate { get; set; }

    [DataMember(Order = 6)] public string CustomerPhone { get; set; }

    [DataMember(Order = 7)] public string CalledVia { get; set; }

    [DataMember(Order = 8)] public string ContactName { get; set; }

    [DataMember(Order = 9)] public string AccountName { get; set; }

    [DataMember(Order = 10)] public string CallRecordId { get; set; }

    [DataMember(Order = 11)] public string BookmarkId { get; set; }

    [DataMember(Order = 12)] public string BookmarkName { get; set; }

    [DataMember(Order = 13)] public string BookmarkColour { get; set; }

    [DataMember(Order = 14)] public string BookmarkIcon { get; set; }

    [DataMember(Order = 15)] public string BookmarkType { get; set; }

    /// <summary>
    /// The notify, action and trigger lists have no default and may be null, unlike the empty lists
    /// the template parser produces.
    /// </summary>
    [DataMember(Order = 16)] public List<string> BookmarkNotify { get; set; }

    [DataMember(Order = 17)] public string BookmarkDescription { get; set; }

    [DataMember(Order = 18)] public string BookmarkContent { get; set; }

    [DataMember(Order = 19)] public List<string> BookmarkActions { get; set; }
    
    [DataMember(Order = 20)] public List<string> BookmarkTriggers { get; set; }

    [DataMember(Order = 21)] public DateTime? BookmarkCreatedDate { get; set; }
    
    [DataMember(Order = 22)] public Dictionary<string,string> BookmarkActionReferences { get; set; }
    
    /// <summary>
    /// Nullable, so an unknown offset into the call can be told apart from zero seconds.
    /// </summary>
    [DataMember(Order = 23)] public int? DurationIntoCallInSeconds { get; set; }
}
