/*
 * Casts the acquired node's integer kind to TVaultAcquiredNodeKind, with no check that the value
 * is defined.
 */
namespace DXP;

public static class IVaultAcquiredNodeHelper
{
    extension(IVaultAcquiredNode vaultacquirednodeIntf)
    {
        public TVaultAcquiredNodeKind GetNodeKind()
        {
            return (TVaultAcquiredNodeKind)vaultacquirednodeIntf.Internal_GetNodeKind();
        }
    }
}
