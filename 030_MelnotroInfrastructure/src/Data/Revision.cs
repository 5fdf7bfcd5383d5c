using System;

namespace Melnotro.Infrastructure.Data
{
    /// <summary>
    /// One recorded revision of an item: the item, its change-set number, when it changed and who
    /// changed it.
    /// </summary>
    public class Revision<T>
    {
        /// <summary>
        /// Gets or sets the item.
        /// </summary>
        public T Item { get; set; }

        /// <summary>
        /// Gets or sets the revision/changeset ID
        /// </summary>
        /// <value>
        /// The revision/changeset ID.
        /// </value>
        public int ChangeSetId { get; set; }

        /// <summary>
        /// Gets or sets the timestamp of the modification made to the item.
        /// </summary>
        /// <value>
        /// The date.
        /// </value>
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the user that made the modification to the item.
        /// </summary>
        /// <value>
        /// The user.
        /// </value>
        public string UserId { get; set; }
    }
}
