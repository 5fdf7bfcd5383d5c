/*
 * Casts the move-folder action's Internal_GetSuccessGUIDs result to IWideStrings with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IModalActionMoveFolderHelper
{
    public static IWideStrings GetSuccessGUIDs(this IModalActionMoveFolder modalactionmovefolderIntf)
    {
        return modalactionmovefolderIntf.Internal_GetSuccessGUIDs() as IWideStrings;
    }
}
}
