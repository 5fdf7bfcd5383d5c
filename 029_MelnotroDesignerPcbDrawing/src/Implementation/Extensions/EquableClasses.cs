/*
 * Supplies a shared no-op disposable and a comparer that treats two objects as equal only when
 * they are the same instance, ignoring any Equals override.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

public class EmptyDisposable : IDisposable
{
    public static EmptyDisposable Instance { get; } = new EmptyDisposable();

    public void Dispose()
    {
    }
}

public class DefaultEqualityComparer<T> : IEqualityComparer<T>
    where T : class
{
    public bool Equals(T x, T y)
    {
        return ReferenceEquals(x, y);
    }

    public int GetHashCode(T obj)
    {
        return RuntimeHelpers.GetHashCode(obj);
    }
}
