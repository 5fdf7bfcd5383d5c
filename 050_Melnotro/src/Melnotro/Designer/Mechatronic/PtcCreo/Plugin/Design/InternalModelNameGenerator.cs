using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// Generates internal names of 3D component models.
    /// The name consists of a base name (the normalized model name) and an optional numeric suffix.
    /// The result is limited to 31 characters; the base name is cut off to leave space for the suffix.
    /// </summary>
    internal class InternalModelNameGenerator
    {
        private readonly string baseName;

        private int index;

        public InternalModelNameGenerator(BoardComponentType componentType,
            ServerSettingsLazyCache serverSettingsCache, IErrorHandlingService errorHandlingService)
        {
            this.baseName = GetValidBaseName(componentType, serverSettingsCache, errorHandlingService);
        }

        public InternalModelNameGenerator(Board3dBodyModelData modelData)
        {
            this.baseName = GetValidBaseName(modelData);
        }

        /// <summary>
        /// Returns a next name candidate.
        /// </summary>
        public string Name
        {
            // Reading the name never advances the index; repeated reads return the same candidate
            // until Next is called.
            get
            {
                return this.GenerateName();
            }
        }

        /// <summary>
        /// Advances the base name with a new suffix.
        /// </summary>
        public void Next()
        {
            this.index++;
        }

        private string GenerateName()
        {
            string name = this.baseName;
            string counter = string.Empty;
            // Maximum length of the whole name, suffix included. Example: a 31-character base name
            // with index 12 becomes its first 29 characters plus "12".
            int maxLength = 31;
            // Index 0 adds no suffix, so the first candidate is the bare base name; the first call
            // to Next gives suffix "1".
            if (this.index > 0)
            {
                counter = this.index.ToString();
            }

            bool nameIsNotTooLong = name.Length + counter.Length <= maxLength;
            if (nameIsNotTooLong)
            {
                return name + counter;
            }
            else
            {
                // Cut off the name, but leave some space for the counter.
                name = name.Substring(0, maxLength - counter.Length);
                return name + counter;
            }
        }

        private string GetValidBaseName(BoardComponentType componentType,
            ServerSettingsLazyCache serverSettingsCache, IErrorHandlingService errorHandlingService)
        {
            // The model name is built without a file extension and with integrated models
            // preferred, then normalized.
            var modelName = BoardComponentTypeUtils.GenerateMcadModelName(componentType, serverSettingsCache,
                errorHandlingService);
            return GetValidBaseName(modelName);
        }

        private string GetValidBaseName(Board3dBodyModelData modelData)
        {
            return GetValidBaseName(modelData.ModelPartName);
        }

        private string GetValidBaseName(string modelName)
        {
            return Naming.NormalizePartName(modelName);
        }
    }
}
