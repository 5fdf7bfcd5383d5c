/*
 * Declares a dispatch-only COM contract for a revision list, with a count, reads by index and
 * appends.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForEDM_InitiatePublishNotification
{
    [DispId(5158)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetRevisions(int argIndex);

    [DispId(5159)]
    int GetRevisionsCount();

    /// <summary>
    /// Because the parameter is object, the compiler cannot check what kind of revision is passed
    /// in.
    /// </summary>
    [DispId(5160)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddRevision(object argRevision);
}
}
