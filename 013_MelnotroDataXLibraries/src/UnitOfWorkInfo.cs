/*
 * Holds a unit of work's id and read-only flag as a plain settable object that XLibHttpHeaders
 * writes to and reads from header text.
 */
#region Usings

using System;

using Melnotro.Infrastructure.Operations;

#endregion

namespace Melnotro.Data.XLibraries
{
    /// <summary>
    /// Unit of work info
    /// </summary>
    public class UnitOfWorkInfo
    {
        public UnitOfWorkInfo()
        { }

        /// <summary>
        /// Both values are copied here, so later changes to the unit of work do not show.
        /// </summary>
        public UnitOfWorkInfo(IUnitOfWork uow)
        {
            this.UnitOfWorkId = uow.Id;
            this.IsReadOnly = uow.IsReadOnly;
        }

        public Guid UnitOfWorkId { get; set; }

        public bool IsReadOnly { get; set; }
    }
}
