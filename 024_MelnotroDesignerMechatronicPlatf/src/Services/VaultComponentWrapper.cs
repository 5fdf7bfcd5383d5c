/*
 * Captures the vault, item, revision and content-type identifiers of a vault search item at
 * construction. It exposes them as a pipe-joined library pattern string, along with a component
 * type ID built once from the vault GUID and an item reference.
 */
using System.Collections.Generic;
using DXP;

namespace Melnotro.Designer.Mechatronic.Platform.Services
{
    public class VaultComponentWrapper
    {
        private readonly string vaultGUID;
        private readonly string itemGUID;
        private readonly string revisionGUID;
        private readonly string contentTypeGUID;
        private readonly string componentTypeID;

        public VaultComponentWrapper(IEDMS_Vault vault, IEDM_SearchItem item)
        {
            vaultGUID = vault.GetVaultGUID();
            itemGUID = item.ParameterByName("ItemGUID");
            revisionGUID = ((IEDM_Record)item).GetGUID();
            contentTypeGUID = item.ParameterByName("ContentTypeGUID");
            componentTypeID = AdBoardUtil.BuildComponentTypeID(GetItemReference(item), vaultGUID);
        }

        /// <summary>
        /// Falls back in order from the FootprintName1 parameter to Comment to the record's HRID,
        /// taking the first that is not null or empty.
        /// </summary>
        private string GetItemReference(IEDM_SearchItem item)
        {
            var reference = item.GetParameter("FootprintName1");
            if (string.IsNullOrEmpty(reference))
                reference = item.GetParameter("Comment");
            if (string.IsNullOrEmpty(reference))
                reference = ((IEDM_Record)item).GetHRID();
            return reference;
        }

        public string Pattern
        {
            get
            {
                var parts = new List<string>
                {
                    "LibrarySource=Vault",
                    "VaultGUID=" + vaultGUID,
                    "RevisionGUID=" + revisionGUID
                };
                // The two optional parts follow the three fixed ones and are left out when empty.
                // With no item GUID, for example, the result is
                // LibrarySource=Vault|VaultGUID=v|RevisionGUID=r|ContentTypeGUID=c.
                if (!string.IsNullOrEmpty(itemGUID))
                    parts.Add("ItemGUID=" + itemGUID);
                if (!string.IsNullOrEmpty(contentTypeGUID))
                    parts.Add("ContentTypeGUID=" + contentTypeGUID);
                return string.Join("|", parts);
            }
        }

        public string ComponentTypeID => componentTypeID;
    }
}
