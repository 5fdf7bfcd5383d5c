/*
 * Reads the revision and vault carried by an extended state transition notification. Each goes
 * through an untyped internal getter cast to its interface, giving null when the cast fails.
 */
namespace DXP;

public static class IValidateStateTransitionNotificationExHelper
{
    extension(IValidateStateTransitionNotificationEx validatestatetransitionnotificationexIntf)
    {
        public IULB_ItemRevision? GetRevision()
        {
            return validatestatetransitionnotificationexIntf.Internal_GetRevision() as IULB_ItemRevision;
        }

        public IEDMS_Vault? GetVault()
        {
            return validatestatetransitionnotificationexIntf.Internal_GetVault() as IEDMS_Vault;
        }
    }
}
