namespace Melnotro.AFSSDK.Internal.IDSSAMLService
{
    using Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy;

    /// <summary>
    /// SCIM group wrapper; every property reads and writes straight through to the wrapped group.
    /// </summary>
    public class IDSSCIMGroup
    {
        /// <summary>
        /// Starts from an empty group so the properties below never see a null wrapped group.
        /// </summary>
        public IDSSCIMGroup() : this(new IDS_Group()) { }

        public IDSSCIMGroup(IDS_Group group)
        {
            Group = group;
        }

        internal IDS_Group Group { get; set; }

        #region SCIM 2.0 Attributes

        /// <summary>
        /// The 'Group Id' attribute defined in SCIM.
        /// </summary>
        public string GroupId { get { return Group.GroupId; } set { Group.GroupId = value; } }

        /// <summary>
        /// The 'Group Name' attribute defined in SCIM.
        /// </summary>
        public string GroupName { get { return Group.GroupName; } set { Group.GroupName = value; } }

        /// <summary>
        /// The Guids of the users in this group
        /// </summary>
        public string[] UserGuids { get { return Group.UserGuids; } set { Group.UserGuids = value; } }

        /// <summary>
        /// Not a SCIM attribute, though it sits in that region; it passes through like the rest.
        /// </summary>
        public string AccountId { get { return Group.AccountId; } set { Group.AccountId = value; } }

        #endregion
    }
}
