using System;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Threading
{

	/// <summary>
	/// A scope that group the data access operation.
	/// </summary>
	public interface IDataAccessManagerScope : IDisposable
	{
		/// <summary>
		/// Gets the operation identifier if the scope supports it.
		/// </summary>
		/// <value>
		/// The operation identifier.
		/// </value>
		string OperationId { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is disposed.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is disposed; otherwise, <c>false</c>.
		/// </value>
		bool IsDisposed { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is read only.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is read only; otherwise, <c>false</c>.
		/// </value>
		bool IsReadOnly { get; }

		/// <summary>
		/// Gets the data. The data may be read-only depending in <see cref="IsReadOnly"/> flag.
		/// </summary>
		/// <value>
		/// The data.
		/// </value>
		object Data { get; }

		/// <summary>
		/// Gets the optional context of operation.
		/// </summary>
		/// <value>
		/// The context.
		/// </value>
		object Context { get; }

		/// <summary>
		/// Upgrades the scope to be writable, if the scope currently cannot write.
		/// </summary>
		/// <param name="writerExitLockAction">The optional exit lock function when upgrading.</param>
		/// <returns>A <see cref="IDataAccessManagerScope"/> that can be used to write to the inner data; otherwise, <c>null</c> if the scope cannot be upgraded.</returns>
		[ContractAnnotation("=>null, writerExitLockAction:canbenull; =>notnull, writerExitLockAction:notnull")]
		IDataAccessManagerScope UpgradeToWritable([CanBeNull]Action<IDataAccessManagerScope> writerExitLockAction = null);

		/// <summary>
		/// Downgrades the current scope to reader, if the scope currently is writable.
		/// </summary>
		/// <param name="readerExitLockAction">The optional exit lock function when upgrading.</param>
		/// <returns>A <see cref="IDataAccessManagerScope"/> that can be used to read the inner data; otherwise, <c>null</c> if the scope cannot be downgraded.</returns>
		[ContractAnnotation("=>null, readerExitLockAction:canbenull; =>notnull, readerExitLockAction:notnull")]
		IDataAccessManagerScope DowngradeToReadOnly([CanBeNull] Action<IDataAccessManagerScope> readerExitLockAction = null);

		/// <summary>
		/// Clones the specified context.
		/// </summary>
		/// <param name="context">The context of the new scope.</param>
		/// <param name="readerExitLockAction">The reader exit lock action.</param>
		/// <param name="writerExitLockAction">The writer exit lock action.</param>
		/// <returns></returns>
		IDataAccessManagerScope Clone(object context = null, Action<IDataAccessManagerScope> readerExitLockAction = null, Action<IDataAccessManagerScope> writerExitLockAction = null);
	}
}
