/*
 * Gets an acquired revision node by index from the acquisition result, as IVaultAcquiredNode or
 * null.
 */
namespace DXP;

public static class IVaultAcquisitionResultHelper
{
    extension(IVaultAcquisitionResult vaultacquisitionresultIntf)
    {
        public IVaultAcquiredNode? GetAcquiredRevision(int argIndex)
        {
            return vaultacquisitionresultIntf.Internal_GetAcquiredRevision(argIndex) as IVaultAcquiredNode;
        }
    }
}
