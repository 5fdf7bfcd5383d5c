using System;

namespace DXP
{
    // TDragDropVaultComponentHelper is a static class with all the methods with special marshalling 
    // in the IDragDropVaultComponent interface
    public static class IDragDropVaultComponentHelper
    {

        // TDragDropVaultComponentHelper - IDragDropVaultComponent methods with special marshalling
        // Methods with "record", "model" or "out" arguments or return types
        public static DXP.IInterfaceList GetSelectedItems(this IDragDropVaultComponent dragdropvaultcomponentIntf)
        {
            // Selections travel as IInterfaceList, and a result of another type becomes null.
            object Result = (Object)dragdropvaultcomponentIntf.Internal_GetSelectedItems();
            return Result as DXP.IInterfaceList;
        }

        /// <summary>
        /// The list is passed as object, and null is forwarded unchanged.
        /// </summary>
        public static void SetSelectedItems(this IDragDropVaultComponent dragdropvaultcomponentIntf, DXP.IInterfaceList argValue)
        {
            object LocalArgValue = (DXP.IInterfaceList)argValue;
            dragdropvaultcomponentIntf.SetSelectedItems(LocalArgValue);

        }

        /// <summary>
        /// Revisions use the same list type as items, so a list from one can be passed to the other
        /// without conversion.
        /// </summary>
        public static DXP.IInterfaceList GetSelectedRevisions(this IDragDropVaultComponent dragdropvaultcomponentIntf)
        {
            object Result = (Object)dragdropvaultcomponentIntf.Internal_GetSelectedRevisions();
            return Result as DXP.IInterfaceList;
        }

        public static void SetSelectedRevisions(this IDragDropVaultComponent dragdropvaultcomponentIntf, DXP.IInterfaceList argValue)
        {
            object LocalArgValue = (DXP.IInterfaceList)argValue;
            dragdropvaultcomponentIntf.SetSelectedRevisions(LocalArgValue);

        }

    }

}
