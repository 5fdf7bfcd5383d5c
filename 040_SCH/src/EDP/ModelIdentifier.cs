/*
 * Holds three string identifiers, for a vault, an item and a revision, in one SModelIdentifier
 * value. They are exposed as properties, as Data, and through the IModelIdentifier getters.
 */
using EDP;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EDP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class ModelIdentifier : IModelIdentifier
    {
        public ModelIdentifier() { }

        public ModelIdentifier(SModelIdentifier argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// Copies the three strings from any IModelIdentifier; a null source leaves them at their
        /// defaults.
        /// </summary>
        public ModelIdentifier(IModelIdentifier argVal)
        {
            if(argVal == null) return;
            // The strings are stored exactly as returned, with no parsing or format check.
            data.VaultGUID = argVal.GetVaultGUID();
            data.ItemGUID = argVal.GetItemGUID();
            data.RevisionGUID = argVal.GetRevisionGUID();
        }

        private SModelIdentifier data;

        public SModelIdentifier Data {
            get => data;
            set => data = value;
        }
        public string VaultGUID {
            get => data.VaultGUID;
            set => data.VaultGUID = value;
        }
        public string ItemGUID {
            get => data.ItemGUID;
            set => data.ItemGUID = value;
        }
        public string RevisionGUID {
            get => data.RevisionGUID;
            set => data.RevisionGUID = value;
        }

        public string GetVaultGUID() { return data.VaultGUID; }
        public string GetItemGUID() { return data.ItemGUID; }
        public string GetRevisionGUID() { return data.RevisionGUID; }
    }
}
