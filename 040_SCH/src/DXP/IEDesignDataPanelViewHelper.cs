/*
 * Casts the panel view's Internal_GetCommandsInterface result to IEDesignDataCommands with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDesignDataPanelViewHelper
{
    public static IEDesignDataCommands GetCommandsInterface(this IEDesignDataPanelView edesigndatapanelviewIntf)
    {
        return edesigndatapanelviewIntf.Internal_GetCommandsInterface() as IEDesignDataCommands;
    }
}
}
