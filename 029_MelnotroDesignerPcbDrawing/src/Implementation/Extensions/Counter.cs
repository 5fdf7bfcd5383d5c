/*
 * Integer counter that CounterLogic raises on construction and lowers on disposal.
 */
using System.Diagnostics;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

[DebuggerDisplay("{Count}")]
public class Counter
{
    private int count;

    public Counter()
    {
        count = 0;
    }

    public void AddCount()
    {
        count++;
    }

    public void ReleaseCount()
    {
        // There is no lower bound, so releasing more often than adding makes the count negative.
        count--;
    }

    public void Reset()
    {
        count = 0;
    }

    public int Count => count;

    /// <summary>
    /// True for any nonzero count, including a negative one.
    /// </summary>
    public bool IsCounting => count != 0;

    public override string ToString()
    {
        return Count.ToString();
    }
}
