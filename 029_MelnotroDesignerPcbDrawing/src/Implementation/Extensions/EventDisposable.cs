/*
 * Disposing runs the given callback again on every call; a null callback makes Dispose do nothing.
 */
using System;
namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

public class EventDisposable : IDisposable
{
    public EventDisposable(OnDisposeHandler onDispose)
    {
        OnDispose += onDispose;
    }

    public event OnDisposeHandler OnDispose;

    public void Dispose()
    {
        OnDispose?.Invoke();
    }
}
