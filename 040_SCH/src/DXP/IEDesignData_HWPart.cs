/*
 * Extends the generic design-data item with a name, a description and a comment, each a BSTR with
 * its own getter and setter. It also holds a list of model interfaces. Models are read by integer
 * index up to a count and are returned untyped. They are added or removed by passing the model
 * object itself, and the result comes back as VARIANT_BOOL.
 */
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IEDesignData_HWPart : IEDesignData_Item
{
    [DispId(1956)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetName();

    [DispId(1957)]
    void SetName([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1958)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetDescription();

    [DispId(1959)]
    void SetDescription([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1960)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetComment();

    [DispId(1961)]
    void SetComment([In][MarshalAs(UnmanagedType.BStr)] string argValue);

    [DispId(1962)]
    [return: MarshalAs(UnmanagedType.I4)]
    int GetModelsCount();

    [DispId(1963)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetModelInterface([In][MarshalAs(UnmanagedType.I4)] int argIndex);

    /// <summary>
    /// Clears every model at once; RemoveModelInterface drops one model, chosen by object rather
    /// than by index.
    /// </summary>
    [DispId(1964)]
    void ClearAllModels();

    [DispId(1965)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AddModelInterface([In] object argModel);

    [DispId(1966)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool RemoveModelInterface([In] object argModel);
}
