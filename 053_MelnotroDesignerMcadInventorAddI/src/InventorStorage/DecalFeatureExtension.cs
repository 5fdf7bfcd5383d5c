/*
 * Extension methods that keep add-in data on a decal feature in ParamsStorage. Each decal has one
 * general storage name plus a separate name for each of its four image types (base, paste,
 * overlay, solder). The top flag goes to the general storage. Every other accessor takes a
 * DecalImageType and looks up its storage name in a dictionary, so the same parameter name can
 * hold a different value for each image type on one decal.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Inventor;
using static Melnotro.Designer.Mcad.InventorAddIn.InventorStorage.ParamsStorage;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class DecalFeatureExtension
    {
        private const string CollaborationStorageNAME = "MelnotroInventorDecalAttribSet";

        private const string BaseLayerStorageNAME = "MelnotroInventorDecalAttribSet_Base";

        private const string PasteLayerStorageNAME = "MelnotroInventorDecalAttribSet_Paste";

        private const string OverlayLayerStorageNAME = "MelnotroInventorDecalAttribSet_Overlay";

        private const string SolderLayerStorageNAME = "MelnotroInventorDecalAttribSet_Solder";

        /// <summary>
        /// Maps each image type to its own storage name. A DecalImageType value without an entry
        /// here makes every per-type method, including CollaborationStorageName(imageType), throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<DecalImageType, string> storageDictionary = new Dictionary<DecalImageType, string>
                                                                                       {
                                                                                           {DecalImageType.Base, BaseLayerStorageNAME},
                                                                                           {DecalImageType.Paste, PasteLayerStorageNAME},
                                                                                           {DecalImageType.Overlay, OverlayLayerStorageNAME},
                                                                                           {DecalImageType.Solder, SolderLayerStorageNAME}
                                                                                       };

        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        public static string CollaborationStorageName(DecalImageType imageType)
        {
            return storageDictionary[imageType];
        }

        /// <summary>
        /// The top/bottom flag is kept in the general decal storage, not in any per-image-type
        /// storage.
        /// </summary>
        public static void SetAsTopDecal(this DecalFeature feature, bool isTop)
        {
            SetBooleanParameter(feature, CollaborationStorageNAME, DecalIsTop, isTop);
        }

        /// <summary>
        /// The result is nullable, unlike IsBottomPlacement on occurrences, which returns a plain
        /// bool.
        /// </summary>
        public static bool? IsTopDecal(this DecalFeature feature)
        {
            return GetBooleanParameterEx(feature, CollaborationStorageNAME, DecalIsTop);
        }
        
        public static string GetParameter(this DecalFeature feature, DecalImageType imageType, string paramName)
        {
            return ParamsStorage.GetParameter(feature, storageDictionary[imageType], paramName);
        }

        public static void SetParameter(this DecalFeature feature, DecalImageType imageType, string paramName, string value)
        {
            ParamsStorage.SetParameter(feature, storageDictionary[imageType], paramName, value);
        }

        /// <summary>
        /// A missing value reads as 0 through GetValueOrDefault; nothing here separates an unset
        /// value from a stored 0.
        /// </summary>
        public static int GetIntParameter(this DecalFeature feature, DecalImageType imageType, string paramName)
        {
            var res = GetIntegerParameter(feature, storageDictionary[imageType], paramName);
            return res.GetValueOrDefault();
        }

        public static void SetIntParameter(this DecalFeature feature, DecalImageType imageType, string paramName, int value)
        {
            SetIntegerParameter(feature, storageDictionary[imageType], paramName, value);
        }
        
        /// <summary>
        /// The platform layer id is kept per image type, so each of a decal's four layers can carry
        /// its own id; an unset id reads as 0.
        /// </summary>
        public static int GetPlatformLayerId(this DecalFeature feature, DecalImageType imageType)
        {
            return GetIntegerParameter(feature, storageDictionary[imageType], LayerParameterPlatformLayerId).GetValueOrDefault();
        }

        public static void SetPlatformLayerId(this DecalFeature feature, DecalImageType imageType, int value)
        {
            SetIntegerParameter(feature, storageDictionary[imageType], LayerParameterPlatformLayerId, value);
        }
    }
}
