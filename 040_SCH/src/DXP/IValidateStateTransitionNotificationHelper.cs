/*
 * Reads the revision, vault and state transition from a state transition notification. Revision
 * and vault are cast to their interfaces. The transition comes back as an unsigned native integer
 * that UIntPtrHelper converts from the raw object.
 */
namespace DXP;

public static class IValidateStateTransitionNotificationHelper
{
    extension(IValidateStateTransitionNotification validatestatetransitionnotificationIntf)
    {
        public IULB_ItemRevision? GetRevision()
        {
            return validatestatetransitionnotificationIntf.Internal_GetRevision() as IULB_ItemRevision;
        }

        public nuint GetStateTransition()
        {
            return UIntPtrHelper.FromObject(validatestatetransitionnotificationIntf.Internal_GetStateTransition());
        }

        public IEDMS_Vault? GetVault()
        {
            return validatestatetransitionnotificationIntf.Internal_GetVault() as IEDMS_Vault;
        }
    }
}
