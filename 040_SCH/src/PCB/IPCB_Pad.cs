using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Pad : IPCB_Primitive
    {
        // DispID: 504771
        [DispId(504771)]
        int GetState_XLocation();

        // DispID: 504772
        [DispId(504772)]
        int GetState_YLocation();

        // DispID: 504773
        [DispId(504773)]
        // return type: void
        void SetState_XLocation(int argX);

        // DispID: 504774
        [DispId(504774)]
        // return type: void
        void SetState_YLocation(int argY);

        // DispID: 504775
        [DispId(504775)]
        string GetState_PinDescriptorString();

        // DispID: 504776
        [DispId(504776)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetState_IsConnectedToPlane(int argLayer);

        // DispID: 504777
        [DispId(504777)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_IsConnectedToPlane(int argLayer, bool argValue);

        // DispID: 504778
        [DispId(504778)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: Int32
        int Internal_GetState_Mode();

        // DispID: 504779
        [DispId(504779)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_Mode(int argMode);

        // DispID: 504780
        [DispId(504780)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_XSizeOnLayer(IV7_Layer argL);

        // DispID: 504781
        [DispId(504781)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_YSizeOnLayer(IV7_Layer argL);

        // DispID: 504782
        [DispId(504782)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ShapeOnLayer(IV7_Layer argL);

        // DispID: 504783
        [DispId(504783)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_XStackSizeOnLayer(IV7_Layer argL);

        // DispID: 504784
        [DispId(504784)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_YStackSizeOnLayer(IV7_Layer argL);

        // DispID: 504785
        [DispId(504785)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_StackShapeOnLayer(IV7_Layer argL);

        // DispID: 504786
        [DispId(504786)]
        int GetState_TopXSize();

        // DispID: 504787
        [DispId(504787)]
        int GetState_TopYSize();

        // DispID: 504788
        [DispId(504788)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_TopShape();

        // DispID: 504789
        [DispId(504789)]
        int GetState_BotXSize();

        // DispID: 504790
        [DispId(504790)]
        int GetState_BotYSize();

        // DispID: 504791
        [DispId(504791)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_BotShape();

        // DispID: 504792
        [DispId(504792)]
        int GetState_MidXSize();

        // DispID: 504793
        [DispId(504793)]
        int GetState_MidYSize();

        // DispID: 504794
        [DispId(504794)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_MidShape();

        // DispID: 504795
        [DispId(504795)]
        string GetState_SwapID_Pad();

        // DispID: 504796
        [DispId(504796)]
        string GetState_SwapID_Part();

        // DispID: 504797
        [DispId(504797)]
        string GetState_SwappedPadName();

        // DispID: 504798
        [DispId(504798)]
        // return type: Int32
        int GetState_OwnerPart_ID();

        // DispID: 504799
        [DispId(504799)]
        bool GetState_Plated();

        // DispID: 504800
        [DispId(504800)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_BotShape(int argValue);

        // DispID: 504801
        [DispId(504801)]
        // return type: void
        void SetState_BotXSize(int argValue);

        // DispID: 504802
        [DispId(504802)]
        // return type: void
        void SetState_BotYSize(int argValue);

        // DispID: 504803
        [DispId(504803)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_MidShape(int argValue);

        // DispID: 504804
        [DispId(504804)]
        // return type: void
        void SetState_MidXSize(int argValue);

        // DispID: 504805
        [DispId(504805)]
        // return type: void
        void SetState_MidYSize(int argValue);

        // DispID: 504806
        [DispId(504806)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_TopShape(int argValue);

        // DispID: 504807
        [DispId(504807)]
        // return type: void
        void SetState_TopXSize(int argValue);

        // DispID: 504808
        [DispId(504808)]
        // return type: void
        void SetState_TopYSize(int argValue);

        // DispID: 504809
        [DispId(504809)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_XStackSizeOnLayer(IV7_Layer argL, int argValue);

        // DispID: 504810
        [DispId(504810)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_YStackSizeOnLayer(IV7_Layer argL, int argValue);

        // DispID: 504811
        [DispId(504811)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_StackShapeOnLayer(IV7_Layer argL, int argValue);

        // DispID: 504812
        [DispId(504812)]
        // return type: void
        void SetState_SwapID_Pad(string argValue);

        // DispID: 504813
        [DispId(504813)]
        // return type: void
        void SetState_SwapID_Part(string argValue);

        // DispID: 504814
        [DispId(504814)]
        // return type: void
        void SetState_SwappedPadName(string argValue);

        // DispID: 504815
        [DispId(504815)]
        // return type: void
        void SetState_OwnerPart_ID(int argValue);

        // DispID: 504816
        [DispId(504816)]
        // return type: void
        void SetState_Plated(bool argValue);

        // DispID: 504817
        [DispId(504817)]
        int GetState_HoleSize();

        // DispID: 504818
        [DispId(504818)]
        // return type: void
        void SetState_HoleSize(int argValue);

        // DispID: 504819
        [DispId(504819)]
        // return type: double
        double GetState_Rotation();

        // DispID: 504820
        [DispId(504820)]
        // return type: void
        void SetState_Rotation(double argValue);

        // DispID: 504821
        [DispId(504821)]
        string GetState_Name();

        // DispID: 504822
        [DispId(504822)]
        // return type: void
        void SetState_Name(string argValue);

        // DispID: 504823
        [DispId(504823)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_WidthOnLayer(int argL);

        // DispID: 504824
        [DispId(504824)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: IV7_PadCache
        IV7_PadCache Internal_GetState_Cache();

        // DispID: 504825
        [DispId(504825)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_Cache(IV7_PadCache argValue);

        // DispID: 504826
        [DispId(504826)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_DrillType();

        // DispID: 504827
        [DispId(504827)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_HoleType();

        // DispID: 504828
        [DispId(504828)]
        int GetState_HoleWidth();

        // DispID: 504829
        [DispId(504829)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_XPadOffsetOnLayer(int argL);

        // DispID: 504830
        [DispId(504830)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetState_YPadOffsetOnLayer(int argL);

        // DispID: 504831
        [DispId(504831)]
        // return type: double
        double GetState_HoleRotation();

        // DispID: 504832
        [DispId(504832)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_DrillType(int argDrillType);

        // DispID: 504833
        [DispId(504833)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_HoleType(int argHoleType);

        // DispID: 504834
        [DispId(504834)]
        // return type: void
        void SetState_HoleWidth(int argHoleWidth);

        // DispID: 504835
        [DispId(504835)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_XPadOffsetOnLayer(int argL, int argXOffset);

        // DispID: 504836
        [DispId(504836)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: void
        void SetState_YPadOffsetOnLayer(int argL, int argYOffset);

        // DispID: 504837
        [DispId(504837)]
        // return type: void
        void SetState_HoleRotation(double argHRotation);

        // DispID: 504838
        [DispId(504838)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: ICoordRect
        ICoordRect Internal_BoundingRectangleOnLayer(int argLayer);

        // DispID: 504839
        [DispId(504839)]
        // return type: void
        void RotateAroundXY(int argX, int argY, double argngle);

        // DispID: 504840
        [DispId(504840)]
        bool IsPadStack();

        // DispID: 504841
        [DispId(504841)]
        bool IsSurfaceMount();

        // DispID: 504842
        [DispId(504842)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        // return type: int
        int Internal_PlaneConnectionStyleForLayer(int argLayer);

        // DispID: 504843
        [DispId(504843)]
        // return type: void
        void InvalidateSizeShape();

        // DispID: 504844
        [DispId(504844)]
        // return type: void
        void ValidateSizeShape();

        // DispID: 504845
        [DispId(504845)]
        // return type: void
        void ReValidateSizeShape();

        // DispID: 504846
        [DispId(504846)]
        // return type: void
        void UpdateCache();

        // DispID: 504847
        [DispId(504847)]
        // return type: void
        void InvalidateCache();

        // DispID: 504848
        [DispId(504848)]
        int GetState_JumperID();

        // DispID: 504849
        [DispId(504849)]
        // return type: void
        void SetState_JumperID(int argValue);

        // DispID: 504850
        [DispId(504850)]
        bool IsVirtualPin();

        // DispID: 504851
        [DispId(504851)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DefinitionLayerIterator();

        // DispID: 504852
        [DispId(504852)]
        // return type: void
        void ClearStackSizeAndShapes();

        // DispID: 510424
        [DispId(510424)]
        bool GetState_SolderMaskExpansionFromHoleEdge();

        // DispID: 510425
        [DispId(510425)]
        // return type: void
        void SetState_SolderMaskExpansionFromHoleEdge(bool argValue);

        // DispID: 513492
        [DispId(513492)]
        bool SolderMaskExpansionFromHoleEdgeWithRule();

        // DispID: 513494
        [DispId(513494)]
        // return type: int
        int GetState_HolePositiveTolerance();

        // DispID: 513495
        [DispId(513495)]
        // return type: void
        void SetState_HolePositiveTolerance(int argValue);

        // DispID: 513496
        [DispId(513496)]
        // return type: int
        int GetState_HoleNegativeTolerance();

        // DispID: 513497
        [DispId(513497)]
        // return type: void
        void SetState_HoleNegativeTolerance(int argValue);

        // DispID: 513523
        [DispId(513523)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_TemplateLink();

    }
}
