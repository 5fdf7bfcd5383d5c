/*
 * Describes an arc primitive that extends IPCB_Primitive. Its centre, radius and line width are
 * ints and its start and end angles are doubles, and all of these are settable. Its start and end
 * coordinates are int getters with no setters. It also has a rotation about an int point and a
 * strict hit test at an int point, which returns VARIANT_BOOL.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Arc : IPCB_Primitive
    {
        [DispId(506055), TypeLibFunc(1)]
        int GetState_CenterX();

        [DispId(506056), TypeLibFunc(1)]
        int GetState_CenterY();

        [DispId(506057), TypeLibFunc(1)]
        int GetState_Radius();

        [DispId(506058), TypeLibFunc(1)]
        int GetState_LineWidth();

        [DispId(506059), TypeLibFunc(1)]
        double GetState_StartAngle();

        [DispId(506060), TypeLibFunc(1)]
        double GetState_EndAngle();

        /// <summary>
        /// StartX, StartY, EndX and EndY have no setters here, so the endpoints cannot be assigned
        /// directly through this interface.
        /// </summary>
        [DispId(506061), TypeLibFunc(1)]
        int GetState_StartX();

        [DispId(506062), TypeLibFunc(1)]
        int GetState_StartY();

        [DispId(506063), TypeLibFunc(1)]
        int GetState_EndX();

        [DispId(506064), TypeLibFunc(1)]
        int GetState_EndY();

        [DispId(506065), TypeLibFunc(1)]
        void SetState_CenterX(int argX);

        [DispId(506066), TypeLibFunc(1)]
        void SetState_CenterY(int argY);

        [DispId(506067), TypeLibFunc(1)]
        void SetState_Radius(int argRadius);

        [DispId(506068), TypeLibFunc(1)]
        void SetState_LineWidth(int argWidth);

        [DispId(506069), TypeLibFunc(1)]
        void SetState_StartAngle(double argngle);

        [DispId(506070), TypeLibFunc(1)]
        void SetState_EndAngle(double argngle);

        /// <summary>
        /// Takes an int pivot and a double angle, the same type as the start and end angles.
        /// </summary>
        [DispId(506071), TypeLibFunc(1)]
        void RotateAroundXY(int argX, int argY, double argngle);

        [DispId(506072), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetState_StrictHitTest(int argHitX, int argHitY);
    }
}
