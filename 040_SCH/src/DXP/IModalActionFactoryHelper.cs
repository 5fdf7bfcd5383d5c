/*
 * Builds a folder modal action: the action type enum becomes an int and the vault and list become
 * object, then the created object is cast to IFolderModalAction with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IModalActionFactoryHelper
{
    public static IFolderModalAction CreateFolderModalAction(this IModalActionFactory modalactionfactoryIntf, TFolderModalActionType argActionType, IEDMS_Vault argVault, string argOriginalFolderGUID, IInterfaceList argList)
    {
        int
            inArgActionType = (int)(argActionType);
        object
            inArgVault = argVault;
        object
            inArgList = argList;
        return modalactionfactoryIntf.Internal_CreateFolderModalAction(inArgActionType, inArgVault, argOriginalFolderGUID, inArgList) as IFolderModalAction;
    }
}
}
