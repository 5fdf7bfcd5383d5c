using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace PCB
{
    /// <summary>
    /// Pad template that holds hole, mask and paste settings, plus a list of stack data entries
    /// reached by int index. StackDataCount gives the current count, so valid indexes should run
    /// from 0 to one less than that count. AddStackData returns an int, and ClearStackData empties
    /// the list. Stack entries and the default entry travel as untyped objects. Paste mask size is
    /// set either as an int expansion or as a double percent, and PasteMaskUsePercent chooses which
    /// of the two is used. UseSeparateExpansions chooses between one solder mask expansion for both
    /// sides or separate top and bottom values. The DispIds are not in order, so keep each member
    /// with its own number.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_PadTemplate : IPCB_PadViaTemplate
    {
        // DispID: 527298
        [DispId(527298)]
        // return type: double
        double GetState_HoleRotation();

        // DispID: 527301
        [DispId(527301)]
        int GetState_HoleSize();

        // DispID: 527364
        [DispId(527364)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_HoleType();

        // DispID: 527339
        [DispId(527339)]
        int GetState_HoleWidth();

        // DispID: 527329
        [DispId(527329)]
        bool GetState_IsMultiLayer();

        // DispID: 527328
        [DispId(527328)]
        bool GetState_IsTenting_Bottom();

        // DispID: 527336
        [DispId(527336)]
        bool GetState_IsTenting_Top();

        // DispID: 527324
        [DispId(527324)]
        bool GetState_ManualPasteMask();

        // DispID: 527327
        [DispId(527327)]
        bool GetState_ManualSolderMask();

        // DispID: 527377
        [DispId(527377)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_Mode();

        // DispID: 527318
        [DispId(527318)]
        int GetState_OffsetX();

        // DispID: 527376
        [DispId(527376)]
        int GetState_OffsetY();

        // DispID: 527330
        [DispId(527330)]
        string GetState_PadClass();

        // DispID: 527388
        [DispId(527388)]
        int GetState_PasteMaskExpansion();

        // DispID: 527331
        [DispId(527331)]
        // return type: double
        double GetState_PasteMaskPercent();

        // DispID: 527354
        [DispId(527354)]
        bool GetState_PasteMaskUsePercent();

        // DispID: 527386
        [DispId(527386)]
        bool GetState_Plated();

        // DispID: 527320
        [DispId(527320)]
        int GetState_SolderMaskBottomExpansion();

        // DispID: 527366
        [DispId(527366)]
        int GetState_SolderMaskExpansion();

        // DispID: 527294
        [DispId(527294)]
        bool GetState_SolderMaskHoleEdge();

        // DispID: 527358
        [DispId(527358)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // Number of parameters: 1
        object Internal_GetState_StackData(int argIndex);

        // DispID: 527349
        [DispId(527349)]
        bool GetState_UsePaste();

        // DispID: 527387
        [DispId(527387)]
        bool GetState_UseSeparateExpansions();

        // DispID: 527369
        [DispId(527369)]
        // return type: void
        void SetState_HoleRotation(double argValue);

        // DispID: 527293
        [DispId(527293)]
        // return type: void
        void SetState_HoleSize(int argValue);

        // DispID: 527343
        [DispId(527343)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_HoleType(int argValue);

        // DispID: 527323
        [DispId(527323)]
        // return type: void
        void SetState_HoleWidth(int argValue);

        // DispID: 527292
        [DispId(527292)]
        // return type: void
        void SetState_IsTenting_Bottom(bool argValue);

        // DispID: 527334
        [DispId(527334)]
        // return type: void
        void SetState_IsTenting_Top(bool argValue);

        // DispID: 527300
        [DispId(527300)]
        // return type: void
        void SetState_ManualPasteMask(bool argValue);

        // DispID: 527333
        [DispId(527333)]
        // return type: void
        void SetState_ManualSolderMask(bool argValue);

        // DispID: 527391
        [DispId(527391)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_Mode(int argValue);

        // DispID: 527306
        [DispId(527306)]
        // return type: void
        void SetState_PadClass(string argValue);

        // DispID: 527355
        [DispId(527355)]
        // return type: void
        void SetState_PasteMaskExpansion(int argValue);

        // DispID: 527342
        [DispId(527342)]
        // return type: void
        void SetState_PasteMaskPercent(double argValue);

        // DispID: 527317
        [DispId(527317)]
        // return type: void
        void SetState_PasteMaskUsePercent(bool argValue);

        // DispID: 527381
        [DispId(527381)]
        // return type: void
        void SetState_Plated(bool argValue);

        // DispID: 527384
        [DispId(527384)]
        // return type: void
        void SetState_SolderMaskBottomExpansion(int argValue);

        // DispID: 527389
        [DispId(527389)]
        // return type: void
        void SetState_SolderMaskExpansion(int argValue);

        // DispID: 527351
        [DispId(527351)]
        // return type: void
        void SetState_SolderMaskHoleEdge(bool argValue);

        // DispID: 527346
        [DispId(527346)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        // Number of parameters: 2
        void SetState_StackData(int argIndex, object argValue);

        // DispID: 527313
        [DispId(527313)]
        // return type: void
        void SetState_UsePaste(bool argValue);

        // DispID: 527350
        [DispId(527350)]
        // return type: void
        void SetState_UseSeparateExpansions(bool argValue);

        // DispID: 527302
        [DispId(527302)]
        // return type: void
        void SetState_IsMultiLayer(bool argValue);

        // DispID: 527344
        [DispId(527344)]
        // return type: void
        void SetState_OffsetX(int argValue);

        // DispID: 527380
        [DispId(527380)]
        // return type: void
        void SetState_OffsetY(int argValue);

        // DispID: 527378
        [DispId(527378)]
        // return type: int
        int StackDataCount();

        // DispID: 527309
        [DispId(527309)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // Number of parameters: 1
        // return type: int
        int AddStackData(object argValue);

        // DispID: 527314
        [DispId(527314)]
        // return type: void
        void ClearStackData();

        // DispID: 527295
        [DispId(527295)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateDefaultStackData();

    }
}
