/*
 * Converts an ACL entry's user scope mode between TEDM_ACLUserScopeMode and int; reading casts the
 * stored int back without checking that it names a defined value.
 */
namespace DXP;

public static class IULB_ACLEntryHelper
{
	public static void SetUserScopeMode(this IULB_ACLEntry ulb_aclentryIntf, TEDM_ACLUserScopeMode argValue)
	{
		int i = (int)argValue;
		ulb_aclentryIntf.SetUserScopeMode(i);
	}

	public static TEDM_ACLUserScopeMode GetUserScopeMode(this IULB_ACLEntry ulb_aclentryIntf)
	{
		return (TEDM_ACLUserScopeMode)ulb_aclentryIntf.Internal_GetUserScopeMode();
	}
}
