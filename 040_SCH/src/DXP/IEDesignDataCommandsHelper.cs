/*
 * Typed wrappers for the design data panel's commands and their state queries: each widens the
 * IServerDocumentView to object and passes the remaining arguments straight through. The Command_
 * methods cover refresh, vault configuration and vault focus, and each GetState_ method fills the
 * caller's ref values for the same command. Because these values are ref, whatever the interface
 * writes lands in the caller's variables.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDesignDataCommandsHelper
{
    /// <summary>
    /// argParameters is ref, so a change the command makes to it is visible to the caller after
    /// return.
    /// </summary>
    public static void Command_RefreshCurrentView(this IEDesignDataCommands edesigndatacommandsIntf, IServerDocumentView argView, ref string argParameters)
    {
        object
            inArgView = argView;
        edesigndatacommandsIntf.Command_RefreshCurrentView(inArgView, ref argParameters);
    }

    public static void Command_ConfigureInstalledVaults(this IEDesignDataCommands edesigndatacommandsIntf, IServerDocumentView argView, ref string argParameters)
    {
        object
            inArgView = argView;
        edesigndatacommandsIntf.Command_ConfigureInstalledVaults(inArgView, ref argParameters);
    }

    public static void Command_FocusVault(this IEDesignDataCommands edesigndatacommandsIntf, IServerDocumentView argView, ref string argParameters)
    {
        object
            inArgView = argView;
        edesigndatacommandsIntf.Command_FocusVault(inArgView, ref argParameters);
    }

    /// <summary>
    /// argEnabled, argChecked, argVisible and argCaption are ref and come back as the interface
    /// leaves them, while argImage is passed by value and any reassignment of it is not seen by the
    /// caller.
    /// </summary>
    public static void GetState_RefreshCurrentView(this IEDesignDataCommands edesigndatacommandsIntf, IServerDocumentView argView, ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage)
    {
        object
            inArgView = argView;
        edesigndatacommandsIntf.GetState_RefreshCurrentView(inArgView, ref argParameters, ref argEnabled, ref argChecked, ref argVisible, ref argCaption, argImage);
    }

    public static void GetState_ConfigureInstalledVaults(this IEDesignDataCommands edesigndatacommandsIntf, IServerDocumentView argView, ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage)
    {
        object
            inArgView = argView;
        edesigndatacommandsIntf.GetState_ConfigureInstalledVaults(inArgView, ref argParameters, ref argEnabled, ref argChecked, ref argVisible, ref argCaption, argImage);
    }

    public static void GetState_FocusVault(this IEDesignDataCommands edesigndatacommandsIntf, IServerDocumentView argView, ref string argParameters, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, string argImage)
    {
        object
            inArgView = argView;
        edesigndatacommandsIntf.GetState_FocusVault(inArgView, ref argParameters, ref argEnabled, ref argChecked, ref argVisible, ref argCaption, argImage);
    }
}
}
