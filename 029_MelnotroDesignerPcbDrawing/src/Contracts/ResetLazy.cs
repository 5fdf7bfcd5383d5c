using System;
using System.Threading;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// A lazily built value that <see cref="Reset"/> discards, so the next read builds it again.
/// </summary>
public class ResetLazy<T>
{
    private readonly Func<T> valueFactory;
    private readonly LazyThreadSafetyMode mode;
    private Lazy<T> lazy;

    public ResetLazy(Func<T> valueFactory, LazyThreadSafetyMode mode = LazyThreadSafetyMode.ExecutionAndPublication)
    {
        this.valueFactory = valueFactory;
        this.mode = mode;
        lazy = new Lazy<T>(valueFactory, mode);
    }

    public T Value => lazy.Value;

    public bool IsValueCreated => lazy.IsValueCreated;

    public void Reset()
    {
        lazy = new Lazy<T>(valueFactory, mode);
    }
}
