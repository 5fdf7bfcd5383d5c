/*
 * Declares value types that mirror record layouts for interop. SRect and SMessage use explicit
 * offsets, so overlapping fields read the same bytes in more than one shape; the remaining structs
 * use default sequential layout.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>
    /// The 16 bytes read either as four ints or as two SPoints: TopLeft shares bytes 0–7 with Left
    /// and Top, BottomRight bytes 8–15 with Right and Bottom.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct SRect
    {
        [FieldOffset(0)]
        public int Left;
        [FieldOffset(4)]
        public int Top;
        [FieldOffset(8)]
        public int Right;
        [FieldOffset(12)]
        public int Bottom;

        // another variant
        // TopLeft/BottomRight skip Left/Top/Right/Bottom
        [FieldOffset(0)]
        public SPoint TopLeft;
        [FieldOffset(8)]
        public SPoint BottomRight;
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct SMessage
    {
        [FieldOffset(0)]
        public uint Msg;
        [FieldOffset(4)]
        public int WParam;
        [FieldOffset(8)]
        public int LParam;
        [FieldOffset(12)]
        public int Result;

        // another variant
        // WParamLo/WParamHi skip WParam
        // LParamLo/LParamHi skip LParam
        // ResultLo /ResultHi skip Result
        [FieldOffset(4)]
        public UInt16 WParamLo;
        /// <summary>
        /// On little-endian platforms the low half sits at offset 4, so WParam 0x00020001 gives
        /// WParamLo 1 and WParamHi 2.
        /// </summary>
        [FieldOffset(6)]
        public UInt16 WParamHi;
        [FieldOffset(8)]
        public UInt16 LParamLo;
        [FieldOffset(10)]
        public UInt16 LParamHi;
        [FieldOffset(12)]
        public UInt16 ResultLo;
        [FieldOffset(14)]
        public UInt16 ResultHi;
    }

    public struct SPoint
    {
        /// <summary>
        /// X precedes Y in sequential layout, which lets SRect overlay a point on Left/Top or
        /// Right/Bottom.
        /// </summary>
        public int X;
        public int Y;
    }

    public struct SGUID
    {
        public uint D1;
        public UInt16 D2;
        public UInt16 D3;
    }

    public struct SVCSAddFilesSettings
    {
        public string LocalProject;
        public string CommonSourcePath;
        public string RepositoryPath;
        public string ModulePath;
        public bool KeepCheckedOut;
        public string Comment;
        public bool HaveOtherDrives;
    }
}
