/*
 * Stores decal settings on NX raster images as named parameters, one storage name per decal image
 * layer. The top-or-bottom flag is kept under one shared storage name. Per-layer values go under
 * that layer's storage name, and the layer name is appended to the parameter name, so one
 * parameter name can hold a separate value for each layer. Each per-layer accessor looks up the
 * storage name in the dictionary first, so an image type without an entry throws
 * KeyNotFoundException before anything is read or written.
 */
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using static Melnotro.Designer.Mcad.NXAddIn.MechatronicAddIn;
using NXOpen.Display;
using NXOpen;
using System.Collections.Generic;

namespace Melnotro.Designer.Mcad.NXAddIn.NXStorage
{
    public static class DecalStorage
    {
        private const string CollaborationStorageNAME = "Melnotro_NX_DecalAttribSet";
        private const string BaseLayerStorageNAME = "Melnotro_NX_DecalAttribSet_Base";
        private const string PasteLayerStorageNAME = "Melnotro_NX_DecalAttribSet_Paste";
        private const string OverlayLayerStorageNAME = "Melnotro_NX_DecalAttribSet_Overlay";
        private const string SolderLayerStorageNAME = "Melnotro_NX_DecalAttribSet_Solder";

        /// <summary>
        /// Maps exactly four image types (Base, Paste, Overlay, Solder) to their storage names. Any
        /// other DecalImageType value fails in the indexer.
        /// </summary>
        private static readonly Dictionary<DecalImageType, string> storageDictionary =
                                                    new Dictionary<DecalImageType, string>
                                                   {
                                                        {DecalImageType.Base, BaseLayerStorageNAME},
                                                        {DecalImageType.Paste, PasteLayerStorageNAME },
                                                        {DecalImageType.Overlay, OverlayLayerStorageNAME },
                                                        {DecalImageType.Solder, SolderLayerStorageNAME }
                                                   };
        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        public static string CollaborationStorageName(DecalImageType imageType)
        {
            return storageDictionary[imageType];
        }

        public static void SetAsTopDecal(this RasterImage feature, bool isTop)
        {
            feature.SetBooleanParameter(CollaborationStorageNAME,ParamsStorage.DecalIsTop, isTop);
        }

        public static bool? IsTopDecal(this RasterImage feature)
        {
            return feature.GetBooleanParameter(CollaborationStorageNAME, ParamsStorage.DecalIsTop);
        }

        public static void SetParameter(this RasterImage feature, DecalImageType imageType, string paramName, string value)
        {
            // Builds the key from the parameter name and the layer, so "Width" on Paste is stored
            // as "Width_Paste" under "Melnotro_NX_DecalAttribSet_Paste". The getters build the
            // same key, so they must be given the same image type to find the value.
            feature.SetParameter(storageDictionary[imageType], paramName + "_" + imageType.ToString(), value);
        }
        public static void SetIntParameter(this RasterImage feature, DecalImageType imageType, string paramName, int value)
        {
            feature.SetIntegerParameter( storageDictionary[imageType], paramName + "_" + imageType.ToString(), value);
        }
        public static string GetParameter(this RasterImage feature, DecalImageType imageType, string paramName)
        {
            return feature.GetParameter(storageDictionary[imageType], paramName + "_" + imageType.ToString(), false);
        }
        public static int GetIntParameter(this RasterImage feature, DecalImageType imageType, string paramName)
        {
            // A missing integer comes back as 0 through "?? default", so an unset value cannot be
            // told apart from a stored zero.
            return feature.GetIntegerParameter(storageDictionary[imageType], paramName + "_" + imageType.ToString()) ?? default;
        }
    }
}
