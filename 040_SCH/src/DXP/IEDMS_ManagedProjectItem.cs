/*
 * Describes a project item as fields, each with a getter and a setter, called through IDispatch by
 * DispId. The first nine getters use 2664–2672 and their setters use 2673–2681 in the same order,
 * an offset of nine. GetProjectGUID gives a project GUID string of the same kind that the projects
 * service's Internal_GetProjectItems takes.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_ManagedProjectItem
{
    [DispId(2664)]
    double GetCREATEDAT();

    [DispId(2665)]
    string GetCreatedByGUID();

    [DispId(2666)]
    string GetGUID();

    [DispId(2667)]
    string GetHRID();

    [DispId(2668)]
    double GetLastModifiedAt();

    [DispId(2669)]
    string GetLastModifiedByGUID();

    [DispId(2670)]
    string GetProjectGUID();

    [DispId(2671)]
    int GetStatus();

    [DispId(2672)]
    string GetSVNRevision();

    [DispId(2673)]
    void SetCreatedAt(double argValue);

    [DispId(2674)]
    void SetCreatedByGUID(string argValue);

    [DispId(2675)]
    void SetGUID(string argValue);

    [DispId(2676)]
    void SetHRID(string argValue);

    [DispId(2677)]
    void SetLastModifiedAt(double argValue);

    [DispId(2678)]
    void SetLastModifiedByGUID(string argValue);

    [DispId(2679)]
    void SetProjectGUID(string argValue);

    [DispId(2680)]
    void SetStatus(int argValue);

    [DispId(2681)]
    void SetSVNRevision(string argValue);

    /// <summary>
    /// RelativePath breaks the getters-then-setters pattern above: its getter and setter take the
    /// next two DispIds, 2682 and 2683, back to back.
    /// </summary>
    [DispId(2682)]
    string GetRelativePath();

    [DispId(2683)]
    void SetRelativePath(string argValue);

}
