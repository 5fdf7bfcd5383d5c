using System;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

/// <summary>
/// The holes a drill table or drill view shows: those drilled from LowLayerName to HighLayerName (backdrilled
/// or not), or, for a counter-hole direction other than None, the counter holes drilled that way. A null pair
/// stands for all layers. Pairs with the same values are equal.
/// </summary>
public class DrillLayerPair : IEquatable<DrillLayerPair>
{
    public DrillLayerPair(string lowLayerName, string highLayerName, bool isBackdrill, CounterHoleDirection counterHoleDirection)
    {
        LowLayerName = lowLayerName;
        HighLayerName = highLayerName;
        IsBackdrill = isBackdrill;
        CounterHoleDirection = counterHoleDirection;
    }

    public string LowLayerName { get; }

    public string HighLayerName { get; }

    public bool IsBackdrill { get; }

    public CounterHoleDirection CounterHoleDirection { get; }

    /// <summary>
    /// Same grouping as the layer pair list: a counter-hole pair takes the holes of its direction, any other
    /// pair the plain holes between its two layers with the same backdrill state.
    /// </summary>
    public bool AcceptsHole(LayerStackBoardHole hole)
    {
        if (CounterHoleDirection != CounterHoleDirection.None)
        {
            return hole.CounterHoleDirection == CounterHoleDirection;
        }

        return hole.CounterHoleDirection == CounterHoleDirection.None
            && hole.TopLayerName == LowLayerName
            && hole.BottomLayerName == HighLayerName
            && hole.IsBackdrill == IsBackdrill;
    }

    public bool Equals(DrillLayerPair other)
    {
        return other is not null
            && LowLayerName == other.LowLayerName
            && HighLayerName == other.HighLayerName
            && IsBackdrill == other.IsBackdrill
            && CounterHoleDirection == other.CounterHoleDirection;
    }

    public override bool Equals(object obj) => Equals(obj as DrillLayerPair);

    public override int GetHashCode()
    {
        var hash = (LowLayerName?.GetHashCode() ?? 0) * 397 ^ (HighLayerName?.GetHashCode() ?? 0);
        return (hash * 397) ^ (IsBackdrill ? 1 : 0) ^ ((int)CounterHoleDirection << 1);
    }
}

public static class DrillLayerPairExtensions
{
    /// <summary>
    /// A copy of the pair; the all-layers pair (null) stays null.
    /// </summary>
    public static DrillLayerPair Clone(this DrillLayerPair pair)
    {
        return pair == null ? null : new DrillLayerPair(pair.LowLayerName, pair.HighLayerName, pair.IsBackdrill, pair.CounterHoleDirection);
    }
}
