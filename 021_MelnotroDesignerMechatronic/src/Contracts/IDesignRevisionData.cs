using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Design revision record.
    /// </summary>
    public interface IDesignRevisionData
    {
        /// <summary>Gets or sets the project ID.</summary>
        string ProjectID { get; set; }

        /// <summary>Gets or sets the revision ID.</summary>
        string ID { get; set; }

        /// <summary>Gets or sets the timestamp.</summary>
        DateTime Timestamp { get; set; }

        /// <summary>Gets or sets the user ID.</summary>
        string UserID { get; set; }

        /// <summary>Gets or sets the cached user name.</summary>
        string CachedUserName { get; set; }

        /// <summary>Gets or sets the comment.</summary>
        string Comment { get; set; }
    }
}
