using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Melnotro.Infrastructure.Threading
{
	/// <summary>
	/// A read-only scope for no data.
	/// </summary>
	/// <seealso cref="System.IDisposable" />
	public interface IReadOnlyAccessScope : IDisposable
	{
		/// <summary>
		/// Gets the read-only access to locked data.
		/// </summary>
		/// <value>
		/// The data.
		/// </value>
		[NotNull]
		IReadOnlyDictionary<DataManager, object> Data { get; }
	}

	/// <summary>
	/// A read-only scope for one data manager of specified type.
	/// </summary>
	/// <typeparam name="TDataReadOnly1">The type of the data for first data manager.</typeparam>
	/// <seealso cref="System.IDisposable" />
	[UsedImplicitly]
	public interface IReadOnlyAccessScope<out TDataReadOnly1> : IDisposable
	{
		/// <summary>
		/// Gets the first read-only access to locked data of type <typeparamref name="TDataReadOnly1"/>.
		/// </summary>
		/// <value>
		/// The data 1.
		/// </value>
		TDataReadOnly1 Data { get; }
	}

	/// <summary>
	/// A read-only scope for two data managers of specified types.
	/// </summary>
	/// <typeparam name="TDataReadOnly1">The type of the data for first data manager.</typeparam>
	/// <typeparam name="TDataReadOnly2">The type of the data for second data manager.</typeparam>
	/// <seealso cref="System.IDisposable" />	
	[UsedImplicitly]
	public interface IReadOnlyAccessScope<out TDataReadOnly1, out TDataReadOnly2> : IDisposable
	{
		/// <summary>
		/// Gets the first read-only access to locked data of type <typeparamref name="TDataReadOnly1"/>.
		/// </summary>
		/// <value>
		/// The data 1.
		/// </value>
		TDataReadOnly1 Data1 { get; }

		/// <summary>
		/// Gets the second read-only access to locked data of type <typeparamref name="TDataReadOnly2"/>.
		/// </summary>
		/// <value>
		/// The data 2.
		/// </value>
		TDataReadOnly2 Data2 { get; }
	}

	/// <summary>
	/// A read-only scope for three data managers of specified types.
	/// </summary>
	/// <typeparam name="TDataReadOnly1">The type of the data for first data manager.</typeparam>
	/// <typeparam name="TDataReadOnly2">The type of the data for second data manager.</typeparam>
	/// <typeparam name="TDataReadOnly3">The type of the data for third data manager.</typeparam>
	/// <seealso cref="System.IDisposable" />
	[UsedImplicitly]
	public interface IReadOnlyAccessScope<out TDataReadOnly1, out TDataReadOnly2, out TDataReadOnly3> : IDisposable
	{
		/// <summary>
		/// Gets the first read-only access to locked data of type <typeparamref name="TDataReadOnly1"/>.
		/// </summary>
		/// <value>
		/// The data 1.
		/// </value>
		TDataReadOnly1 Data1 { get; }

		/// <summary>
		/// Gets the second read-only access to locked data of type <typeparamref name="TDataReadOnly2"/>.
		/// </summary>
		/// <value>
		/// The data 2.
		/// </value>
		TDataReadOnly2 Data2 { get; }

		/// <summary>
		/// Gets the third read-only access to locked data of type <typeparamref name="TDataReadOnly3"/>.
		/// </summary>
		/// <value>
		/// The data 3.
		/// </value>
		TDataReadOnly3 Data3 { get; }
	}
}
