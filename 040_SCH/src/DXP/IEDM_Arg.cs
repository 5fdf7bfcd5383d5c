using System;

namespace DXP
{
    /// <summary>
    /// Member counts of the vault enums, passed as argCount to SetHelper when vault flag and option
    /// sets are turned into transport masks and back.
    /// </summary>
    public static class IEDM_Arg
    {
        public static readonly int VaultFlags = Enum.GetValues(typeof(TEDMS_VaultFlag)).Length;
        public static readonly int GetOptions = Enum.GetValues(typeof(TEDMS_GetOption)).Length;
    }
}
