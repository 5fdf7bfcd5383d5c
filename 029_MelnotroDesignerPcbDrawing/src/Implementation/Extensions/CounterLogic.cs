using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

/// <summary>
/// Raises the shared counter on construction and lowers it on Dispose, so a using block marks a
/// counted scope. Nested scopes stack, and disposing twice lowers the counter twice.
/// </summary>
public class CounterLogic : IDisposable
{
    private readonly Counter item;

    public CounterLogic(Counter item)
    {
        this.item = item;
        this.item.AddCount();
    }

    public void Dispose()
    {
        item.ReleaseCount();
    }
    
    public bool IsCounting => item.IsCounting;
}
