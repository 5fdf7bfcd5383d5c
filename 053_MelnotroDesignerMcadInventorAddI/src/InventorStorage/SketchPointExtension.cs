/*
 * Reads and writes hole data on an Inventor SketchPoint, with every extension method handing
 * ParamsStorage the same fixed storage name plus a per-value key taken from ParamsStorage. Getters
 * and setters pair up by key: designator, original designator, unique id, plated flag and
 * associated component designator. The plated flag goes through the boolean get/set calls and the
 * rest through the string ones, so a value is read back only by the getter that uses its setter's
 * key.
 */
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class SketchPointExtension
    {
        /// <summary>
        /// Every getter and setter here passes this name, so changing it would leave values written
        /// under the old name out of their reach.
        /// </summary>
        private const string CollaborationStorageNAME = "MelnotroInventorHolePointAttribSet";

        /// <summary>
        /// Exposes the constant so other code can reach the same set without repeating the string.
        /// </summary>
        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        public static string GetHoleDesignator(this SketchPoint sketchPoint)
        {
            return ParamsStorage.GetParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterDesignator);
        }

        public static string GetHoleOriginalDesignator(this SketchPoint sketchPoint)
        {
            return ParamsStorage.GetParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterHoleOriginalDesignator);
        }

        public static string GetHoleUniqueId(this SketchPoint sketchPoint)
        {
            return ParamsStorage.GetParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterHoleUniqueId);
        }

        /// <summary>
        /// The only value read through the boolean accessor; SetIsPlated is its matching writer.
        /// </summary>
        public static bool IsPlated(this SketchPoint sketchPoint)
        {
            return ParamsStorage.GetBooleanParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterIsPlated);
        }

        public static string GetHoleAssociatedComponentDesignator(this SketchPoint sketchPoint)
        {
            return ParamsStorage.GetParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterAssociatedDesignator);
        }

        public static void SetHoleDesignator(this SketchPoint sketchPoint, string value)
        {
            ParamsStorage.SetParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterDesignator, value);
        }

        public static void SetHoleOriginalDesignator(this SketchPoint sketchPoint, string value)
        {
            ParamsStorage.SetParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterHoleOriginalDesignator, value);
        }

        public static void SetHoleUniqueId(this SketchPoint sketchPoint, string value)
        {
            ParamsStorage.SetParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterHoleUniqueId, value);
        }

        public static void SetIsPlated(this SketchPoint sketchPoint, bool value)
        {
            ParamsStorage.SetBooleanParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterIsPlated, value);
        }

        public static void SetHoleAssociatedComponentDesignator(this SketchPoint sketchPoint, string value)
        {
            ParamsStorage.SetParameter(sketchPoint, CollaborationStorageNAME, ParamsStorage.FeatureParameterAssociatedDesignator, value);
        }
    }
}
