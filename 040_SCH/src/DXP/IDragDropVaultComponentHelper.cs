/*
 * Typed get and set pairs for the selected items and selected revisions of
 * IDragDropVaultComponent, both held as IInterfaceList. Getters narrow the raw object with as,
 * giving null on a mismatch, and setters widen the list to object before forwarding.
 */
namespace DXP;

public static class IDragDropVaultComponentHelper
{
    public static IInterfaceList GetSelectedItems(this IDragDropVaultComponent dragdropvaultcomponentIntf)
    {
        return dragdropvaultcomponentIntf.Internal_GetSelectedItems() as IInterfaceList;
    }

    public static void SetSelectedItems(this IDragDropVaultComponent dragdropvaultcomponentIntf, IInterfaceList argValue)
    {
        object COMArgValue = argValue;
        dragdropvaultcomponentIntf.SetSelectedItems(COMArgValue);
        return;
    }

    public static IInterfaceList GetSelectedRevisions(this IDragDropVaultComponent dragdropvaultcomponentIntf)
    {
        return dragdropvaultcomponentIntf.Internal_GetSelectedRevisions() as IInterfaceList;
    }

    public static void SetSelectedRevisions(this IDragDropVaultComponent dragdropvaultcomponentIntf, IInterfaceList argValue)
    {
        object COMArgValue = argValue;
        dragdropvaultcomponentIntf.SetSelectedRevisions(COMArgValue);
        return;
    }
} // IDragDropVaultComponentHelper
