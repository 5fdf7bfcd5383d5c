/*
 * Reads and writes the Melnotro attributes on Fusion features. GetFeatureType parses the stored
 * type attribute into BoardFeatureType and falls back to Undefined. Both keepout methods fetch the
 * feature's attribute collection, update the same fixed set of keys, and write the collection
 * back. The setter stores the keepout's restriction flags as "1" or "0" along with its comment,
 * unique id, designator and the BoardArea type, while the reset writes empty strings to every one
 * of those keys.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.FusionAddIn.Enums;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Extensions
{
    public static class FusionFeatureExtensions
    {
        public static BoardFeatureType GetFeatureType(this FusionFeatureObject feature)
        {
            var featureType = AttributesHelper.GetAttributeValue(feature, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterType);
            
            // A null, empty or unrecognised value yields Undefined. This TryParse overload is
            // case-sensitive, and it also accepts a numeric string, which parses to that
            // underlying value even when no named member has it.
            if (!string.IsNullOrEmpty(featureType) &&
                Enum.TryParse(featureType, out BoardFeatureType type))
            {
                return type;
            }

            return BoardFeatureType.Undefined;
        }

        /// <summary>
        /// Tagging the type as BoardArea is what GetAllBoardAreaFeatures filters on, so a feature
        /// set up here is returned by that query.
        /// </summary>
        public static void SetKeepoutProperties(this FusionFeatureObject keepoutFeature, BoardArea keepout)
        {
            var collection = AttributesHelper.GetAttributesCollection(keepoutFeature);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsCopper", keepout.RestrictsCopper ? "1" : "0");
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsSMDPad", keepout.RestrictsSMDPad ? "1" : "0");
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsTHPad", keepout.RestrictsTHPad ? "1" : "0");
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsTrack", keepout.RestrictsTrack ? "1" : "0");
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsVia", keepout.RestrictsVia ? "1" : "0");
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "Comment", keepout.Comment);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "Uid", keepout.UniqueID);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterDesignator, keepout.Designator);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterType, "BoardArea");
            // The collection is written back to the feature in one step, after every key has been
            // updated.
            AttributesHelper.SetAttributeCollection(keepoutFeature, collection);
        }
        
        /// <summary>
        /// Each key is overwritten with an empty string rather than removed. With an empty type,
        /// the feature no longer matches BoardArea, and GetFeatureType reports Undefined for it.
        /// </summary>
        public static void ResetKeepoutProperties(this FusionFeatureObject keepoutFeature, BoardArea keepout)
        {
            var collection = AttributesHelper.GetAttributesCollection(keepoutFeature);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsCopper", string.Empty);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsSMDPad", string.Empty);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsTHPad", string.Empty);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsTrack", string.Empty);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "RestrictsVia", string.Empty);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "Comment", string.Empty);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, "Uid", string.Empty);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterDesignator, string.Empty);
            collection.AddOrUpdateAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterType, string.Empty);
            AttributesHelper.SetAttributeCollection(keepoutFeature, collection);
        }
    }
}
