/*
 * Describes a managed project as ten fields, each read by a getter and written by a setter, all
 * invoked through IDispatch by DispId. Getters take 2684–2693 and setters 2694–2703 in the same
 * field order, so a setter's DispId is always its getter's plus ten. The differently cased names,
 * such as GetCREATEDAT beside SetCreatedAt, do not affect binding.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_ManagedProject
{
    [DispId(2684)]
    double GetCREATEDAT();

    [DispId(2685)]
    string GetCreatedByGUID();

    [DispId(2686)]
    string GetDescription();

    [DispId(2687)]
    string GetGUID();

    [DispId(2688)]
    string GetHRID();

    [DispId(2689)]
    double GetLastModifiedAt();

    [DispId(2690)]
    string GetLastModifiedByGUID();

    [DispId(2691)]
    string GetRepositoryGUID();

    [DispId(2692)]
    string GetRepositoryPath();

    [DispId(2693)]
    string GetProjectType();

    [DispId(2694)]
    void SetCreatedAt(double argValue);

    [DispId(2695)]
    void SetCreatedByGUID(string argValue);

    [DispId(2696)]
    void SetDescription(string argValue);

    [DispId(2697)]
    void SetGUID(string argValue);

    [DispId(2698)]
    void SetHRID(string argValue);

    [DispId(2699)]
    void SetLastModifiedAt(double argValue);

    [DispId(2700)]
    void SetLastModifiedByGUID(string argValue);

    [DispId(2701)]
    void SetRepositoryGUID(string argValue);

    [DispId(2702)]
    void SetRepositoryPath(string argValue);

    [DispId(2703)]
    void SetProjectType(string argValue);

    /// <summary>
    /// Its DispId, 3130, sits outside the 2684–2703 block, so it cannot be inferred from its
    /// neighbours. EditorBrowsable Never hides it from IntelliSense, and the result comes back as
    /// an untyped object that callers must cast.
    /// </summary>
    [DispId(3130)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetParameters();

}
