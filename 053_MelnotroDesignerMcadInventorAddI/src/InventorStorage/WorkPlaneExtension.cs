/*
 * Stores and reads a platform layer id on an Inventor WorkPlane through ParamsStorage under one
 * fixed storage name.
 */
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class WorkPlaneExtension
    {
        private const string CollaborationStorageNAME = "MelnotroInventorWorkPlaneAttribSet";

        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        /// <summary>
        /// A null result from GetIntegerParameter comes back as 0, so callers cannot tell it from a
        /// stored 0.
        /// </summary>
        public static int GetPlatformLayerId(this WorkPlane sketch)
        {
            return ParamsStorage.GetIntegerParameter(sketch, CollaborationStorageNAME, ParamsStorage.LayerParameterPlatformLayerId) ?? 0;
        }

        public static void SetPlatformLayerId(this WorkPlane sketch, int value)
        {
            ParamsStorage.SetIntegerParameter(sketch, CollaborationStorageNAME, ParamsStorage.LayerParameterPlatformLayerId, value);
        }
    }
}
