/*
 * Converts board view sides between the model enum, which carries a separate OCC flag, and the
 * view-model enum, which folds that flag into the member name as an OCC suffix. Both directions go
 * through the member name as a string and parse it back into the other enum.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

internal static class BoardViewModelHelper
{
    private const string OccSufix = "OCC";

    public static BoardAssemblyViewModelViewSide ToViewModelSide(
        this BoardAssemblyViewSide side, bool useOCC = false)
    {
        string sideStr = side.ToString();
        // Top and Bottom never get the suffix (the view-model enum has no TopOCC/BottomOCC), so
        // they map to the same name whatever useOCC is.
        if (useOCC && side != BoardAssemblyViewSide.Top && side != BoardAssemblyViewSide.Bottom)
        {
            sideStr += OccSufix;
        }

        // Enum.Parse throws if the built name is not a member of the view-model enum.
        var result = (BoardAssemblyViewModelViewSide)Enum.Parse(typeof(BoardAssemblyViewModelViewSide), sideStr);
        if (!Enum.IsDefined(typeof(BoardAssemblyViewModelViewSide), result))
        {
            throw new Exception();
        }
        return result;
    }

    public static BoardAssemblyViewSide ToModelSide(
        this BoardAssemblyViewModelViewSide side, out bool useOCC)
    {
        string sideStr = side.ToString();
        // Any name containing the suffix sets useOCC, and every occurrence is stripped, so a name
        // "<side>OCC" parses as "<side>" in the model enum.
        useOCC = sideStr.Contains(OccSufix);
        if (useOCC)
        {
            sideStr = sideStr.Replace(OccSufix, "");
        }

        var result = (BoardAssemblyViewSide)Enum.Parse(typeof(BoardAssemblyViewSide), sideStr);
        if (!Enum.IsDefined(typeof(BoardAssemblyViewSide), result))
        {
            throw new Exception();
        }
        return result;
    }
}
