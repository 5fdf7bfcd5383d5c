/*
 * Extends the DXP IServerDocument contract with 3D-model handling: loading STEP and PCB models for
 * normal use or for preview, per-part preview actions, part bounding boxes, identity getters and
 * setters, and untyped access to the data model and controller. Unlike the SDK document, parts
 * here are addressed by int IDs rather than UID strings. The DispIds are scattered rather than
 * following declaration order.
 */
using DXP;

namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_ServerDocument : IServerDocument
{
    [global::System.Runtime.InteropServices.DispId(525741)]
    string GetState_UniqueID();

    [global::System.Runtime.InteropServices.DispId(525717)]
    int GetState_DocumentID();

    [global::System.Runtime.InteropServices.DispId(525735)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetState_DataModel();

    [global::System.Runtime.InteropServices.DispId(525729)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_GetState_Controller();

    /// <summary>
    /// Only the full STEP loader takes argNeedToCache; the PCB and preview loaders take the file
    /// name alone. All four loaders return object.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(525829)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_LoadStepModel(string argFileName, bool argNeedToCache);

    [global::System.Runtime.InteropServices.DispId(525855)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_LoadPCBModel(string argFileName);

    [global::System.Runtime.InteropServices.DispId(528256)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_LoadStepModel_ForPreview(string argFileName);

    [global::System.Runtime.InteropServices.DispId(528258)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    object Internal_LoadPCBModel_ForPreview(string argFileName);

    /// <summary>
    /// Returns bool, unlike the other per-part preview and visibility setters, which return void.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(528257)]
    bool RemoveModel_ForPreview(int argPartId);

    [global::System.Runtime.InteropServices.DispId(528255)]
    void SetModelTransparent_ForPreview(int argPartId, bool argTransparent);

    [global::System.Runtime.InteropServices.DispId(528260)]
    void SetPartVisible(int argPartId, bool argVisible);

    [global::System.Runtime.InteropServices.DispId(525745)]
    void SetState_UniqueID(string argValue);

    [global::System.Runtime.InteropServices.DispId(525738)]
    void SetState_DocumentID(int argValue);

    [global::System.Runtime.InteropServices.DispId(525719)]
    void ToggleMeasurementSystem();

    /// <summary>
    /// Results come back only through six out doubles, minimum corner first and then maximum
    /// corner, each as x, y, z. These are doubles, whereas IMBA_SDK_Vec3 components are floats.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(528297)]
    void GetPartBoundingBox(int argPartId, out double argMinX, out double argMinY, out double argMinZ, out double argMaxX, out double argMaxY, out double argMaxZ);

    /// <summary>
    /// Takes the destination part first and the source part second, both as object.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(528298)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    void UpdateStepPartByStepPart_ForPreview(object argDestStepPart, object argSourceStepPart);

    [global::System.Runtime.InteropServices.DispId(525720)]
    void InvalidateDataModel();
}
