/*
 * Discards every reported value, giving callers that must pass an IProgress a sink that does
 * nothing.
 */
using System;

namespace Melnotro.Infrastructure.Data.Progress
{
	public class NullProgress<T> : IProgress<T>
	{
		public void Report(T value) { }
	}
}
