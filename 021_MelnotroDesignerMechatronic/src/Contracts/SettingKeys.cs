namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// This class is used for getting/setting shared setting keys between extensions.
    /// </summary>
    public class SettingKeys
    {
        /// <summary>
        /// The full path to the parts library folder.
        /// </summary>
        public const string SwPartsLibraryFolderPath = "SolidWorksPartsLibraryFolderPath";

        /// <summary>
        /// Fix the SolidWorks electrical components to the board. This will prevent them from moving. Attribute value of SHAPEFIX.
        /// </summary>
        public const string SwFixComponentsOnBoard = "FixComponentsOnBoard";

        /// <summary>
        /// If the SolidWorks electrical component must create holes on the board.
        /// </summary>
        public const string SwCreateComponentsHoles = "CreateComponentsHoles";

        /// <summary>
        /// If the created holes must move with the component when in MCAD layout.
        /// </summary>
        public const string SwMoveHolesWithComponent = "MoveHolesWithComponent";

        /// <summary>
        /// Define the behavior for electrically active components placement.
        /// </summary>
        public const string SwElectricalComponentFixBehavior = "ElectricalComponentFixBehavior";

        /// <summary>
        /// Lock copper collaboration in SolidWorks.
        /// </summary>
        public const string SwEnableCopperCollaboration = "EnableCopperCollaboration";

        /// <summary>
        /// Component parameters will be exported if true.
        /// </summary>
        public const string AdExportComponentParameters = "ExportComponentParameters";

        /// <summary>
        /// Copper will be exported if true.
        /// </summary>
        public const string AdExportCopper = "ExportCopper";

        /// <summary>
        /// The top and bottom traces will be exported. Inner traces will be ignored.
        /// </summary>
        public const string AdExportTopAndBottomCopperOnly = "ExportTopAndBottomCopperOnly";
    }
}
