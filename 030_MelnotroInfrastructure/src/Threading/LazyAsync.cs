namespace Melnotro.Infrastructure.Threading
{
	using System;
	using System.Threading.Tasks;

	/// <summary>
	/// The implementation of lazy initialization of an instance of type <typeparamref name="T"/> asynchronously.
	/// </summary>
	/// <typeparam name="T">The type of the initialized object.</typeparam>
	public class LazyAsync<T>
	{
		private readonly Func<Task<T>> valueFactory;
		/// <summary>
		/// Only the write lock is taken, so it acts as an async mutex that serialises factory
		/// calls.
		/// </summary>
		private readonly ReaderWriterLockAsync factoryLock = new ReaderWriterLockAsync();
		private T value;

		/// <summary>
		/// Initializes a new instance of the <see cref="LazyAsync{T}"/> class.
		/// </summary>
		/// <param name="valueFactory">The value factory.</param>
		public LazyAsync(Func<Task<T>> valueFactory)
		{
			this.valueFactory = valueFactory;
		}

		/// <summary>
		/// Gets a value indicating whether the value has been initialized.
		/// </summary>
		public bool IsValueCreated { get; private set; }

		/// <summary>
		/// Gets the value.
		/// </summary>
		public async Task<T> GetValue()
		{
			// Fast path without the lock once the value exists; a caller may briefly read false
			// and then wait for the lock.
			if (!this.IsValueCreated)
			{
				using (await this.factoryLock.EnterWriteLockAsync())
				{
					// Checked again under the lock so concurrent first callers run the factory
					// only once.
					if (!this.IsValueCreated)
					{
						// If the factory throws, IsValueCreated stays false and the next call runs
						// the factory again.
						this.value = await this.valueFactory();
						// Set after value is stored, so the unlocked fast path never returns a
						// value that is not yet assigned.
						this.IsValueCreated = true;
					}
				}
			}

			return this.value;
		}
	}
}
