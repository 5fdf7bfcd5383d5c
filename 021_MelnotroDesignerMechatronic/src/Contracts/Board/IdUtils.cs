using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Ids of component types that come from a managed library: the library, item and revision
    /// GUIDs joined by '|'.
    /// </summary>
    public static class IdUtils
    {
        public const char TypeIdSeparator = '|';

        /// <summary>
        /// Id of a harness connector type: its model name and design item id joined by '|'.
        /// </summary>
        public static string CreateTypeId(string modelName, string designItemId)
        {
            return modelName + TypeIdSeparator + designItemId;
        }

        /// <summary>
        /// Splits a library type id into its three GUIDs; false, with empty parts, for any other id.
        /// With logFailure a failed parse is written to the debug log.
        /// </summary>
        public static bool TryParseTypeId(string typeId, bool logFailure, IErrorHandlingService errorHandlingService,
            out string libraryGuid, out string itemGuid, out string revisionGuid)
        {
            libraryGuid = string.Empty;
            itemGuid = string.Empty;
            revisionGuid = string.Empty;

            var parts = typeId?.Split(TypeIdSeparator);
            Guid guid;
            if (parts == null || parts.Length != 3 || !Array.TrueForAll(parts, p => Guid.TryParse(p, out guid)))
            {
                if (logFailure)
                {
                    errorHandlingService?.Logger?.Debug("Component type id is not a library id: " + typeId);
                }
                return false;
            }

            libraryGuid = parts[0];
            itemGuid = parts[1];
            revisionGuid = parts[2];
            return true;
        }
    }
}
