/*
 * Defines the key strings under which Melnotro stores its project, component, feature, constraint,
 * layer and image values, and reads, writes, deletes and searches those values by group and name.
 * GetAttributesCollection parses the stored JSON of a host IAttributableObject into an
 * AttributeCollection, callers change that collection in memory, and SaveAttributeCollection
 * writes it back as JSON. A change made through one method is visible to the others only after
 * that save. Dates are converted to and from a fixed, culture-invariant text form so they can be
 * stored as attribute strings.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.FusionAddIn
{
    /// <summary>
    /// All Melnotro attribute groups on a design object live in one host attribute as a single JSON
    /// document. Every read and write here goes through that attribute, so each write reloads and
    /// resaves the whole document.
    /// </summary>
    public static class AttributesHelper
    {
        /// <summary>
        /// it has slash and double colon instead of one colon to make it output safe (file names cannot contain colons and xml understands double colon)
        /// </summary>
        private const string DateTimeFormatString = "yyyy-MM-dd/HH::mm::ss";

        /// <summary>
        /// Shared by the component, feature and layer designator keys and by the component and
        /// component type id keys, so all of them use the same key text and differ only by the
        /// group they are stored in.
        /// </summary>
        private const string DesignatorParamNAME = "Designator";
        private const string IdParamNAME = "Id";

        /// <summary>
        /// Host group and attribute name that hold the whole JSON document; every read, write and
        /// search below goes through this one pair, so changing either string hides values saved
        /// under the old pair.
        /// </summary>
        private static string MelnotroGlobalAttributesGroupName { get { return "MelnotroAttributesGroup"; } }
        private static string MelnotroGlobalAttributesName { get { return "MelnotroAttributes"; } }

        /// <summary>
        /// Serialized component and variants per board assembly
        /// </summary>
        public static string MelnotroSerializedComponentsGroupName { get { return "MelnotroSerializedComponentsGroup"; } }
        public static string MelnotroSerializedComponentsName { get { return "MelnotroSerializedComponents"; } }

        // component and constraints group names
        public static string MelnotroAttributesGroupName { get { return "MelnotroCoDesignerAttributes"; } }
        /// <summary>
        /// These group names are keys inside the JSON document, not host attribute groups; a value
        /// is found only by the same group and name it was saved with.
        /// </summary>
        public static string MelnotroProjectParamatersGroupName { get { return "MelnotroCoDesignerProjectParamaters"; } }
        public static string MelnotroComponentAttributesGroupName { get { return "MelnotroCoDesignerComponentAttributes"; } }
        public static string MelnotroPCBComponentAttributes { get { return "MelnotroPCBComponentAttributes"; } }

        /// <summary>
        /// Layer values are split into three groups for top, bottom and non-decal layers, so a
        /// caller picks the group for the layer before reading or writing.
        /// </summary>
        public static string MelnotroTopLayersAttributesGroupName { get { return "MelnotroCoDesignerLayerAttributes_Top"; } }
        public static string MelnotroBottomLayersAttributesGroupName { get { return "MelnotroCoDesignerLayerAttributes_Bottom"; } }
        public static string MelnotroNonDecalLayersAttributesGroupName { get { return "MelnotroCoDesignerLayerAttributes_NonDecal"; } }

        #region Project

        // project parameters
        public static string ProjectParameterVaultGuid { get { return "altVaultGuid"; } }
        public static string ProjectParameterManagedProjectGuid { get { return "altProjectGuid"; } }
        public static string ProjectParameterManagedProjectType { get { return "altProjectType"; } }
        public static string ProjectParameterManagedProjectName { get { return "altProjectName"; } }
        public static string ProjectParameterLastAcknowledgement { get { return "lastAcknowledgement"; } }
        public static string ProjectParameterVariantId { get { return "altProjectVariantId"; } }
        public static string ProjectParameterVariantName { get { return "altProjectVariantName"; } }

        public static string ProjectParameterEnclosureBodies { get { return "EnclosureBodies"; } }
        public static string ProjectParameterRTPCutouts { get { return "RTPCutouts"; } }

        #endregion

        #region Component 

        // component parameters
        public static string ComponentParameterType { get { return "ComponentType"; } }
        public static string ComponentParameterId { get { return IdParamNAME; } }
        public static string ComponentParameterDesignator { get { return DesignatorParamNAME; } }
        public static string ComponentParameterIsMarkedAsAssociatedByCCID { get { return "IsMarkedAsAssociatedByCCID"; } }

        #endregion

        #region Component Type

        // component type attributes
        public static string ComponentTypeParameterId { get { return IdParamNAME; } }
        public static string ComponentTypeParameterItemGuid { get { return "ItemGuid"; } }
        public static string ComponentTypeParameterRevisionGuid { get { return "RevisionGuid"; } }
        public static string ComponentTypeParameterDisplayName { get { return "ModelDisplayName"; } }
        public static string ComponentTypeParameterPartName { get { return "ModelPartName"; } }
        public static string ComponentTypeParameterIdOnServer { get { return "ModelIdOnServer"; } }
        public static string ComponentTypeParameterFileHash { get { return "ModelFileHash"; } }
        public static string ComponentTypeParameterFilePath { get { return "ModelFilePath"; } }
        public static string ComponentTypeParameterIsFallback { get { return "ModelIsFallback"; } }
        public static string ComponentTypeParameterHeight { get { return "ModelHeight"; } }
        public static string ComponentTypeParameterExtension { get { return "ModelExtension"; } }

        //New parameters for AD22
        public static string ComponentTypeParameterProperties { get { return "ComponentTypeParameterProperties"; } }
        public static string ComponentVariantParameter { get { return "ComponentVariantParameter"; } }

        #endregion

        #region Features

        // feature parameters
        public static string FeatureParameterType { get { return "FeatureType"; } }
        public static string FeatureParameterDesignator { get { return DesignatorParamNAME; } }
        public static string FeatureParameterAssociatedDesignator { get { return "AssociatedComponentDesignator"; } }
        public static string FeatureParameterHoleOriginalDesignator { get { return "HoleOriginalDesignator"; } }
        public static string FeatureParameterHoleUniqueId { get { return "HoleUniqueId"; } }
        public static string FeatureParameterIsPlated { get { return "IsPlated"; } }
        /// <summary>
        /// Unlike the property-backed names, these two are const, so their values are compiled into
        /// any referencing assembly and a change here needs those assemblies rebuilt.
        /// </summary>
        public const string BodyShapeHeight = "BodyShapeHeight";
        public const string BodyShape = "BodyShape";

        #endregion

        #region Constraints

        //constraint parameters
        public static string ConstraintParameterIsBottom { get { return "IsBottom"; } }

        #endregion

        #region Layers

        // layer parameters
        public static string LayerParameterPlatformLayerId { get { return "PlatformLayerId"; } }
        public static string LayerParameterThickness { get { return "Thickness"; } }
        public static string LayerParameterDesignator { get { return DesignatorParamNAME; } }
        public static string LayerIndices { get { return "LayerIndexes"; } }
        public static string LayerParameterIsTrueCopper { get { return "IsTrueCopper"; } }
        public static string LayerParameterName { get { return "LayerName"; } }
        public static string LayerParameterCopperRegions { get { return "CopperRegions"; } }
        public static string LayerParameterColor { get { return "LayerColor"; } }
        public static string LayerParameterOpacity { get { return "LayerOpacity"; } }

        #endregion
        #region Image

        /// <summary>
        /// Image values reuse the component type model key strings, so within one group an image
        /// value and a model value with the same meaning share one key.
        /// </summary>
        public static string ImageParameterDisplayName { get { return ComponentTypeParameterDisplayName; } }
        public static string ImageParameterPartName { get { return ComponentTypeParameterPartName; } }
        public static string ImageParameterIdOnServer { get { return ComponentTypeParameterIdOnServer; } }
        public static string ImageParameterFileHash { get { return ComponentTypeParameterFileHash; } }
        public static string ImageParameterFilePath { get { return ComponentTypeParameterFilePath; } }

        #endregion

        #region Helper methods for attributes conversion from DesignObjects on Host Assembly

        /// <summary>
        /// Formats with the invariant culture and a 24-hour clock, dropping fractional seconds and
        /// the DateTimeKind, so the text is the same whatever the machine locale.
        /// </summary>
        public static string ConvertDateTimeToString(DateTime value)
        {
            return value.ToString(DateTimeFormatString, CultureInfo.InvariantCulture);
        }

        public static DateTime? ConvertStringToDateTime(string value)
        {
            DateTime result;
            // TryParseExact accepts only text in exactly the stored format; null, empty or
            // differently formatted input makes it return false and the method yields null instead
            // of throwing. A parsed value has Unspecified kind, since the string carries no
            // offset.
            if (DateTime.TryParseExact(value, DateTimeFormatString, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;

            return null;
        }



        #endregion


        public static void DeleteAttributesByGroupName(IAttributableObject obj, string groupName)
        {
            AttributeCollection collection = GetAttributesCollection(obj);
            // Returns without saving when the group is absent, so deleting a missing group leaves
            // the stored JSON untouched.
            if (!collection.Collections.ContainsKey(groupName)) return;

            collection.Collections.Remove(groupName);
            // Writes the full document back; removing the group only from the in-memory collection
            // would have no effect on the object.
            SetAttributeCollection(obj, collection);
        }

        /// <summary>
        /// Each call parses the stored JSON, adds or replaces one value, and rewrites the whole
        /// document. To change several values with one save, get the collection once, update it,
        /// then pass it to SetAttributeCollection.
        /// </summary>
        public static void SetAttribute(IAttributableObject obj, string groupName, string name, string value)
        {
            AttributeCollection collection = GetAttributesCollection(obj);
            collection.AddOrUpdateAttribute(groupName, name, value);
            SaveAttributeCollection(obj, collection);
        }

        public static string GetAttributeValue(IAttributableObject obj, string groupName, string name)
        {
            // The null-conditional returns null when parsing yields no collection; otherwise the
            // collection's own lookup decides the result for a missing group or name.
            return GetAttributesCollection(obj)?.GetAttributeValue(groupName, name);
        }

        public static void SetAttributeCollection(IAttributableObject obj, AttributeCollection collection)
        {
            SaveAttributeCollection(obj, collection);
        }

        /// <summary>
        /// Extension method, so it can be called as obj.GetAttributesCollection(). It reads the raw
        /// JSON string from the host attribute and parses it on every call; the returned collection
        /// is written back to the object only by a save through SetAttributeCollection.
        /// </summary>
        public static AttributeCollection GetAttributesCollection(this IAttributableObject obj)
        {                  
            return AttributeCollection.FromJsonString(obj.GetAttributeValue(MelnotroGlobalAttributesGroupName, MelnotroGlobalAttributesName));            
        }

        private static void SaveAttributeCollection(IAttributableObject obj, AttributeCollection collection)
        {
            // Replaces the stored string with the serialized collection, overwriting every group
            // at once rather than merging with what is already stored.
            obj.SetAttribute(MelnotroGlobalAttributesGroupName, MelnotroGlobalAttributesName, collection.ConvertToJson());
        }

        /// <summary>
        /// groupName and name address a value inside the JSON document, not a host attribute pair.
        /// </summary>
        public static IEnumerable<IAttributableObject> FindObjectsByAttribute(FusionDesignDocument designDoc, string groupName, string name, string value)
        {
            // The host search narrows the results to objects carrying the Melnotro attribute, and
            // the JSON is then parsed for each candidate. The comparison is ordinal and
            // case-sensitive, and a null value matches objects that lack the key. Evaluation is
            // deferred, so the lookup runs again on each enumeration.
            return designDoc.FindObjects(MelnotroGlobalAttributesGroupName, MelnotroGlobalAttributesName).Where(attributableObject => GetAttributeValue(attributableObject, groupName, name) == value);
        }
    }
}
