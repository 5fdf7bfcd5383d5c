/*
 * Typed reads and writes on a TOC node. Its bounding and highlight rectangles are wrapped as new
 * DXP.Rect values, child lookup by index or by name is narrowed to ITOCNode, and its kind is cast
 * from an integer to TTOCObjectKind.
 */
namespace EDP;

public static class ITOCNodeHelper
{
    public static DXP.Rect GetState_BoundingRectangle(this ITOCNode tocnodeIntf)
    {
        return new DXP.Rect(tocnodeIntf.Internal_GetState_BoundingRectangle() as DXP.IRect);
    }

    public static DXP.Rect GetState_HighlightRectangle(this ITOCNode tocnodeIntf)
    {
        return new DXP.Rect(tocnodeIntf.Internal_GetState_HighlightRectangle() as DXP.IRect);
    }

    public static ITOCNode GetState_Children(this ITOCNode tocnodeIntf, int argIndex)
    {
        return tocnodeIntf.Internal_GetState_Children(argIndex) as ITOCNode;
    }

    public static TTOCObjectKind GetState_Kind(this ITOCNode tocnodeIntf)
    {
        return (TTOCObjectKind)tocnodeIntf.Internal_GetState_Kind();
    }

    /// <summary>
    /// Both rectangles go in as DXP.IRect and the kind as its integer value, and the int returned
    /// by the underlying AddChild is passed straight back.
    /// </summary>
    public static int AddChild(this ITOCNode tocnodeIntf, string argName, DXP.Rect argBoundingRectangle, DXP.Rect argHighlightRectangle, string argHighlightKey, int argPageIndex, bool argIsComponent, TTOCObjectKind argKind)
    {
        DXP.IRect i = argBoundingRectangle;
        DXP.IRect j = argHighlightRectangle;
        int q = (int)argKind;
        return tocnodeIntf.AddChild(argName, i, j, argHighlightKey, argPageIndex, argIsComponent, q);
    }

    /// <summary>
    /// A lookup whose result is not an ITOCNode comes back as null.
    /// </summary>
    public static ITOCNode FindChildByName(this ITOCNode tocnodeIntf, string argName)
    {
        return tocnodeIntf.Internal_FindChildByName(argName) as ITOCNode;
    }
}
