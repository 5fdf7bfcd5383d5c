using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board;

/// <summary>
/// PCB board name reference.
/// </summary>
public class PcbBoardNameReference : IPcbBoardReference
{
    /// <summary>
    /// Empty reference
    /// </summary>
    public static IPcbBoardReference Empty => new PcbBoardNameReference(string.Empty);

    /// <summary>
    /// PCB board name reference.
    /// </summary>
    /// <param name="sourceBoardName"></param>
    public PcbBoardNameReference(string sourceBoardName)
    {
        SourceBoardName = sourceBoardName;
    }
    /// <summary>
    /// Source board name.
    /// </summary>
    public string SourceBoardName { get; }

    /// <summary>
    /// Get hash code.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
        // Hash and equality both use only the name, so two references with the same name are the
        // same dictionary key. A null name throws here.
        return SourceBoardName.GetHashCode();
    }

    /// <summary>
    /// Equals.
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool Equals(object? obj)
    {
        // Only another PcbBoardNameReference can be equal; other IPcbBoardReference types never
        // match.
        if (obj is not PcbBoardNameReference)
        {
            return false;
        }

        // Uses ordinal, case-sensitive string comparison, so names differing only in case are
        // distinct boards.
        return SourceBoardName.Equals(((PcbBoardNameReference)obj).SourceBoardName);
    }
}
