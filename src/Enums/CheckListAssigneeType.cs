namespace CYVITIX.Bookmarking.Contract.Enums
{
    /// <summary>
    /// Enum representing different types of assignees
    /// </summary>
    public enum CheckListAssigneeType
    {
        /// <summary>
        /// Assigned to a team
        /// </summary>
        Team = 0,

        /// <summary>
        /// Assigned to a user
        /// </summary>
        User = 1,

        /// <summary>
        /// Assigned to an organization
        /// </summary>
        Organization = 2,

        /// <summary>
        /// Assigned to a queue
        /// </summary>
        Queue = 3,

        /// <summary>
        /// Assigned to a ring group
        /// </summary>
        RingGroup = 4
    }
}
