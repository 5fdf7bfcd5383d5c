/*
 * String constants naming stored settings, so that code reading or writing a setting uses one
 * shared key. Each key is the constant's string value, not its name.
 */
namespace Melnotro.Designer.Mechatronic.ApplicationSpecific
{
    public class SwSettingKeys
    {
        /// <summary>
        /// Several values differ from their constant names, so a lookup must use the constant and
        /// not a literal built from the name.
        /// </summary>
        public const string SwPartsLibraryFolderPath = "SolidWorksPartsLibraryFolderPath";
        public const string SwMoveHolesWithComponent = "MoveHolesWithComponent";
        public const string SwEnableFlatFolderStructure = "SwEnableFlatFolderStructure";
        public const string SwEnableCopperCollaboration = "EnableCopperCollaboration";
        public const string SwEnableViasCollaboration = "EnableViasCollaboration";
        public const string SwMaxFreePadRecognizeSize = "MaxFreePadRecognizeSize";
        public const string SwUpdateVersionToIgnore = "SwUpdateVersionToIgnore";
        public const string SwIgnoreComponentsSmallerThanHeight = "IgnoreComponentsSmallerThanHeight";
        public const string SwHeightUnitType = "HeightUnitType";
    }
}
