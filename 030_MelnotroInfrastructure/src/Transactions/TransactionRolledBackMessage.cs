/*
 * Message carrying the sender and the transaction scope that was rolled back;
 * TransactionalDataSourceBase sends it when an outer scope ends after a rollback.
 */
using Melnotro.Infrastructure.Messaging;

namespace Melnotro.Infrastructure.Transactions
{
  public class TransactionRolledBackMessage : MessageBase
  {
    #region Public methods

    public TransactionRolledBackMessage(object sender, IDataTransactionScope transactionScope)
      : base(sender)
    {
      TransactionScope = transactionScope;
    }

    #endregion
    #region Public properties

    public IDataTransactionScope TransactionScope { get; }

    #endregion
  }
}
