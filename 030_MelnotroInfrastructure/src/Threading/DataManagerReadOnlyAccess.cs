/*
 * Opens read access to the data of one, two or three data managers as a single disposable scope.
 * Every overload ends in ReadOnlyAccessScopeSet.Open, which asks each manager's DataAccessManager
 * for a read scope. The returned set casts each scope's data to the matching type parameter, with
 * unused type slots filled by object.
 */
namespace Melnotro.Infrastructure.Threading
{
	using System;
	using System.Threading.Tasks;

	/// <summary>
	/// Read-only access to the data of one or more data managers at once: the read locks are taken
	/// in the order the managers are given and all released when the scope is disposed.
	/// </summary>
	public partial class DataManager
	{
		public static async Task<IReadOnlyAccessScope<TDataReadOnly1, TDataReadOnly2>> ReadOnlyAccess<TDataReadOnly1, TDataReadOnly2>(
			IDataManager<TDataReadOnly1> dataManager1, IDataManager<TDataReadOnly2> dataManager2)
		{
			return await ReadOnlyAccessScopeSet<TDataReadOnly1, TDataReadOnly2, object>.Open(dataManager1, dataManager2);
		}

		public static async Task<IReadOnlyAccessScope<TDataReadOnly1, TDataReadOnly2, TDataReadOnly3>> ReadOnlyAccess<TDataReadOnly1, TDataReadOnly2, TDataReadOnly3>(
			IDataManager<TDataReadOnly1> dataManager1, IDataManager<TDataReadOnly2> dataManager2, IDataManager<TDataReadOnly3> dataManager3)
		{
			return await ReadOnlyAccessScopeSet<TDataReadOnly1, TDataReadOnly2, TDataReadOnly3>.Open(dataManager1, dataManager2, dataManager3);
		}

		/// <summary>
		/// This one-manager entry point is internal; callers reach it through the ReadOnlyAccess
		/// extension method below.
		/// </summary>
		internal static async Task<IReadOnlyAccessScope<TDataReadOnly>> OpenReadOnlyAccess<TDataReadOnly>(IDataManager<TDataReadOnly> dataManager)
		{
			return await ReadOnlyAccessScopeSet<TDataReadOnly, object, object>.Open(dataManager);
		}

		private sealed class ReadOnlyAccessScopeSet<T1, T2, T3> : IReadOnlyAccessScope<T1>, IReadOnlyAccessScope<T1, T2>, IReadOnlyAccessScope<T1, T2, T3>
		{
			private readonly IDataAccessManagerScope[] scopes;

			private ReadOnlyAccessScopeSet(IDataAccessManagerScope[] scopes)
			{
				this.scopes = scopes;
			}

			/// <summary>
			/// Each read scope is awaited before the next one is requested, so the locks are taken
			/// strictly in argument order.
			/// </summary>
			public static async Task<ReadOnlyAccessScopeSet<T1, T2, T3>> Open(params IDataManager[] dataManagers)
			{
				var scopes = new IDataAccessManagerScope[dataManagers.Length];
				try
				{
					for (int i = 0; i < dataManagers.Length; i++)
					{
						// Only DataManager instances expose a DataAccessManager. Any other
						// implementation, or null, ends in an ArgumentException, and the scopes
						// opened before it are released.
						var dataManager = dataManagers[i] as DataManager
							?? throw new ArgumentException($"{dataManagers[i]?.GetType().Name ?? "null"} is no data manager with data access", nameof(dataManagers));
						scopes[i] = await dataManager.DataAccessManager.ReadOnlyAccessAsync();
					}
				}
				catch
				{
					// Slots not yet filled are still null and are skipped, so only the scopes
					// already opened are disposed before the exception propagates.
					foreach (var scope in scopes)
						scope?.Dispose();
					throw;
				}
				return new ReadOnlyAccessScopeSet<T1, T2, T3>(scopes);
			}

			public T1 Data => Data1;

			/// <summary>
			/// scopes holds one entry per manager given, so Data2 needs at least two managers and
			/// Data3 needs three.
			/// </summary>
			public T1 Data1 => (T1)scopes[0].Data;

			public T2 Data2 => (T2)scopes[1].Data;

			public T3 Data3 => (T3)scopes[2].Data;

			public void Dispose()
			{
				// Releases the scopes in reverse order of acquisition.
				for (int i = scopes.Length - 1; i >= 0; i--)
					scopes[i].Dispose();
			}
		}
	}

	public static class DataManagerReadOnlyAccessExtensions
	{
		public static async Task<IReadOnlyAccessScope<TDataReadOnly>> ReadOnlyAccess<TDataReadOnly>(this IDataManager<TDataReadOnly> dataManager)
		{
			return await DataManager.OpenReadOnlyAccess<TDataReadOnly>(dataManager);
		}

		public static Task<IReadOnlyAccessScope<TDataReadOnly1, TDataReadOnly2, TDataReadOnly3>> ReadOnlyAccess<TDataReadOnly1, TDataReadOnly2, TDataReadOnly3>(
			this IDataManager<TDataReadOnly1> dataManager1, IDataManager<TDataReadOnly2> dataManager2, IDataManager<TDataReadOnly3> dataManager3)
		{
			return DataManager.ReadOnlyAccess(dataManager1, dataManager2, dataManager3);
		}
	}
}
