/*
 * Builds and parses part names of downloaded models in the form basicName_revisionId. The
 * generator joins the two parts with '_', and both Try methods read the text after the last '_' as
 * the revision.
 */
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts.Utilities
{
    public static class Board3dBodyModelDataUtils
    {
        public const char VaultRevisionDelimiter = '_';

        public static bool TryGetVaultRevisionNumberForDownloadedModel(Board3dBodyModelData modelData, out int vaultRevisionNumber)
        {
            // For example "Body_Rev_12" gives "12", which parses to 12. A name without '_' is
            // taken whole, so "Body" fails the number parse but is returned as the revision
            // string.
            var lastPart = modelData?.ModelPartName?.Split(VaultRevisionDelimiter).LastOrDefault();

            // A null model, a null name or a trailing '_' leaves the last part empty, so the
            // method returns false with 0.
            if (!string.IsNullOrEmpty(lastPart) && int.TryParse(lastPart, out vaultRevisionNumber))
            {
                return true;
            }

            vaultRevisionNumber = 0;
            return false;
        }

        public static bool TryGetVaultRevisionForDownloadedModel(Board3dBodyModelData modelData, out string vaultRevision)
        {
            var lastPart = modelData?.ModelPartName?.Split(VaultRevisionDelimiter).LastOrDefault();

            if (!string.IsNullOrEmpty(lastPart))
            {
                vaultRevision = lastPart;
                return true;
            }

            vaultRevision = null;
            return false;
        }

        public static string GenerateModelPartNameForDownloadedModel(string basicName, string revisionId)
        {
            return $"{basicName}{VaultRevisionDelimiter}{revisionId}";
        }
    }
}
