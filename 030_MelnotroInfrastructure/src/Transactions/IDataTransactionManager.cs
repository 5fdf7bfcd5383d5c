using System.Transactions;

namespace Melnotro.Infrastructure.Transactions
{
	/// <summary>
	/// A contract for a platform-specific transaction manager.
	/// </summary>
	/// <remarks>
	/// The transaction manager is a collection of data sources that participate in common transaction manager.
	/// Each data source also implements a common <see cref="IDataTransactionManager"/> interface for dependent services that are encapsulated by data sources and do not implement the respective platform-specific contract (e.g. <see cref="IReversibleOperationManager"/>).
	/// </remarks>
	public interface IDataTransactionManager : IReversibleOperationManager
	{
		/// <summary>
		/// Called by data source when the scope is initialized.
		/// </summary>
		/// <param name="scope"></param>
		void OnAfterInit(IDataTransactionScope scope);

		/// <summary>
		/// Called by data source when the scope is completed.
		/// </summary>
		/// <param name="scope"></param>
		void OnAfterComplete(IDataTransactionScope scope);
		
		/// <summary>
		/// Called by data source when the transaction is about the be committed. This method is only called for outer transaction scopes.
		/// </summary>
		/// <param name="scope"></param>
		void OnBeforeCommit(IDataTransactionScope scope);

		/// <summary>
		/// Called by data source when the transaction is completed successfully. This method is only called for outer transaction scopes.
		/// </summary>
		/// <param name="scope"></param>
		void OnAfterCommit(IDataTransactionScope scope);

		/// <summary>
		/// Called by data source when the transaction is about to be rolled back.
		/// </summary>
		/// <param name="scope"></param>
		void OnBeforeRollback(IDataTransactionScope scope);

		/// <summary>
		/// Called by data source after the transaction has been rolled back.
		/// </summary>
		/// <param name="scope"></param>
		void OnAfterRollback(IDataTransactionScope scope);

		/// <summary>
		/// Called by data source after the scope has been ended and any external transactions and connections has been closed.
		/// </summary>
		/// <param name="scope"></param>
		void OnAfterEnd(IDataTransactionScope scope);
	}
}
