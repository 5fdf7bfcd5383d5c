/*
 * Holds the state of interactive track routing for late-bound COM callers. The state covers an
 * arc's centre, radius and two angles, matching Old values, and several start, begin, mid and end
 * points, each as a plain int. Every value has a GetState_ reader and a SetState_ writer, declared
 * in two blocks in the same order. Three Export methods then write option text into a string that
 * the caller supplies.
 */
using System.Runtime.InteropServices;


namespace PCB
{
	/// <summary>
	/// Every interface in this document carries this same Guid, so the types are not told apart by
	/// interface ID. With InterfaceIsIDispatch, each call goes through dispatch by name or by the
	/// DispId on its member. Those DispIds must keep their values for a call to reach the right
	/// member.
	/// </summary>
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_InteractiveRoutingOptions : IPCB_AbstractOptions
    {
        /// <summary>
        /// EditorBrowsable Never only hides a member from editor completion. The member can still
        /// be called, so the PlaceTrackMode and OldTrackDrawLayer accessors remain part of the
        /// dispatch contract.
        /// </summary>
        [DispId(0x7B892)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Internal_GetState_PlaceTrackMode();
        [DispId(0x7B893)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] int Internal_GetState_OldTrackDrawLayer();
        /// <summary>
        /// The getters fill one unbroken run of DispIds, 0x7B892 to 0x7B8AA, with one DispId per
        /// state value.
        /// </summary>
        [DispId(0x7B894)] int GetState_TrackArcX();
        [DispId(0x7B895)] int GetState_TrackArcY();
        [DispId(0x7B896)] int GetState_TrackArcRadius();
        [DispId(0x7B897)] int GetState_TrackArcAngle1();
        [DispId(0x7B898)] int GetState_TrackArcAngle2();
        [DispId(0x7B899)] int GetState_OldTrackArcX();
        [DispId(0x7B89A)] int GetState_OldTrackArcY();
        [DispId(0x7B89B)] int GetState_OldTrackArcRadius();
        [DispId(0x7B89C)] int GetState_OldTrackArcAngle1();
        [DispId(0x7B89D)] int GetState_OldTrackArcAngle2();
        [DispId(0x7B89E)] int GetState_OldTrackDrawSize();
        [DispId(0x7B89F)] int GetState_OldMidx();
        [DispId(0x7B8A0)] int GetState_OldMidy();
        [DispId(0x7B8A1)] int GetState_OldCx();
        [DispId(0x7B8A2)] int GetState_OldCy();
        [DispId(0x7B8A3)] int GetState_EndLineX();
        [DispId(0x7B8A4)] int GetState_EndLineY();
        [DispId(0x7B8A5)] int GetState_Midx();
        [DispId(0x7B8A6)] int GetState_MidY();
        [DispId(0x7B8A7)] int GetState_StartX();
        [DispId(0x7B8A8)] int GetState_StartY();
        [DispId(0x7B8A9)] int GetState_Beginx();
        [DispId(0x7B8AA)] int GetState_Beginy();
        /// <summary>
        /// The setters follow in the same order as the getters, and each DispId is 0x19 above its
        /// getter's. For example, TrackArcX reads at 0x7B894 and writes at 0x7B8AD, since 0x7B894 +
        /// 0x19 = 0x7B8AD. Keep that offset when adding a new pair.
        /// </summary>
        [DispId(0x7B8AB)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] void SetState_PlaceTrackMode(int argValue);
        [DispId(0x7B8AC)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] void SetState_OldTrackDrawLayer(int argValue);
        [DispId(0x7B8AD)] void SetState_TrackArcX(int argValue);
        [DispId(0x7B8AE)] void SetState_TrackArcY(int argValue);
        [DispId(0x7B8AF)] void SetState_TrackArcRadius(int argValue);
        [DispId(0x7B8B0)] void SetState_TrackArcAngle1(int argValue);
        [DispId(0x7B8B1)] void SetState_TrackArcAngle2(int argValue);
        [DispId(0x7B8B2)] void SetState_OldTrackArcX(int argValue);
        [DispId(0x7B8B3)] void SetState_OldTrackArcY(int argValue);
        [DispId(0x7B8B4)] void SetState_OldTrackArcRadius(int argValue);
        [DispId(0x7B8B5)] void SetState_OldTrackArcAngle1(int argValue);
        [DispId(0x7B8B6)] void SetState_OldTrackArcAngle2(int argValue);
        [DispId(0x7B8B7)] void SetState_OldTrackDrawSize(int argValue);
        [DispId(0x7B8B8)] void SetState_OldMidx(int argValue);
        [DispId(0x7B8B9)] void SetState_OldMidy(int argValue);
        [DispId(0x7B8BA)] void SetState_OldCx(int argValue);
        [DispId(0x7B8BB)] void SetState_OldCy(int argValue);
        [DispId(0x7B8BC)] void SetState_EndLineX(int argValue);
        [DispId(0x7B8BD)] void SetState_EndLineY(int argValue);
        [DispId(0x7B8BE)] void SetState_Midx(int argValue);
        [DispId(0x7B8BF)] void SetState_MidY(int argValue);
        [DispId(0x7B8C0)] void SetState_StartX(int argValue);
        [DispId(0x7B8C1)] void SetState_StartY(int argValue);
        [DispId(0x7B8C2)] void SetState_Beginx(int argValue);
        [DispId(0x7B8C3)] void SetState_Beginy(int argValue);
        /// <summary>
        /// The Export methods take the string by ref, so it is marshalled both in and out. The text
        /// the callee produces replaces the caller's variable, and a null or uninitialised value is
        /// also passed in.
        /// </summary>
        [DispId(0x7B8C4)] void Export_ToParameters_GeneralOptions(ref string argParameters);
        [DispId(0x7B8C5)] void Export_ToParameters_LayerOptions(ref string argParameters);
        /// <summary>
        /// Version3 has its own DispId, 0x7B8C6, next to the plain layer export at 0x7B8C5. They
        /// are two separate dispatch members, not overloads.
        /// </summary>
        [DispId(0x7B8C6)] void Export_ToParameters_LayerOptions_Version3(ref string argParameters);
    }
}
