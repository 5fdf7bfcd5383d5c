/*
 * Sets the vault, item and revision on the supply chain frame in one call, widening each typed
 * argument to object in the same order.
 */
namespace DXP;

public static class IEDesignData_SupplyChainFrame2Helper
{
    extension(IEDesignData_SupplyChainFrame2 edesigndata_supplychainframe2Intf)
    {
        public void SetItem(IEDMS_Vault argVault, IULB_Item argItem, IULB_ItemRevision argRevision)
        {
            object i = argVault;
            object j = argItem;
            object q = argRevision;
            edesigndata_supplychainframe2Intf.SetItem(i, j, q);
        }
    }
}
