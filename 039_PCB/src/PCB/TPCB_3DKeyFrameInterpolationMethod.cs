/*
 * Two keyframe interpolation methods: SLerp is 0 and SQuad is 1.
 */
namespace PCB
{
	public enum TPCB_3DKeyFrameInterpolationMethod
	{
		 ePCB3DKeyFrameInterpolation_SLerp,
		 ePCB3DKeyFrameInterpolation_SQuad
	}
}
