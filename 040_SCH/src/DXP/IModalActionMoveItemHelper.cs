/*
 * Casts the move-item action's Internal_GetSuccessGUIDs result to IWideStrings with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IModalActionMoveItemHelper
{
    public static IWideStrings GetSuccessGUIDs(this IModalActionMoveItem modalactionmoveitemIntf)
    {
        return modalactionmoveitemIntf.Internal_GetSuccessGUIDs() as IWideStrings;
    }
}
}
