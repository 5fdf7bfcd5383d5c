using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    /// <summary>
    /// Declares a late-bound COM view of a counter-hole parameter set: depth, diameter, angle,
    /// direction, material and type. It adds comparison, copying, a text description, conversions
    /// between depth and diameter, and a string form. It extends IRobustAPI.
    /// </summary>
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CounterHoleParams : IRobustAPI
    {

        /// <summary>
        /// Depth and diameter are ints, while the angle is a double.
        /// </summary>
        [DispId(0x80270)]
        int GetDepth();

        [DispId(0x80271)]
        void SetDepth(int argValue);

        [DispId(0x80272)]
        int GetDiameter();

        [DispId(0x80273)]
        void SetDiameter(int argValue);

        [DispId(0x80274)]
        double GetAngle();

        [DispId(0x80275)]
        void SetAngle(double argValue);

        /// <summary>
        /// Direction and material are read through Internal_ getters but written through plain Set
        /// methods, all as int codes.
        /// </summary>
        [DispId(0x80276)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetDirection();

        [DispId(0x80277)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetDirection(int argValue);

        [DispId(0x80278)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetMaterial();

        [DispId(0x80279)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetMaterial(int argValue);

        [DispId(0x8027A)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetCounterHoleType();

        /// <summary>
        /// The comparison leaves material out, and CopyFrom copies from another params object
        /// passed as an untyped object.
        /// </summary>
        [DispId(0x802F6)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsEqualWithoutMaterial(object argOtherParams);

        [DispId(0x8027C)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CopyFrom(object argOtherParams);

        /// <summary>
        /// The int argDisplayUnit chooses how the description is worded.
        /// </summary>
        [DispId(0x8027D)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetDescription(int argDisplayUnit);

        /// <summary>
        /// These two convert in opposite directions: one gives a depth for a diameter, the other a
        /// diameter at a depth.
        /// </summary>
        [DispId(0x802A6)]
        int GetDepthForDiameter(int argDiameter);

        [DispId(0x802A7)]
        int GetDiameterOnDepth(int argDepth);

        /// <summary>
        /// Serialize returns the parameters as a string, and Deserialize loads them from a string.
        /// </summary>
        [DispId(0x802B0)]
        string Serialize();

        [DispId(0x802B1)]
        void Deserialize(string argParamStr);
    }

}
