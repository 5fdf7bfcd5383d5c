/*
 * Extension methods over the vault manager that look up, create, add and remove vaults. Vault
 * arguments are widened to object, and each untyped vault result is narrowed with as, so a missing
 * or mismatched object comes back as null instead of raising an error.
 */
using System;

namespace DXP
{
    public static class IEDMS_VaultManagerHelper
    {
        public static IEDMS_Vault GetInstalledVault(this IEDMS_VaultManager edms_vaultmanagerIntf, int argIndex)
        {
            // argIndex is forwarded without any range check, so handling an out-of-range index is
            // left to the manager.
            return edms_vaultmanagerIntf.Internal_GetInstalledVault(argIndex) as IEDMS_Vault;
        }

        public static IEDMS_Vault GetInstalledVaultByGUID(this IEDMS_VaultManager edms_vaultmanagerIntf, string argGUID)
        {
            return edms_vaultmanagerIntf.Internal_GetInstalledVaultByGUID(argGUID) as IEDMS_Vault;
        }

        public static void RemoveVault(this IEDMS_VaultManager edms_vaultmanagerIntf, IEDMS_Vault argVault)
        {
            object i = argVault;
            edms_vaultmanagerIntf.RemoveVault(i);
        }

        /// <summary>
        /// The Obsolete attribute makes the compiler warn at every call site of this method, and
        /// the same holds for GetEnterpriseVault.
        /// </summary>
        [Obsolete]
        public static IEDMS_Vault GetFirstEnterpriseVault(this IEDMS_VaultManager edms_vaultmanagerIntf)
        {
            return edms_vaultmanagerIntf.Internal_GetFirstEnterpriseVault() as IEDMS_Vault;
        }

        public static IEDMS_Vault CreateVault(this IEDMS_VaultManager edms_vaultmanagerIntf, string argVaultTypeID, bool argEnabled, string argParameters)
        {
            return edms_vaultmanagerIntf.Internal_CreateVault(argVaultTypeID, argEnabled, argParameters) as IEDMS_Vault;
        }

        public static void AddVault(this IEDMS_VaultManager edms_vaultmanagerIntf, IEDMS_Vault argVault)
        {
            object i = argVault;
            // AddVault and RemoveVault return nothing, so the vault is simply handed over as
            // object.
            edms_vaultmanagerIntf.AddVault(i);
        }

        [Obsolete]
        public static IEDMS_Vault GetEnterpriseVault(this IEDMS_VaultManager edms_vaultmanagerIntf)
        {
            return edms_vaultmanagerIntf.Internal_GetEnterpriseVault() as IEDMS_Vault;
        }
    }
}
