/*
 * Declares the late-bound COM contract for a component's 3D body, extending the region interface
 * with standoff and overall heights, colour, opacity, texture placement, snap points, axes and a
 * model. The ModelFactory_ members build a model from a file, a vault item or a cylinder, sphere
 * or extruded shape and return it as a plain object, and SetModel takes such an object. Destroy
 * and Replace receive the model by reference. Every member is dispatched by its DispId.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ComponentBody : IPCB_Region, IPCB_Primitive
{
    [DispId( 506882 )]
    int GetStandoffHeight();

    [DispId( 506883 )]
    int GetOverallHeight();

    [DispId( 506884 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetBodyProjection();

    [DispId( 506885 )]
    void SetStandoffHeight(int argValue);

    [DispId( 506886 )]
    void SetOverallHeight(int argValue);

    [DispId( 506887 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetBodyProjection(int argValue);

    /// <summary>
    /// The colour is a uint, the same type the factory methods take for argColor.
    /// </summary>
    [DispId( 506888 )]
    uint GetBodyColor3D();

    [DispId( 506889 )]
    void SetBodyColor3D(uint argValue);

    [DispId( 506890 )]
    float GetBodyOpacity3D();

    [DispId( 506891 )]
    void SetBodyOpacity3D(float argValue);

    [DispId( 506892 )]
    string GetTexture();

    /// <summary>
    /// The texture centre and size come back as point objects, while the rotation is a plain
    /// double.
    /// </summary>
    [DispId( 506893 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordPoint Internal_GetTextureCenter();

    [DispId( 506894 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordPoint Internal_GetTextureSize();

    [DispId( 506895 )]
    double GetTextureRotation();

    [DispId( 506896 )]
    void SetTexture(string argValue);

    [DispId( 506897 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetTextureCenter(ICoordPoint argValue);

    [DispId( 506898 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetTextureSize(ICoordPoint argValue);

    [DispId( 506899 )]
    void SetTextureRotation(double argValue);

    [DispId( 506900 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelFactory_FromFilename(string argFileName, bool argWatchDirectory);

    [DispId( 506901 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModel();

    [DispId( 506902 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetModel(object argValue);

    /// <summary>
    /// Snap points are addressed by int index next to a count that has its own setter and getter.
    /// </summary>
    [DispId( 506903 )]
    int GetState_SnapCount();

    [DispId( 506904 )]
    void SetState_SnapCount(int argCount);

    [DispId( 506905 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordPoint3D Internal_GetState_SnapPoint(int argIndex);

    [DispId( 506906 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_SnapPoint(int argIndex, ICoordPoint3D argPoint);

    /// <summary>
    /// The factory methods return the new model as object, so the caller casts it before use or
    /// passes it back to SetModel.
    /// </summary>
    [DispId( 506907 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelFactory_CreateCylinder(int argRadius, int argHeight, uint argColor);

    [DispId( 506908 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelFactory_CreateSphere(int argRadius, uint argColor);

    [DispId( 506909 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelFactory_CreateExtruded(int argMinZ, int argMaxZ, uint argColor);

    /// <summary>
    /// This method takes the same radius and height ints as the cylinder factory plus an int model
    /// type, and returns a bool instead of a model.
    /// </summary>
    [DispId( 506910 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ModelFactory_UpdateModel(int argRadius, int argHeight, int argModelType);

    [DispId( 506911 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelFactory_Create(int argModelType);

    [DispId( 506912 )]
    void SetState_FromModel();

    [DispId( 506913 )]
    void SetState_Identifier(string argValue);

    [DispId( 506914 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddAxis();

    [DispId( 506915 )]
    int AxisCount();

    [DispId( 506916 )]
    void ClearAxes();

    [DispId( 506917 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAxis(int argIndex);

    [DispId( 506918 )]
    void ResetDisplacement();

    [DispId( 506919 )]
    void Fade(float argValue);

    [DispId( 506920 )]
    void ResetFade();

    [DispId( 506921 )]
    bool GetState_ModelHasChanged();

    [DispId( 506922 )]
    string UniqueName();

    [DispId( 506923 )]
    void ValidateMesh();

    /// <summary>
    /// The model is marshalled as an interface pointer and passed by ref. Whatever the host leaves
    /// in it on return replaces the caller's variable.
    /// </summary>
    [DispId( 507092 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ModelFactory_Destroy([MarshalAs( UnmanagedType.Interface )] ref object argValue);

    /// <summary>
    /// This uses the same by-ref interface marshalling as ModelFactory_Destroy, plus an int model
    /// type, so the caller's variable holds whatever the host stores there.
    /// </summary>
    [DispId( 507093 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ModelFactory_Replace(int argModelType, [MarshalAs( UnmanagedType.Interface )] ref object argValue);

    /// <summary>
    /// The model is identified by a title and three GUID strings, the same three identifiers
    /// IPCB_Component keeps as strings.
    /// </summary>
    [DispId( 510476 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ModelFactory_FromVault(string argTitle, string argVaultGUID, string argItemGUID, string argItemRevisionGUID);

    [DispId( 510677 )]
    bool SaveModelToFile(string argFullPath);

    [DispId( 510841 )]
    bool GetOverrideColor();

    [DispId( 510842 )]
    void SetOverrideColor(bool argValue);
}
