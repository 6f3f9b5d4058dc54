/*
 * Stand-in for the enums of CYVITIX.Service.Datastore.Postgres.Enums, which no registry serves.
 * Only the four enums that the contract's models use, with members named from those models' fields.
 */
namespace CYVITIX.Service.Datastore.Postgres.Enums;

/// <summary>What sets a bookmark off: a person, its trigger words, or other bookmarks.</summary>
public enum BookmarkTrigger
{
    Manual,
    Triggers,
    BookmarkTriggers
}

/// <summary>Who hears of a bookmark (the NotifyUser and NotifyManager flags).</summary>
public enum BookmarkNotifier
{
    User,
    Manager
}

/// <summary>What a bookmark sets off (the SMS and email template names of a bulk template row).</summary>
public enum ActionType
{
    Sms,
    Email
}

/// <summary>Where a bookmark stands.</summary>
public enum BookmarkStatus
{
    Pending,
    Processed
}
