/*
 * Declares the late-bound COM contract for a two-ended connection primitive. Its endpoint
 * coordinates X1, Y1, X2 and Y2 are ints, and a layer code for each end and a mode code are
 * exchanged through hidden int members. It also provides a redundancy test and rotation about a
 * point. Every call is dispatched by DispId through IDispatch.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Connection : IPCB_Primitive
{
    [DispId( 506842 )]
    int GetState_X1();

    [DispId( 506843 )]
    int GetState_Y1();

    [DispId( 506844 )]
    int GetState_X2();

    [DispId( 506845 )]
    int GetState_Y2();

    /// <summary>
    /// The layers and the mode cross the interface as raw ints, so nothing on the managed side
    /// checks a value against an enum.
    /// </summary>
    [DispId( 506846 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Layer1();

    [DispId( 506847 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Layer2();

    [DispId( 506848 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_Mode();

    [DispId( 506849 )]
    void SetState_X1(int argValue);

    [DispId( 506850 )]
    void SetState_Y1(int argValue);

    [DispId( 506851 )]
    void SetState_X2(int argValue);

    [DispId( 506852 )]
    void SetState_Y2(int argValue);

    [DispId( 506853 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Layer1(int argValue);

    [DispId( 506854 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Layer2(int argValue);

    [DispId( 506855 )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Mode(int argValue);

    [DispId( 506856 )]
    bool IsRedundant();

    /// <summary>
    /// This has the same signature as RotateAroundXY on the component and confinement interfaces,
    /// but its own DispId.
    /// </summary>
    [DispId( 506857 )]
    void RotateAroundXY(int argX, int argY, double argngle);
}
