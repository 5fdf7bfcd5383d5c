/*
 * Declares the dispatch-only COM contract a drop target implements. Its enter, over, leave, drop,
 * key-press and paint handlers each receive the drag info as an untyped object. Only the key-press
 * handler returns a value.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDragDropTarget
{
    [DispId(9)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HandleDragOver(object argDragDropInfo);

    [DispId(10)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HandleDragDrop(object argDragDropInfo);

    [DispId(11)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HandleDragEnter(object argDragDropInfo);

    [DispId(12)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HandleDragLeave(object argDragDropInfo);

    /// <summary>
    /// The key comes in as an int, with the shift state passed as an ITransportSet; the meaning of
    /// the bool result is up to the implementer.
    /// </summary>
    [DispId(13)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool HandleKeyPress(object argDragDropInfo, int argKey, ITransportSet argShift);

    /// <summary>
    /// This handler uses id 2510, apart from ids 9–13, and besides the drag info it also receives
    /// an ItagMSG.
    /// </summary>
    [DispId(2510)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HandleDragPaint(object argDragDropInfo, ItagMSG argMsg);
}
}
