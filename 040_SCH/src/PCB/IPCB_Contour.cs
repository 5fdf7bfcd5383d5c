/*
 * Declares a late-bound COM view of an editable outline made of integer points. Points are read
 * and written by index through paired X and Y methods, and the point list can be grown, shrunk or
 * cleared. Rotate, Translate and RotateAboutPoint transform the contour as a whole. As with every
 * interface here, calls are bound by DispId through IDispatch.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Contour
    {

        [DispId(0x7B594)]
        int GetState_Count();

        [DispId(0x7B595)]
        void SetState_Count(int argValue);

        [DispId(0x7B596)]
        double GetState_Area();

        /// <summary>
        /// X and Y live in separate calls, so reading or moving one point takes two dispatches with
        /// the same index.
        /// </summary>
        [DispId(0x7B597)]
        int GetState_PointX(int argI);

        [DispId(0x7B598)]
        int GetState_PointY(int argI);

        [DispId(0x7B599)]
        void SetState_PointX(int argI, int argValue);

        [DispId(0x7B59A)]
        void SetState_PointY(int argI, int argValue);

        /// <summary>
        /// Angles travel as double, while coordinates and offsets travel as int.
        /// </summary>
        [DispId(0x7B59B)]
        void Rotate(double argngleInDegrees);

        [DispId(0x7B59C)]
        void Translate(int argx, int argy);

        [DispId(0x7B59D)]
        void RotateAboutPoint(double argngleInDegrees, int argx, int argy);

        [DispId(0x7B59E)]
        void Clear();

        [DispId(0x7B59F)]
        void AddPoint(int argx, int argy);

        /// <summary>
        /// InsertPoint and DeletePoint take an index, while AddPoint takes none; the interface
        /// itself applies no range check to argIndex.
        /// </summary>
        [DispId(0x7B5A0)]
        void InsertPoint(int argIndex, int argx, int argy);

        [DispId(0x7B5A1)]
        void DeletePoint(int argIndex);

        /// <summary>
        /// AddContour takes a start and end index into another contour, while AddContour_1 takes
        /// only the other contour, which is passed as an untyped object.
        /// </summary>
        [DispId(0x7B5A2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddContour(object argC, int argStartIndex, int argEndIndex);

        [DispId(0x7B5A3)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddContour_1(object argC);

        [DispId(0x7B5A4)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Replicate();

        /// <summary>
        /// EnsureCapacity takes a size of its own, separate from SetState_Count, which sets the
        /// point count.
        /// </summary>
        [DispId(0x7B5A5)]
        void EnsureCapacity(int argValue);
    }

}
