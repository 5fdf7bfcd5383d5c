/*
 * Declares the IDispatch view of a sheet primitive. Its position and size are four integer values,
 * and its display and locking are two flags, each with its own getter and setter.
 * UpdateSheetPosition is a separate call with no arguments.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Interface IPCB_Sheet An interface for a sheet primitive.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Sheet {
        [DispId(505270)]
        int GetState_SheetX();

        [DispId(505271)]
        int GetState_SheetY();

        [DispId(505272)]
        int GetState_SheetWidth();

        [DispId(505273)]
        int GetState_SheetHeight();

        [DispId(505274)]
        bool GetState_ShowSheet();

        [DispId(505275)]
        bool GetState_LockSheet();

        [DispId(505276)]
        void SetState_SheetX(int argValue);

        [DispId(505277)]
        void SetState_SheetY(int argValue);

        [DispId(505278)]
        void SetState_SheetWidth(int argValue);

        [DispId(505279)]
        void SetState_SheetHeight(int argValue);

        [DispId(505280)]
        void SetState_ShowSheet(bool argValue);

        [DispId(505281)]
        void SetState_LockSheet(bool argValue);

        /// <summary>
        /// Takes no arguments, so it can act only on state the object already holds, such as the
        /// values written by the setters above.
        /// </summary>
        [DispId(505282)]
        void UpdateSheetPosition();
    }
}
