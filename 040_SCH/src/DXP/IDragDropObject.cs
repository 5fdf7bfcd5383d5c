/*
 * Declares the dispatch-only COM base contract for dragged objects. It reads and writes a cancel
 * flag and three uint values for the cursor, drag image and source window. The device sheet,
 * library component, revision, server model, vault component and vault object contracts all extend
 * it.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDragDropObject
{
    [DispId(1)]
    bool GetCancelDragDrop();

    /// <summary>
    /// The uint values are passed through unchanged; what they stand for is up to the implementer.
    /// </summary>
    [DispId(2)]
    uint GetCursor();

    [DispId(3)]
    uint GetDragImage();

    [DispId(4)]
    uint GetSourceWindow();

    [DispId(5)]
    void SetCancelDragDrop(bool argValue);

    [DispId(6)]
    void SetCursor(uint argValue);

    [DispId(7)]
    void SetDragImage(uint argValue);

    [DispId(8)]
    void SetSourceWindow(uint argValue);

    /// <summary>
    /// Takes an int index rather than a uint; it uses id 4029, apart from ids 1–8, so it must keep
    /// that id.
    /// </summary>
    [DispId(4029)]
    void SetCursorIndex(int argValue);
}
}
