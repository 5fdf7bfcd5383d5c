using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    // Inherits IPCB_Primitive (via IPCB_Group)
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LibComponent : IPCB_Group
    {
        /// <summary>
        ///  Get the Footprint pattern of this component for e.g. IC16
        /// </summary>
        [DispId(506113)]
        string GetState_Pattern();

        /// <summary>
        ///  Get the overall height of this component
        /// </summary>
        [DispId(506114)]
        int GetState_Height();

        /// <summary>
        ///  Get the description of this component
        /// </summary>
        [DispId(506115)]
        string GetState_Description();

        /// <summary>
        ///  Get item's GUID used to identify this component in Vault. Not intended for direct use.
        /// </summary>
        [DispId(506116)]
        string GetState_ItemGUID();

        /// <summary>
        ///  Get item revision GUID used to identify this component's version in Vault. Not intended for direct use.
        /// </summary>
        [DispId(506117)]
        string GetState_ItemRevisionGUID();

        /// <summary>
        ///  Set the Footprint pattern of this component for e.g. IC16
        /// </summary>
        [DispId(506118)]
        void SetState_Pattern(
            string argValue);

        /// <summary>
        ///  Set the overall height of this component
        /// </summary>
        [DispId(506119)]
        void SetState_Height(
            int argValue);

        /// <summary>
        ///  Set the description of this component
        /// </summary>
        [DispId(506120)]
        void SetState_Description(
            string argValue);

        /// <summary>
        ///  Set item's GUID used to identify this component in Vault. Not intended for direct use.
        /// </summary>
        [DispId(506121)]
        void SetState_ItemGUID(
            string argValue);

        /// <summary>
        ///  Set item revision GUID used to identify this component's version in Vault. Not intended for direct use.
        /// </summary>
        [DispId(506122)]
        void SetState_ItemRevisionGUID(
            string argValue);

        /// <summary>
        ///  Move all objects back from the PCB library editor to the library and refresh it
        /// </summary>
        [DispId(506123)]
        void TransferAllPrimitivesBackFromBoard();

        /// <summary>
        ///  Move all objects from the library to the PCB library editor
        /// </summary>
        [DispId(506124)]
        void TransferAllPrimitivesOntoBoard();

        /// <summary>
        ///  save the footprint back to the LibPCB file. argVFSAddress is not intended for direct use.
        /// </summary>
        [DispId(506125)]
        void SaveToFile(
            string argVFSAddress);

        /// <summary>
        ///  Drag and drop. Copy the item to another component
        /// </summary>
        [DispId(506126)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CopyTo(
            object argP,
            int argCopyMode);

        /// <summary>
        ///  Used internally
        /// </summary>
        [DispId(506127)]
        object ReleasableInterface();

        /// <summary>
        ///  Saved the 3D Body as a .step file always with the selected position and roation
        /// </summary>
        [DispId(526766)]
        bool SaveModelToFile(
            string argFilename,
            bool argSaveAsPart);
    }
}
