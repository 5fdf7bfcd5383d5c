using System;
using System.Linq;
using Melnotro.Infrastructure.Operations;

namespace Melnotro.ActiveManufacturing.Contracts
{
    /// <summary>
    /// A description of an external AMF transaction.
    /// </summary>
    public class AmfExternalTransactionInfo
    {
        /// <summary>
        /// Identifier of the external transaction.
        /// </summary>
        public string TransactionId { get; set; }

        /// <summary>
        /// Transaction timeout.
        /// </summary>
        public TimeSpan? Timeout { get; set; }
    }

    /// <summary>
    /// A description of an external AMF unit of work.
    /// </summary>
    public class UnitOfWorkInfo
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public UnitOfWorkInfo()
        {
        }
        
        /// <summary>
        /// Constructs an instance from a unit of work.
        /// </summary>
        /// <param name="uow">The unit of work.</param>
        public UnitOfWorkInfo(IUnitOfWork uow)
        {
            // Only the id and the read-only flag are copied, which is all the unit-of-work header
            // carries. A null uow throws here because it is dereferenced.
            UnitOfWorkId = uow.Id;
            IsReadOnly = uow.IsReadOnly;
        }
        
        /// <summary>
        /// Identifier of the unit of work.
        /// </summary>
        public Guid UnitOfWorkId { get; set; }

        /// <summary>
        /// Whether the unit of work is to be read-only.
        /// </summary>
        public bool IsReadOnly { get; set; }
    }    
}
